using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// @brief game tables, read from Resources/Table
/// </summary>
public class TableMgr
{
	Dictionary<int, string>		m_monster = null;

	/// <summary>Reads the monster table once; its rows are "index,name".</summary>
	public void Load()
	{
		if(null != m_monster)
			return;

		m_monster = new Dictionary<int, string>();
		foreach(string line in Resources.Load<TextAsset>("Table/monster").text.Split('\n'))
		{
			string[] cols = line.Trim().Split(',');
			int index;
			if(2 == cols.Length && int.TryParse(cols[0], out index))
			{
				m_monster[index] = cols[1];
			}
		}
	}

	/// <summary>null where the table has no such row</summary>
	public string GetMonsterName(int _index)
	{
		string name;
		return m_monster.TryGetValue(_index, out name) ? name : null;
	}
}
