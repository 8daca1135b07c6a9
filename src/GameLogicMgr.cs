using UnityEngine;

/// <summary>
/// @brief the running game: pause, the player, the level-up bonus
/// </summary>
public class GameLogicMgr
{
	#region Property
	PlayerEntity		m_player = null;

	//! level-up bonus fill and its alarm
	public float		level_amount = 0.0f;
	public bool			isLevel_alarm = false;

	public PlayerEntity getPlayer{ get{ return m_player; } }
	#endregion

	#region Method
	public void SetPlayer(PlayerEntity _player)
	{
		m_player = _player;
	}

	public void SetPause(bool _isPause)
	{
		Time.timeScale = _isPause ? 0.0f : 1.0f;
	}
	#endregion
}
