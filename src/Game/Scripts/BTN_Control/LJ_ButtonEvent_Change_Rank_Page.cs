/*
 * Moves the linked ranking list one page forward when LJ_Is_Next is set, and back otherwise.
 */
using UnityEngine;

public class LJ_ButtonEvent_Change_Rank_Page : MonoBehaviour {
	
	public LJ_Ranking_Control LJ_Ranking_Control_CS;
	
	public bool LJ_Is_Next;
	
	void OnMouseUpAsButton(){
		
		LJ_Ranking_Control_CS.LJ_Change_Page_FUN(LJ_Is_Next);
	}
}
