using System.IO;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, through the example's scene layouts, each on a fresh persistentDataPath.
/// </summary>
public class JobTests
{
	public JobTests()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Host.Start();
	}

	[Fact]
	public void IntroStartsServicesLoadsDataAndOpensStage1After4Seconds()
	{
		GameData saved = new GameData();
		saved.gold = 7;
		saved.SaveFile();

		Host.Run("wait 3.9");
		Assert.Equal("Intro", Application.loadedLevelName);
		Assert.False(Host.Get("intro_image0").activeSelf);
		Assert.True(Host.Get("intro_image1").activeSelf);
		Assert.True(CloudMgr.Instance.isStarted && InappMgr.Instance.isStarted && XcSingleton<UnityAdMgr>.Instance.isStarted
			&& AdColonySupportMgr.Instance.isStarted && AdMobMgr.Instance.isStarted && AnalyticsMgr.Instance.isStarted);
		Assert.Equal(7, XcSingleton<GameInfoMgr>.Instance.gameData.gold);
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(0, QualitySettings.vSyncCount);

		Host.Run("wait 0.2");
		Assert.Equal("Stage_1", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Player"));
	}

	static MonsterEntity[] Monsters => XcSingleton<EntityMgr>.Instance.getMonsterList.Values.ToArray();

	static void Boss(params int[] _bossList)
	{
		GameData saved = new GameData();
		saved.bossList.AddRange(_bossList);
		saved.SaveFile();
		Host.Run("load Boss");
		Host.Run("wait 0.1");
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
		Host.Run("tap 0 5");
		Host.Run("tap 2 0");
		Assert.Equal(new[] { "ACTION", "IDLE", "IDLE" }, Monsters.Select(m => m.GetComponent<Animation>().playing));
	}

	[Fact]
	public void BossPictureTakesAScreenshotThatEscapeClosesFirst()
	{
		Boss();
		Host.Run("click boss_picture");
		Assert.True(Host.Get("screenshot").activeSelf);
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "screenshot.png")));
		Host.Run("key escape");
		Assert.False(Host.Get("screenshot").activeSelf);
		Assert.Equal("Boss", Application.loadedLevelName);
	}

	[Fact]
	public void BossLeavesByEscapeOrBackForTheStageOfTheSelectedUser()
	{
		foreach(string leave in new[] { "key escape", "click boss_back" })
		{
			Boss(0);
			Host.Run(leave);
			Assert.Empty(Monsters);
			Assert.Null(GameObject.Find("slime"));
			Assert.Equal("Stage_1", Application.loadedLevelName);
		}
	}
}
