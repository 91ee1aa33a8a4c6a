/*
 * Replays after a level. On button release it plays a click sound, then either shows the puzzle UI
 * for puzzle levels, or has the scene control center prepare the replay level and opens the
 * Level_Sure page.
 */
using UnityEngine;

public class LJ_ButtonEvent_Replay : MonoBehaviour
{
	public LJ_Scene_Control_Center LJ_Scene_Control_Center_CS;

	private LJ_Common_UI lj_Common_UI_CS;

	private LJ_SaveData_Game lj_SaveData_Game_CS;

	private LJ_Music_All lj_Music_All_CS;

	private void Start()
	{
		if (GameObject.Find("LJ_Music_All"))
		{
			this.lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
		}
		if (GameObject.Find("Common_UI"))
		{
			this.lj_Common_UI_CS = GameObject.Find("Common_UI").GetComponent<LJ_Common_UI>();
		}
		if (GameObject.Find("LJ_SaveData"))
		{
			this.lj_SaveData_Game_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
		}
	}

	private void OnMouseUpAsButton()
	{
		if (this.lj_Music_All_CS != null)
		{
			this.lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		}
		// The LJ_Is_Puzzle_Level flag from the saved game data picks the path. On the other path,
		// LJ_Change_ReplayLevel_FUN runs before Level_Sure is shown.
		if (this.lj_SaveData_Game_CS.LJ_Is_Puzzle_Level)
		{
			this.lj_Common_UI_CS.LJ_Show_Puzzle_UI_FUN();
		}
		else
		{
			this.LJ_Scene_Control_Center_CS.LJ_Change_ReplayLevel_FUN();
			this.lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Level_Sure);
		}
	}
}
