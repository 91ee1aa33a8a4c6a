/*
 * Start button for a level. It checks puzzle availability first, then lives, and only then records
 * whether the run is a puzzle and starts the game. Both save components are taken from the
 * LJ_SaveData object in Start.
 */
using UnityEngine;

public class LJ_ButtonEvent_Enter_Game_Scene : MonoBehaviour {

	public LJ_Common_UI LJ_Common_UI_CS;
	private LJ_SaveData_Player lj_SaveData_Player_CS;
	private LJ_SaveData_Game lj_SaveData_Game_CS;
	public bool LJ_Is_Puzzle;
	
	void Start () {
		if (GameObject.Find ("LJ_SaveData")) {
			lj_SaveData_Player_CS = GameObject.Find ("LJ_SaveData").GetComponent<LJ_SaveData_Player> ();
			lj_SaveData_Game_CS = GameObject.Find ("LJ_SaveData").GetComponent<LJ_SaveData_Game> ();
		}
	}

	void OnMouseUpAsButton () {
		// A puzzle button does nothing unless the current puzzle is available; non-puzzle buttons
		// skip this check.
		if (LJ_Is_Puzzle && !lj_SaveData_Game_CS.LJ_Check_Now_Puzzle_Get_FUN()) {return;}

		// With zero or negative lives, the warning page's data is refreshed before the page opens,
		// and the game does not start.
		if (lj_SaveData_Player_CS.LJ_Life <= 0) {
			LJ_Common_UI_CS.LJ_Update_Life_Warn_UI_Data_FUN ();
			LJ_Common_UI_CS.LJ_Show_Common_Page_FUN (Common_Page.Life_Warn);
		} else {
			// Set before starting so later code, such as the Continue button, reads the right
			// mode.
			lj_SaveData_Game_CS.LJ_Is_Puzzle_Level = LJ_Is_Puzzle;
			lj_SaveData_Game_CS.LJ_Start_Game_FUN (true);
		}
	}
}
