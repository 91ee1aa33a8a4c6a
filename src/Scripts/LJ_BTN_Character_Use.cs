/*
 * Selects a character on a tap. It hides the listed pages, then calls LJ_Use_Character_FUN before
 * LJ_ReLoading_With_Change_Role_FUN. Nothing happens if Start found no LJ_SaveData object.
 */
using UnityEngine;

public class LJ_BTN_Character_Use : MonoBehaviour {	

	////Menu UI animation Type
	public Animation_Type lj_Animation_Type;

	private LJ_SaveData_Store lj_SaveData_Store;

	public GameObject[] LJ_Close_Target_Page_GO;
	
	// Use this for initialization
	void Start () {
		
		if(GameObject.Find("LJ_SaveData")){			
			lj_SaveData_Store = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Store>();			
		}
	}

	void OnMouseUpAsButton(){
		
		//檢查
		if(lj_SaveData_Store == null) 	return;

		for(int i = 0; i < LJ_Close_Target_Page_GO.Length; i++){
			LJ_Close_Target_Page_GO[i].SetActive(false);
		}
		
		lj_SaveData_Store.LJ_Use_Character_FUN();
		
		lj_SaveData_Store.LJ_ReLoading_With_Change_Role_FUN();
	}
}
