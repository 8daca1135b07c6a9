using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job, through the example's scenes, each on a fresh persistentDataPath.
public class JobTests
{
	public JobTests()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Host.Start();
	}

	static void Run(params string[] _lines)
	{
		foreach(string line in _lines)
			Host.Run(line);
	}

	static GameData Data => XcSingleton<GameInfoMgr>.Instance.gameData;
	static MonsterEntity[] Monsters => XcSingleton<EntityMgr>.Instance.getMonsterList.Values.ToArray();
	static bool Shown(string _name) => Host.Get(_name).activeInHierarchy;
	static string Icons() => string.Join(" ", new[] { "buff_time", "buff_size", "buff_stop", "buff_speed" }.Where(Shown));

	static void Boss(params int[] _bossList)
	{
		GameData saved = new GameData();
		saved.bossList.AddRange(_bossList);
		saved.SaveFile();
		Run("load Boss", "wait 0.1");
	}

	[Fact]
	public void IntroStartsServicesLoadsDataAndOpensStage1After4Seconds()
	{
		GameData saved = new GameData();
		saved.gold = 7;
		saved.SaveFile();
		Run("wait 3.9");
		Assert.Equal("Intro", Application.loadedLevelName);
		Assert.True(Host.Get("intro_image1").activeSelf && false == Host.Get("intro_image0").activeSelf);
		Assert.True(CloudMgr.Instance.isStarted && InappMgr.Instance.isStarted && XcSingleton<UnityAdMgr>.Instance.isStarted
			&& AdColonySupportMgr.Instance.isStarted && AdMobMgr.Instance.isStarted && AnalyticsMgr.Instance.isStarted);
		Assert.Equal(7, Data.gold);
		Assert.True(60 == Application.targetFrameRate && 0 == QualitySettings.vSyncCount);
		Run("wait 0.2");
		Assert.Equal("Stage_1", Application.loadedLevelName);
	}

	[Fact]
	public void BossPreviewSpawnsTableMonstersAtSpawnPointsThenOrigin()
	{
		XcSingleton<GameLogicMgr>.Instance.SetPause(true);
		Boss(2, 0, 9, 1);
		Assert.Equal(new[] { "dragon", "slime", "golem" }, Monsters.Select(m => m.gameObject.name));
		Assert.Equal(new[] { 2f, 6f, 0f }, Monsters.Select(m => m.transform.position.x));
		Assert.All(Monsters, m => Assert.True(m.isBossEdit && m.GetComponent<Animation>().IsPlaying("IDLE")));
		Assert.Equal(1, Time.timeScale);
		Assert.True(ObscuredPrefs.GetBool("show_boss", false));
	}

	[Fact]
	public void BossTapPutsOnlyTheMonstersHitIntoAction()
	{
		Boss(2, 0, 1);
		Run("tap 0 5", "tap 2 0");
		Assert.Equal(new[] { "ACTION", "IDLE", "IDLE" }, Monsters.Select(m => m.GetComponent<Animation>().playing));
	}

	[Fact]
	public void BossPictureTakesAScreenshotThatEscapeClosesFirst()
	{
		Boss();
		Run("click boss_picture");
		Assert.True(Shown("screenshot") && File.Exists(Path.Combine(Application.persistentDataPath, "screenshot.png")));
		Run("key escape");
		Assert.False(Shown("screenshot"));
		Assert.Equal("Boss", Application.loadedLevelName);
	}

	[Fact]
	public void BossLeavesByEscapeOrBackForTheStageOfTheSelectedUser()
	{
		foreach(string leave in new[] { "key escape", "click boss_back" })
		{
			Boss(0);
			Run(leave);
			Assert.True(0 == Monsters.Length && false == GameObject.ms_all.Exists(o => "slime" == o.name));
			Assert.Equal("Stage_1", Application.loadedLevelName);
		}
	}

	[Fact]
	public void CouponGrantsEachCodeOnceAndPlaysWrongOtherwise()
	{
		Run("wait 4.1", "open coupon", "click coupon_ok");
		Assert.False(Host.Get("coupon").GetComponent<Animation>().IsPlaying("wrongani"));
		foreach(string code in new[] { "160719", "160423", "161002" })
			Run("open coupon", "type coupon " + code, "click coupon_ok");
		Assert.False(Shown("coupon"));
		XcSingleton<GameInfoMgr>.Instance.LoadData();
		Assert.Equal(710, Data.gold);
		Assert.True(UICouponDlg.IsUseCoupon());
		Run("open coupon", "type coupon 160719", "click coupon_ok");
		Assert.False(Host.Get("coupon").GetComponent<Animation>().IsPlaying("wrongani"));
		ObscuredPrefs.SetBool("coupon_3", false);
		Run("click coupon_ok");
		Assert.True(Shown("coupon") && Host.Get("coupon").GetComponent<Animation>().IsPlaying("wrongani"));
		Assert.Equal(710, Data.gold);
	}

	[Fact]
	public void ReviewOpensOnceARunUntilClosedThreeTimesAndOkGrantsGold()
	{
		Run("wait 4.1");
		ObscuredPrefs.SetInt("libervember", 3);
		Assert.False(UILiberVemberDlg.CheckOpen());
		ObscuredPrefs.SetInt("libervember", 0);
		Run("open review", "click review_close", "open review");
		Assert.False(Shown("review"));
		Assert.Equal(1, ObscuredPrefs.GetInt("libervember", 0));
		Host.Get("review").GetComponent<UILiberVemberDlg>().Open();
		Run("click review_ok");
		XcSingleton<GameInfoMgr>.Instance.LoadData();
		Assert.Equal(30, Data.gold);
		Assert.Equal("market://details?id=" + Application.bundleIdentifier, Application.openedURL);
		Assert.Equal(3, ObscuredPrefs.GetInt("libervember", 0));
	}

	[Fact]
	public void BuffShowsSizeThenStopThenSpeedThenLevelAndBlinksOnAlarm()
	{
		Run("wait 4.1");
		BuffMgr buffs = XcSingleton<GameLogicMgr>.Instance.getPlayer.getBuffMgr;
		Data.userData.expData.exp = 30;
		Run("wait 0.1");
		Assert.Equal("buff_time", Icons());
		Assert.Equal("70", Host.Get("buff_time").GetComponent<Text>().text);
		Assert.Equal(0, Host.Get("buff_time").GetComponent<Image>().fillAmount);
		Data.userData.expData.level = 2;
		XcSingleton<GameLogicMgr>.Instance.level_amount = 0.5f;
		Run("wait 0.1");
		Assert.Equal(0.5f, Host.Get("buff_time").GetComponent<Image>().fillAmount);

		buffs.isMoveSpeed = buffs.isMoveStop = buffs.isBuffSizeing = true;
		Run("wait 0.1");
		Assert.Equal("buff_size", Icons());
		buffs.isBuffSizeing = false;
		buffs.buffMoveStop_amount = 0.25f;
		Run("wait 0.1");
		Assert.Equal("buff_stop", Icons());
		Assert.Equal(0.25f, Host.Get("buff_stop").GetComponent<Image>().fillAmount);
		buffs.isMoveStop = false;
		Run("wait 0.1");
		Assert.Equal("buff_speed", Icons());
		buffs.isMoveSpeed_alarm = true;
		Run("wait 0.5");
		Assert.Equal("buff_speed", Icons());
		Run("wait 0.7");
		Assert.Equal("", Icons());

		XcSingleton<GameLogicMgr>.Instance.SetPlayer(null);
		buffs.isMoveSpeed = false;
		Run("wait 0.1");
		Assert.Equal("", Icons());
	}

	[Fact]
	public void CurrencyIconShowsTheOpenedCurrencyAlone()
	{
		Run("wait 4.1", "open money peach");
		Assert.True(Shown("money_peach") && false == Shown("money_gold"));
		Run("open money gold");
		Assert.True(Shown("money_gold") && false == Shown("money_peach"));
		Host.Get("money").GetComponent<UICatShowMoney>().Close();
		Assert.False(Shown("money"));
	}

	[Fact]
	public void InfoAndBossTutorialOpenAndTheirButtonsCloseThem()
	{
		Run("wait 4.1", "open info");
		Assert.True(Shown("info"));
		Run("click info_menu", "open boss_tutorial");
		Assert.True(Shown("boss_tutorial") && false == Shown("info"));
		Assert.Equal(1, Host.Get("boss_tutorial").GetComponent<uTools.uTweenScale>().resetCount);
		Run("click boss_tutorial_close");
		Assert.False(Shown("boss_tutorial"));
	}

	[Fact]
	public void TutorialSlotButtonsCallTheirCallbacksIfSet()
	{
		Run("wait 4.1", "click slot_left");
		string called = "";
		UITutorialSlot slot = Host.Get("slot").GetComponent<UITutorialSlot>();
		slot.m_OnClickLeft = () => called += "L";
		slot.m_OnClickRight = () => called += "R";
		Run("click slot_right", "click slot_left");
		Assert.Equal("RL", called);
	}

	[Fact]
	public void WiredButtonsPlayTheClickSoundOnceAClick()
	{
		int before = AudioSource.ms_oneShots;
		Run("wait 4.1", "open coupon", "click coupon_ok", "click coupon_close", "load Boss", "click boss_picture", "click boss_back");
		Assert.Equal(before + 4, AudioSource.ms_oneShots);
	}
}
