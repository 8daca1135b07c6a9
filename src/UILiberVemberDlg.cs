/*
 * Review prompt that CheckOpen allows at most once per run and only while the "libervember" count
 * is below 3. Each Close adds one to that count, so three dismissals stop it for good. The OK
 * button grants 30 gold, opens the review URL and sets the count straight to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class UILiberVemberDlg : MonoBehaviour {

	public Button				btnOk;
	public Button				btnClose;

	public uTools.uTweenAlpha	alphaTween;

	/// <summary>
	/// Static, so once Open sets it, it stays set for the rest of the run across every instance.
	/// </summary>
	static bool					ms_isOpen=false;

	public static bool CheckOpen()
	{
		if(ms_isOpen)
		{
			return false;
		}

		if( ObscuredPrefs.GetInt( "libervember", 0 ) >=3 )
		{
			return false;
		}

		return true;
	}

	public bool isOpen{
		get{ return gameObject.activeSelf; }
	}

	public void Open()
	{
		gameObject.SetActive(true);
		ms_isOpen = true;
		if(null != alphaTween){
			alphaTween.ResetPosition();
		}
	}
	public void Close()
	{
		gameObject.SetActive(false);

		int cnt = ObscuredPrefs.GetInt( "libervember", 0 );
		cnt++;
		ObscuredPrefs.SetInt( "libervember", cnt );
		ObscuredPrefs.Save();
	}

	void OnClick_Enter()
	{
		XcSingleton<GameInfoMgr>.Instance.gameData.AddGold(30);
		XcSingleton<GameInfoMgr>.Instance.gameData.SaveFile();

		Application.OpenURL(XcSingleton<GameInfoMgr>.Instance.GetLibervemberReviewURL());

		// Close increments the count first, and setting 3 afterwards overrides that, e.g. a count
		// of 0 becomes 1 and then 3.
		Close();
		ObscuredPrefs.SetInt( "libervember", 3 );
		ObscuredPrefs.Save();
	}

	void Awake()
	{
		if(null != btnOk){
			btnOk.onClick.AddListener(OnClick_Enter);
			btnOk.onClick.AddListener(XcSingleton<SoundMgr>.Instance.PlayBtnSound);
		}				
		if(null != btnClose){
			btnClose.onClick.AddListener(Close);
			btnClose.onClick.AddListener(XcSingleton<SoundMgr>.Instance.PlayBtnSound);
		}
	}
}
