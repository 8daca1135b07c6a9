using UnityEngine;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// @brief the saved game data, kept as JSON in save.json under persistentDataPath
/// </summary>
public class GameInfoMgr
{
	#region Property
	GameData		m_gameData = new GameData();

	public GameData gameData{ get{ return m_gameData; } }
	public UserData userData{ get{ return m_gameData.userData; } }
	#endregion

	#region Method
	/// <summary>Reads the save file, or starts new data where there is none.</summary>
	public void LoadData()
	{
		m_gameData = File.Exists(GameData.savePath) ? JsonUtility.FromJson<GameData>(File.ReadAllText(GameData.savePath)) : new GameData();
	}

	public string GetLibervemberReviewURL()
	{
		return "market://details?id=" + Application.bundleIdentifier;
	}
	#endregion
}

public class GameData
{
	public int			gold = 0;
	//! monster table indexes
	public List<int>	bossList = new List<int>();
	public UserData		userData = new UserData();

	public static string savePath{ get{ return Path.Combine(Application.persistentDataPath, "save.json"); } }

	public void AddGold(int _gold)
	{
		gold += _gold;
	}

	public void SaveFile()
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllText(savePath, JsonUtility.ToJson(this));
	}
}

public class UserData
{
	public int			selectUserIdx = 0;
	public ExpData		expData = new ExpData();

	public int getSelectUserIdx{ get{ return selectUserIdx; } }
}

public class ExpData
{
	public int			level = 1;
	public int			exp = 0;
	public int			maxExp = 100;

	public int getlevel{ get{ return level; } }
	public int getExp{ get{ return exp; } }
	public int getMaxExp{ get{ return maxExp; } }
}
