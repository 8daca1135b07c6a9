using UnityEngine;

public enum eENTITY_FSM
{
	IDLE,
	ACTION,
}

/// <summary>
/// @brief moves an entity through its CharacterController
/// </summary>
public class Mover
{
	CharacterController		m_charCont;

	public Mover(CharacterController _charCont)
	{
		m_charCont = _charCont;
	}

	public CharacterController getCharCont{ get{ return m_charCont; } }
}

/// <summary>
/// @brief a monster; each state plays the Animation clip named after it
/// </summary>
public class MonsterEntity : MonoBehaviour
{
	#region Property
	public bool			isBossEdit = false;
	Mover				m_mover;

	public Mover getMover{ get{ return m_mover; } }
	#endregion

	#region Method
	void Awake()
	{
		m_mover = new Mover(GetComponent<CharacterController>());
		SetState(eENTITY_FSM.IDLE, null);
	}

	public void SetState(eENTITY_FSM _state, object _param)
	{
		Animation anim = GetComponent<Animation>();
		if(null != anim)
		{
			anim.Play(_state.ToString());
		}
	}
	#endregion
}
