/*
 * Shows this panel with only the currency icon matching the given eBUY_CAT: peach for
 * eBUY_CAT.peach, gold for eBUY_CAT.gold; any other value hides both.
 */
using UnityEngine;

public class UICatShowMoney : MonoBehaviour {
	#region Property

	public GameObject		imgPeach;
	public GameObject		imgGold;

	#endregion

	#region Method
	public void Open(eBUY_CAT _cat)
	{
		gameObject.SetActive(true);
		if(null != imgPeach){
			imgPeach.SetActive(_cat==eBUY_CAT.peach);
		}
		if(null != imgGold){
			imgGold.SetActive(_cat==eBUY_CAT.gold);
		}
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}




	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	#endregion
}
