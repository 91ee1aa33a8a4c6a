/*
 * Continue button. On a puzzle level it shows the puzzle UI. Otherwise it moves the scene
 * controller to the next level and then opens the Level_Sure page. The save and UI references come
 * from objects found by name in Start.
 */
using UnityEngine;

public class LJ_ButtonEvent_Continue : MonoBehaviour {

	public LJ_Scene_Control_Center LJ_Scene_Control_Center_CS;
	private LJ_Common_UI lj_Common_UI_CS;
	private LJ_SaveData_Game lj_SaveData_Game_CS;
	
	void Start () {
		if (GameObject.Find ("Common_UI")) {
			lj_Common_UI_CS = GameObject.Find ("Common_UI").GetComponent<LJ_Common_UI> ();
		}
		if (GameObject.Find ("LJ_SaveData")) {
			lj_SaveData_Game_CS = GameObject.Find ("LJ_SaveData").GetComponent<LJ_SaveData_Game> ();
		}
	}

	void OnMouseUpAsButton () {
		// LJ_Is_Puzzle_Level is set by the enter-game button just before the game starts.
		if (lj_SaveData_Game_CS.LJ_Is_Puzzle_Level) {
			lj_Common_UI_CS.LJ_Show_Puzzle_UI_FUN ();
		} else {
			LJ_Scene_Control_Center_CS.LJ_Change_NextLevel_FUN ();
			lj_Common_UI_CS.LJ_Show_Common_Page_FUN (Common_Page.Level_Sure);
		}
	}
}
