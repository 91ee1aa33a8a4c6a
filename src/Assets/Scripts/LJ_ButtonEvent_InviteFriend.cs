/*
 * Invite button that posts a message through LJ_FB. If the Facebook SDK reports no logged-in user,
 * it first opens the login tip page. The message call runs in both cases.
 */
using UnityEngine;

public class LJ_ButtonEvent_InviteFriend : MonoBehaviour {

	private LJ_Common_UI lj_Common_UI_CS;
	private LJ_FB LJ_FB_CS;

	void Start () {
		if (GameObject.Find ("LJ_SaveData")) {
			LJ_FB_CS = GameObject.Find ("LJ_SaveData").GetComponent<LJ_FB> ();
		}
		if (GameObject.Find ("Common_UI")) {
			lj_Common_UI_CS = GameObject.Find ("Common_UI").GetComponent<LJ_Common_UI> ();
		}
	}

	void OnMouseUpAsButton () {
		if (!FB.IsLoggedIn) {
			lj_Common_UI_CS.LJ_Open_Tip_Page (Tip_Page.Need_Login_FB);
		}

		LJ_FB_CS.LJ_Write_Message_FUN ();
	}
}
