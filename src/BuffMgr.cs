/// <summary>
/// @brief the player's buffs, set by the stage: each is on or off, with its fill and alarm
/// </summary>
public class BuffMgr
{
	public bool			isBuffSizeing = false;
	public bool			isBuffSizeing_alarm = false;
	public float		buffSizeing_amount = 0.0f;

	public bool			isMoveStop = false;
	public bool			isMoveStop_alarm = false;
	public float		buffMoveStop_amount = 0.0f;

	public bool			isMoveSpeed = false;
	public bool			isMoveSpeed_alarm = false;
	public float		buffMoveSpeed_amount = 0.0f;
}
