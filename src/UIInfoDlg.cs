/*
 * Info dialog built on UIDlgActiveBase whose menu button closes it; Open calls Reset after the
 * base open, and the other overrides just call the base.
 */
using UnityEngine.UI;

/// <summary>
/// @brief user info...
/// </summary>
public class UIInfoDlg : UIDlgActiveBase {

	#region Property
	public Button	btnMenu;
	#endregion

	#region Method
	protected override void AwakeLogic()
	{
		base.AwakeLogic();

		if(null != btnMenu)
		{
			btnMenu.onClick.AddListener(OnClickMenu);
		}
	}

	public override void Open()
	{
		base.Open();
		Reset();
	}

	public override void Reset()
	{
		base.Reset();
	}

	public override void Close()
	{
		base.Close();
	}

	protected override void UpdateLogic()
	{
		base.UpdateLogic();
	}

	public void OnClickMenu()
	{
		Close();
	}

	public void OnClickSell()
	{


	}

	protected void Sell()
	{

	}

	#endregion
}
