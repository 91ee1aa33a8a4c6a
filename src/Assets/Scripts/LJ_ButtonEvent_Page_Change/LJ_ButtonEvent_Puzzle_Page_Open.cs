/*
 * Shows the puzzle UI through LJ_Common_UI, found on the Common_UI object in Start, when the
 * button is released. No click sound plays.
 */
using UnityEngine;

public class LJ_ButtonEvent_Puzzle_Page_Open : MonoBehaviour
{
	private LJ_Common_UI lj_Common_UI_CS;

	private void Start()
	{
		if (GameObject.Find("Common_UI"))
		{
			this.lj_Common_UI_CS = GameObject.Find("Common_UI").GetComponent<LJ_Common_UI>();
		}
	}

	private void OnMouseUpAsButton()
	{
		this.lj_Common_UI_CS.LJ_Show_Puzzle_UI_FUN();
	}
}
