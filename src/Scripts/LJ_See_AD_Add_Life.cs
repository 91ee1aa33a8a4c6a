/*
 * Grants one life on a tap and refreshes the gameplay life display in the scene named Game. It
 * then hides the listed pages and the optional mask, shows a one-life reward page and, if
 * LJ_SaveData carries the interstitial component, shows an interstitial ad.
 */
using UnityEngine;

public class LJ_See_AD_Add_Life : MonoBehaviour {

	private LJ_SaveData_Player lj_SaveData_Player_CS;
	private LJ_Common_UI	   lj_Common_UI_CS;
	
	public GameObject[] LJ_Close_Target_Page_GO;
	
	public GameObject 		LJ_Target_UI_Mask_GO;		//mask

	private LJ_Admob_Interstitial lj_Admob_Interstitial_CS;

	public LJ_Scene_Control_Center LJ_Scene_Control_Center_CS;
	
	// Use this for initialization
	void Start () {

		if(GameObject.Find("LJ_SaveData")){
			
			lj_SaveData_Player_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>();

			lj_Admob_Interstitial_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_Admob_Interstitial>();
		}

		if(GameObject.Find("Common_UI")){
			
			lj_Common_UI_CS = GameObject.Find("Common_UI").GetComponent<LJ_Common_UI>();
		}
		
	}
	
	void OnMouseUpAsButton(){
		
		lj_SaveData_Player_CS.LJ_Add_Life_FUN(1);

		// LJ_Scene_Control_Center_CS is used only in this scene, so it may be left unset
		// elsewhere.
		if(Application.loadedLevelName == "Game"){

			LJ_Scene_Control_Center_CS.LJ_UI_Update_GamePlay_Life_FUN();
		}

		for(int i = 0; i < LJ_Close_Target_Page_GO.Length; i++){
			
			LJ_Close_Target_Page_GO[i].SetActive(false);
			
		}


		lj_Common_UI_CS.LJ_Show_Reward_Page_FUN(Common_Page.Get_Life, 1);

		if(LJ_Target_UI_Mask_GO != null){
			LJ_Target_UI_Mask_GO.SetActive(false);
		}

		if(lj_Admob_Interstitial_CS != null){
			lj_Admob_Interstitial_CS.LJ_Show_Interstitial_AD_FUN();
		}
	}
}
