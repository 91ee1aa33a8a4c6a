/*
 * On click, passes the animation type chosen in the Inspector to the store save data to play a
 * demo action; nothing happens if "LJ_SaveData" was missing at Start.
 */
using UnityEngine;

public class LJ_BTN_Character_Demo_Action : MonoBehaviour {

	public Animation_Type lj_Animation_Type;
	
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
		
		lj_SaveData_Store.LJ_Demo_Character_Action_FUN (lj_Animation_Type);
	}
	
}
