/*
 * Handles a tap on a button that opens a page only when the player owns at least one extra ball.
 * On a tap it plays a click sound, then either activates the target page or shows a no-extra-ball
 * tip and refreshes the extra-ball store entry.
 */
using UnityEngine;

public class LJ_BTN_Open_ExtraPage_UseExtraBall : MonoBehaviour {

	private LJ_SaveData_Store lj_SaveData_Store_CS;
	private LJ_Common_UI	  lj_Common_UI_CS;

	private LJ_Music_All		lj_Music_All_CS;

	public GameObject LJ_Open_Target_Page_GO;
	
	// Use this for initialization
	void Start () {

		if(GameObject.Find("LJ_Music_All"))
		{
			lj_Music_All_CS = GameObject.Find ("LJ_Music_All").GetComponent<LJ_Music_All>();
		}

		if(GameObject.Find("LJ_SaveData")){
			
			lj_SaveData_Store_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Store>();
			
		}
		
		if(GameObject.Find("Common_UI")){
			
			lj_Common_UI_CS = GameObject.Find("Common_UI").GetComponent<LJ_Common_UI>();
		}
	}
	
	void OnMouseUpAsButton(){

		// The click sound is skipped when Start found no LJ_Music_All object.
		if(lj_Music_All_CS != null)
		{
			lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		}

		if(lj_SaveData_Store_CS.LJ_Own_ExtraBall > 0)
		{
			LJ_Open_Target_Page_GO.SetActive(true);
		}
		else
		{
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.No_ExtraBall);

			lj_SaveData_Store_CS.LJ_Refresh_Item_Store_FUN(BuyItem_Type.ExtraBall);
		}
	}
}
