using UnityEngine;

/// <summary>
/// @brief takes a screenshot while open
/// </summary>
public class UIScreenShotDlg : MonoBehaviour
{
	public bool isOpen{ get{ return gameObject.activeSelf; } }

	public void Open()
	{
		gameObject.SetActive(true);
		Application.CaptureScreenshot("screenshot.png");
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	void Awake()
	{
		Close();
	}
}
