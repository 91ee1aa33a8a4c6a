/*
 * Purchase button that plays the click sound and asks the store save data to buy a character. On
 * success it hides every page in LJ_Close_Target_Page_GO and reloads the role model data.
 */
using UnityEngine;

public class LJ_BTN_Character_Buy : MonoBehaviour {

	private LJ_Music_All lj_Music_All_CS;
	
	private LJ_SaveData_Store lj_SaveData_Store;

	public GameObject[] LJ_Close_Target_Page_GO;

	
	
	// Use this for initialization
	void Start () {
		if(GameObject.Find("LJ_Music_All")!=null)
		{
			lj_Music_All_CS=GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
		}
		
		if(GameObject.Find("LJ_SaveData")!=null)
		{
			lj_SaveData_Store=GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Store>();
		}
	}
	
	void OnMouseUpAsButton ()
	{
		if(lj_Music_All_CS!=null)
		{
			lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		}

		// With no store component the click still makes a sound but nothing is bought; a failed
		// purchase leaves the pages open.
		if(lj_SaveData_Store==null)
		{
			return;
		}

		bool lj_Buy_Success;
		
		lj_Buy_Success=lj_SaveData_Store.LJ_Buy_Character_FUN ();

		if(lj_Buy_Success==true)
		{
			//把彈出視窗關閉
			foreach (GameObject lj_GO in LJ_Close_Target_Page_GO) {
				lj_GO.SetActive(false);
			}

			//重新啟動設定Model的資料
			lj_SaveData_Store.LJ_ReLoading_With_Change_Role_FUN();
		}



	}
}
