/*
 * On click, passes this button's character type to the store save data to refresh the character
 * page; nothing happens if "LJ_SaveData" was missing at Start.
 */
using UnityEngine;

public class LJ_BTN_Character_Select : MonoBehaviour {

	public BuyCharacter_Type LJ_BuyCharacter_Type;
	
	private LJ_SaveData_Store lj_SaveData_Store;
	
	
	// Use this for initialization
	void Start () {
		if(GameObject.Find("LJ_SaveData")!=null)
		{
			lj_SaveData_Store=GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Store>();
		}
	}
	
	void OnMouseUpAsButton ()
	{
		if(lj_SaveData_Store==null)
		{
			return;
		}
		
		lj_SaveData_Store.LJ_Refresh_Character_Page_FUN (LJ_BuyCharacter_Type);
	}
	
}
