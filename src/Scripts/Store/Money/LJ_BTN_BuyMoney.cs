/*
 * On click, plays the button sound and hands LJ_Buy_Type to the in-app purchase component on the
 * "LJ_SaveData" object.
 */
using UnityEngine;

public class LJ_BTN_BuyMoney : MonoBehaviour {
	
	/// <summary>
	/// Passed unchanged to LJ_Buy_Money_FUN, which decides what each value buys.
	/// </summary>
	public int LJ_Buy_Type;
	
	private LJ_IAP lj_IAP_CS;
	private LJ_Music_All lj_Music_All_CS;
	
	
	// Use this for initialization
	void Start () {
		if(GameObject.Find("LJ_SaveData")!=null)
		{
			lj_IAP_CS=GameObject.Find("LJ_SaveData").GetComponent<LJ_IAP>();
		}
		if(GameObject.Find("LJ_Music_All")!=null)
		{
			lj_Music_All_CS=GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
		}
	}
	
	void OnMouseUpAsButton ()
	{
		if(lj_Music_All_CS!=null)
		{
			lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		}

		// The sound has already played, so a click still makes a sound when there is no purchase
		// component.
		if(lj_IAP_CS==null)
		{
			return;
		}
		
		lj_IAP_CS.LJ_Buy_Money_FUN (LJ_Buy_Type);
	}
	
	
}
