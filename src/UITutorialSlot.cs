using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// @brief tutorial slot UI
/// </summary>
public class UITutorialSlot : MonoBehaviour 
{
	#region Property
	public Button btnLeft;
	public Button btnRight;
	//! slot value
	public float	pos;


	//! buttonCallback
	public delegate	void						EventAction();
	public EventAction							m_OnClickLeft=null;
	public EventAction							m_OnClickRight=null;
	
	#endregion
	
	#region Method
	/// <summary>
	/// Callbacks are optional; with no handler assigned a click does nothing.
	/// </summary>
	void	OnClickLeft(){
		if(null != m_OnClickLeft){
			m_OnClickLeft();
		}
	}
	void	OnClickRight(){
		if(null != m_OnClickRight){
			m_OnClickRight();
		}
	}
	// Use this for initialization
	void Awake(){
		// Listeners are added once in Awake, so unassigned buttons are simply skipped.
		if(null!=btnLeft){
			btnLeft.onClick.AddListener(OnClickLeft);
		}
		if(null!=btnRight){
			btnRight.onClick.AddListener(OnClickRight);
		}
	}
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	#endregion
}
