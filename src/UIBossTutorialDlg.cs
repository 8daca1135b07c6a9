using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// @brief boss 나타나는 창
/// </summary>
public class UIBossTutorialDlg : MonoBehaviour {
	#region property
	public Button					btnClose;
	public uTools.uTweenScale		tween;
	#endregion
	
	#region Method

	public void Open()
	{
		// The tween is reset after activation so the scale animation replays on every open.
		gameObject.SetActive(true);
		if(null != tween){
			tween.ResetPosition();
		}
	}
	public void Close()
	{
		gameObject.SetActive(false);
	}

	void Awake()
	{
		if(null != btnClose){
			btnClose.onClick.AddListener(Close);
		}
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	#endregion
}
