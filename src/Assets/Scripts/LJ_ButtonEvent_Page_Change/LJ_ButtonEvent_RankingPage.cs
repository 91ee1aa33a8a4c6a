/*
 * On button release, asks the Inspector-assigned LJ_Ranking_Control to show the player's own data.
 */
using UnityEngine;

public class LJ_ButtonEvent_RankingPage : MonoBehaviour
{
	public LJ_Ranking_Control LJ_Ranking_Control_CS;

	private void Start()
	{
	}

	private void OnMouseUpAsButton()
	{
		this.LJ_Ranking_Control_CS.LJ_Show_Self_Data_FUN();
	}
}
