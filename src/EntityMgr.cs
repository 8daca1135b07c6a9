using UnityEngine;
using System.Collections.Generic;

public class MonsterData
{
	//! row of the monster table
	public int			tableIndex;
}

/// <summary>
/// @brief the monsters in the scene, by a rising key
/// </summary>
public class EntityMgr
{
	SortedDictionary<int, MonsterEntity>	m_monsterList = new SortedDictionary<int, MonsterEntity>();
	int										m_nextKey = 0;

	public SortedDictionary<int, MonsterEntity> getMonsterList{ get{ return m_monsterList; } }

	/// <summary>null where the monster table has no row for the data</summary>
	public MonsterEntity AddMonsterEntity(MonsterData _data, Vector3 _pos, Quaternion _rot)
	{
		string name = XcSingleton<TableMgr>.Instance.GetMonsterName(_data.tableIndex);
		if(null == name)
			return null;

		GameObject obj = new GameObject(name);
		obj.transform.position = _pos;
		obj.transform.rotation = _rot;
		obj.AddComponent<CharacterController>();
		obj.AddComponent<Animation>();
		MonsterEntity entity = obj.AddComponent<MonsterEntity>();
		m_monsterList.Add(m_nextKey++, entity);
		return entity;
	}

	public void Clear()
	{
		foreach(MonsterEntity entity in m_monsterList.Values)
		{
			Object.Destroy(entity.gameObject);
		}
		m_monsterList.Clear();
	}
}
