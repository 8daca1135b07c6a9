using UnityEngine;

/// <summary>
/// @brief the player of the stage scene
/// </summary>
public class PlayerEntity : MonoBehaviour
{
	BuffMgr				m_buffMgr = new BuffMgr();

	public BuffMgr getBuffMgr{ get{ return m_buffMgr; } }
	public UserData getUserData{ get{ return XcSingleton<GameInfoMgr>.Instance.userData; } }

	void Awake()
	{
		XcSingleton<GameLogicMgr>.Instance.SetPlayer(this);
	}
}
