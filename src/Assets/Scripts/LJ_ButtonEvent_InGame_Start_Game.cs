/*
 * Hides every listed page, then starts the level through the scene controller. A null entry in the
 * array would throw before the level starts.
 */
using UnityEngine;

public class LJ_ButtonEvent_InGame_Start_Game : MonoBehaviour {

	public LJ_Scene_Control_Center LJ_Scene_Control_Center_CS;
	public GameObject[] LJ_Close_Target_Page_GO;
	
	void Start () {
	}

	void OnMouseUpAsButton () {
		foreach (GameObject tempTarget in LJ_Close_Target_Page_GO) {
			tempTarget.SetActive (false);
		}
		LJ_Scene_Control_Center_CS.LJ_Start_Level_FUN ();
	}
}
