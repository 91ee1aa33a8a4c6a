/*
 * Claims the daily item through the player save data on a tap, then hides every page in
 * LJ_Close_Target_Page_GO. Start must have found the LJ_SaveData object first.
 */
using UnityEngine;

public class LJ_ButtonEvent_Get_EveryDay : MonoBehaviour {

	private LJ_SaveData_Player lj_SaveData_Player_CS;
	
	public GameObject[] LJ_Close_Target_Page_GO;	
	
	void Start(){
		
		if(GameObject.Find("LJ_SaveData")){
			
			lj_SaveData_Player_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>();
			
		}
		
	}
	
	void OnMouseUpAsButton(){
		
		lj_SaveData_Player_CS.LJ_Get_EveryDay_Item_FUN();

		for(int i = 0; i < LJ_Close_Target_Page_GO.Length; i++){
			
			LJ_Close_Target_Page_GO[i].SetActive(false);
			
		}
		
	}
}
