using System.IO;
using System.Linq;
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
}
