/*
 * Shows at most one status icon for the player's buffs each frame, checked in priority order:
 * size, then move stop, then move speed, and otherwise the level indicator with the experience
 * still needed. When the chosen buff's alarm flag is set, its icon blinks instead of being forced
 * on, flipping each time the shared timer passes maxTime. The fill images mirror the amounts read
 * from the player's BuffMgr. Nothing happens while there is no player.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// @brief user buff status
/// </summary>
public class UIBuffShow : MonoBehaviour {
	#region Property
	public GameObject		image_time;
	public Image			time_cool;
	public Text				time_count;

	public GameObject		image_size;
	public GameObject		image_stop;
	public GameObject		image_speed;
	public Image			imgSize;
	public Image			imgStop;
	public Image			imgSpeed;


	/// <summary>
	/// Blink half-period in seconds: with 1.0 the icon flips about once per second, so one on-off
	/// cycle takes two seconds.
	/// </summary>
	public float			maxTime=1.0f;
	/// <summary>
	/// One timer shared by every icon; it is not reset when the shown buff changes, so a new blink
	/// can flip early.
	/// </summary>
	float					m_time=0.0f;

	#endregion
	// Use this for initialization
	void Start () {
		// All icons start hidden until the first Update picks one.
		SetImageActive(image_time, false);
		SetImageActive(image_size, false);
		SetImageActive(image_stop, false);
		SetImageActive(image_speed, false);
	}

	void SetImageActive(GameObject _obj, bool _isActive)
	{
		if (null == _obj)
		{
			return;
		}

		// Skips SetActive when the state already matches, so Update can call this every frame.
		if (_obj.activeSelf == _isActive)
		{
			return;
		}

		_obj.SetActive(_isActive);
	}
	
	// Update is called once per frame
	void Update () {

		if(null == XcSingleton<GameLogicMgr>.Instance.getPlayer)
			return;

		BuffMgr bfMgr = XcSingleton<GameLogicMgr>.Instance.getPlayer.getBuffMgr;

		if(bfMgr.isBuffSizeing)
		{
			if (false == bfMgr.isBuffSizeing_alarm)
			{
				SetImageActive(image_time, false);
				SetImageActive(image_size, true);
				SetImageActive(image_stop, false);
				SetImageActive(image_speed, false);
			}
			else
			{
				m_time += Time.deltaTime;
				if (m_time > maxTime)
				{
					// While blinking, only this icon flips; the others keep whatever state they
					// already had.
					SetImageActive(image_size, (false == image_size.activeSelf));
					m_time = 0.0f;
				}
			}

			if( null != imgSize ){
				imgSize.fillAmount= bfMgr.buffSizeing_amount;
			}

		}
		else if(bfMgr.isMoveStop)
		{
			if (false == bfMgr.isMoveStop_alarm)
			{
				SetImageActive(image_time, false);
				SetImageActive(image_size, false);
				SetImageActive(image_stop, true);
				SetImageActive(image_speed, false);
			}
			else
			{
				m_time += Time.deltaTime;
				if (m_time > maxTime)
				{
					SetImageActive(image_stop, (false == image_stop.activeSelf));
					m_time = 0.0f;
				}
			}

			if( null != imgStop ){
				imgStop.fillAmount= bfMgr.buffMoveStop_amount;
			}
		}
		else if(bfMgr.isMoveSpeed)
		{
			if (false == bfMgr.isMoveSpeed_alarm)
			{
				SetImageActive(image_time, false);
				SetImageActive(image_size, false);
				SetImageActive(image_stop, false);
				SetImageActive(image_speed, true);
			}
			else
			{
				m_time += Time.deltaTime;
				if (m_time > maxTime)
				{
					SetImageActive(image_speed, (false == image_speed.activeSelf));
					m_time = 0.0f;
				}
			}

			if( null != imgSpeed ){
				imgSpeed.fillAmount= bfMgr.buffMoveSpeed_amount;
			}
		}
		else
		{
			// Above level 1 the level fill is shown and may blink; at level 1 the fill is zero and
			// the icon stays on.
			if (XcSingleton<GameLogicMgr>.Instance.getPlayer.getUserData.expData.getlevel > 1)
			{
				// level up보너스 표기
				if(null != time_cool){
					time_cool.fillAmount = XcSingleton<GameLogicMgr>.Instance.level_amount;
				}
				if(null != time_count){
					// Remaining experience, e.g. a max of 100 and a current 65 shows 35.
					time_count.text = (XcSingleton<GameLogicMgr>.Instance.getPlayer.getUserData.expData.getMaxExp - XcSingleton<GameLogicMgr>.Instance.getPlayer.getUserData.expData.getExp).ToString();
				}
				if (false == XcSingleton<GameLogicMgr>.Instance.isLevel_alarm)
				{
					SetImageActive(image_time, true);
					SetImageActive(image_size, false);
					SetImageActive(image_stop, false);
					SetImageActive(image_speed, false);
				}
				else
				{
					m_time += Time.deltaTime;
					if (m_time > maxTime)
					{
						SetImageActive(image_time, (false == image_time.activeSelf));
						m_time = 0.0f;
					}
				}
			}
			else
			{
				if(null != time_cool){
					time_cool.fillAmount =0.0f;
				}
				if(null != time_count){
					time_count.text = (XcSingleton<GameLogicMgr>.Instance.getPlayer.getUserData.expData.getMaxExp - XcSingleton<GameLogicMgr>.Instance.getPlayer.getUserData.expData.getExp).ToString();
				}
				SetImageActive(image_time, true);
				SetImageActive(image_size, false);
				SetImageActive(image_stop, false);
				SetImageActive(image_speed, false);
			}
		}
	}
}
