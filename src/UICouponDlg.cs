/*
 * Coupon entry dialog. Open clears the text field. The OK button checks the typed text against
 * three fixed codes, each redeemable once. A match adds gold, saves the game file, records that
 * code as used in ObscuredPrefs and closes the dialog; no match plays the wrong animation.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class UICouponDlg : MonoBehaviour {

	public Button				btnOk;
	public InputField			input;
	public Button				btnClose;

	public uTools.uTweenAlpha	alphaTween;

	public Animation			wrong;
	

	public bool isOpen{
		get{ return gameObject.activeSelf; }
	}

	public void Open()
	{
		gameObject.SetActive(true);
		if(null != alphaTween){
			alphaTween.ResetPosition();
		}
		if( null != input )
        {
            input.text = string.Empty;
        }
	}
	public void Close()
	{
		gameObject.SetActive(false);
	}


	/// <summary>
	/// True only after all three coupons have been redeemed; any unused coupon makes it false.
	/// </summary>
	public static bool IsUseCoupon()
	{
		if( false == ObscuredPrefs.GetBool("coupon_1", false) )
		{
			return false;
		}
		if( false == ObscuredPrefs.GetBool("coupon_2", false) )
		{
			return false;
		}
		if( false == ObscuredPrefs.GetBool("coupon_3", false) )
		{
			return false;
		}
		return true;
	}

	void OnClick_Enter()
	{
		if( input.text.Length <= 0 )
			return;

		// Once every coupon is used, input is ignored without the wrong animation.
		if(IsUseCoupon())
			return;

        // A code already redeemed is skipped, so typing it again falls through to the wrong
        // animation.
        if ( false == ObscuredPrefs.GetBool("coupon_1", false))
		{
			if( 0 == string.Compare(input.text, "160719") )
			{
				XcSingleton<GameInfoMgr>.Instance.gameData.AddGold(130);
				// The game file is saved before the coupon is marked used.
				XcSingleton<GameInfoMgr>.Instance.gameData.SaveFile();
				ObscuredPrefs.SetBool("coupon_1", true);
				ObscuredPrefs.Save();
				Close();
				return;
			}
		}

		if( false == ObscuredPrefs.GetBool("coupon_2", false) )
		{
			if( 0 == string.Compare(input.text, "160423") )
			{
				XcSingleton<GameInfoMgr>.Instance.gameData.AddGold(80);
				XcSingleton<GameInfoMgr>.Instance.gameData.SaveFile();
				ObscuredPrefs.SetBool("coupon_2", true);  
				ObscuredPrefs.Save();
                Close();
                return;
            }
        }

		if( false == ObscuredPrefs.GetBool("coupon_3", false) )
		{
			if( 0 == string.Compare(input.text, "161002") )
			{
				XcSingleton<GameInfoMgr>.Instance.gameData.AddGold(500);
				XcSingleton<GameInfoMgr>.Instance.gameData.SaveFile();
				ObscuredPrefs.SetBool("coupon_3", true);
				ObscuredPrefs.Save();
				Close();
				return;
			}
		}

		// 코드가 틀리면
		if(null != wrong){
			wrong.Play("wrongani");
		}
	}


	void Awake()
	{
		if(null != btnOk){
			// The enter handler is added before the sound, so it runs first.
			btnOk.onClick.AddListener(OnClick_Enter);
			btnOk.onClick.AddListener(XcSingleton<SoundMgr>.Instance.PlayBtnSound);
		}
		if(null != btnClose){
			btnClose.onClick.AddListener(Close);
			btnClose.onClick.AddListener(XcSingleton<SoundMgr>.Instance.PlayBtnSound);
		}
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
