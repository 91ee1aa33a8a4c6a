/*
 * Spends extra balls as lives when the button is tapped. With stock, it removes up to LJ_Use_Count
 * balls from the store, adds the same number of lives, shows a reward page and calls
 * LJ_Start_Game_FUN(false). With no stock, it shows a tip and refreshes the store entry.
 */
using UnityEngine;

public class LJ_BTN_UseExtraBall : MonoBehaviour {

	private LJ_SaveData_Store lj_SaveData_Store_CS;
	private LJ_SaveData_Game lj_SaveData_Game_CS;
	private LJ_SaveData_Player lj_SaveData_Player_CS;
	private LJ_Common_UI	  lj_Common_UI_CS;
	
	public  int LJ_Use_Count = 1;
	
	// Use this for initialization
	void Start () {

		if(GameObject.Find("LJ_SaveData")){
			
			lj_SaveData_Store_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Store>();
			lj_SaveData_Game_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
			lj_SaveData_Player_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>();
		}
		
		if(GameObject.Find("Common_UI")){
			
			lj_Common_UI_CS = GameObject.Find("Common_UI").GetComponent<LJ_Common_UI>();
		}
	}
	
	void OnMouseUpAsButton(){
		
		if(lj_SaveData_Store_CS.LJ_Own_ExtraBall > 0){
			
			int rel_use_count = LJ_Use_Count;
			
				
				
				// Caps the amount at the stock. For example, with LJ_Use_Count 3 and 2 owned, 2
				// balls are removed and 2 lives are added.
				if(lj_SaveData_Store_CS.LJ_Own_ExtraBall < rel_use_count){
					
					rel_use_count = lj_SaveData_Store_CS.LJ_Own_ExtraBall;
				}
				
				
				lj_SaveData_Store_CS.LJ_Add_Sub_Skill_Item_FUN(BuyItem_Type.ExtraBall,false,rel_use_count);
				
				lj_SaveData_Player_CS.LJ_Add_Life_FUN(rel_use_count);
				
				lj_Common_UI_CS.LJ_Show_Reward_Page_FUN(Common_Page.Get_Life, rel_use_count);
				
			lj_SaveData_Game_CS.LJ_Start_Game_FUN(false);
			
		}else{
			
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.No_ExtraBall);
			
			lj_SaveData_Store_CS.LJ_Refresh_Item_Store_FUN(BuyItem_Type.ExtraBall);
		}
	}
}
