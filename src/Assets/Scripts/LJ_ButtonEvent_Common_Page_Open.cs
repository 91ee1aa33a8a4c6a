/*
 * On click, shows the Common_UI page chosen in the Inspector and asks the banner component on
 * LJ_SaveData to open its ad. Both references are found by object name in Start. The click needs
 * Common_UI to exist, but a missing banner is simply skipped.
 */
using UnityEngine;

public class LJ_ButtonEvent_Common_Page_Open : MonoBehaviour {

	public Common_Page lj_Common_Page_Type;
	private LJ_Common_UI lj_Common_UI_CS;
	private LJ_Admob_Banner lj_Admob_Banner_CS;

	void Start () {
		if (GameObject.Find ("Common_UI")) {
			lj_Common_UI_CS = GameObject.Find ("Common_UI").GetComponent<LJ_Common_UI> ();
		}
		if (GameObject.Find ("LJ_SaveData")) {
			lj_Admob_Banner_CS = GameObject.Find ("LJ_SaveData").GetComponent<LJ_Admob_Banner> ();
		}
	}

	void OnMouseUpAsButton () {
		lj_Common_UI_CS.LJ_Show_Common_Page_FUN (lj_Common_Page_Type);
		if (lj_Admob_Banner_CS != null) {
			lj_Admob_Banner_CS.LJ_Open_Close_AD_FUN (true);
		}
	}
}
