using UnityEngine;

/// <summary>
/// @brief scene changes
/// </summary>
public class GameBaseMgr
{
	public static GameBaseMgr Instance{ get{ return XcSingleton<GameBaseMgr>.Instance; } }

	/// <summary>
	/// User 0 plays Stage_1, the scene the intro opens.
	/// </summary>
	public void OpenStageScene(int _userIdx)
	{
		Application.LoadLevel("Stage_" + (_userIdx + 1));
	}
}
