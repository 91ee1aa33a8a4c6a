/*
 * On click, raises or lowers the buy item count through the store save data, depending on
 * LJ_Is_Add set in the Inspector; nothing happens without a store component.
 */
using UnityEngine;

public class LJ_BTN_BuyItem_Add_Sub_Count : MonoBehaviour {

	public bool LJ_Is_Add;
	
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
		
		lj_SaveData_Store.LJ_Add_Sub_Buy_Item_Count_FUN (LJ_Is_Add);
	}
	
}
