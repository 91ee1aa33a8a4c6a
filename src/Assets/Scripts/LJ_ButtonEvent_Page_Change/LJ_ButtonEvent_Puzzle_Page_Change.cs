/*
 * On button release, steps the current puzzle up or down through LJ_SaveData_Game, as set by
 * LJ_Is_Add, then calls LJ_Show_Puzzle_UI_FUN.
 */
using UnityEngine;

public class LJ_ButtonEvent_Puzzle_Page_Change : MonoBehaviour
{
	private LJ_SaveData_Game lj_SaveData_Game_CS;

	private LJ_Common_UI lj_Common_UI_CS;

	public bool LJ_Is_Add;

	private void Start()
	{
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
		// No click sound plays here, and both references from Start are used without null checks.
		this.lj_SaveData_Game_CS.LJ_Now_Puzzle_Add_Sub_FUN(this.LJ_Is_Add);
		this.lj_Common_UI_CS.LJ_Show_Puzzle_UI_FUN();
	}
}
