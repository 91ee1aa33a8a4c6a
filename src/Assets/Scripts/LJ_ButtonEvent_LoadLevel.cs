/*
 * Scene-change button. It plays the touch sound if the music object exists, shows the shared
 * loading page, then loads the scene named in LJ_LoadLevel_Name.
 */
using UnityEngine;

public class LJ_ButtonEvent_LoadLevel : MonoBehaviour {

	private LJ_Music_All lj_Music_All_CS;
	public string LJ_LoadLevel_Name;
	private LJ_Common_UI lj_Common_UI_CS;

	void Start () {
		if (GameObject.Find ("LJ_Music_All")) {
			lj_Music_All_CS = GameObject.Find ("LJ_Music_All").GetComponent<LJ_Music_All> ();
		}
		if (GameObject.Find ("Common_UI")) {
			lj_Common_UI_CS = GameObject.Find ("Common_UI").GetComponent<LJ_Common_UI> ();
		}
	}

	void OnMouseUpAsButton () {
		if (lj_Music_All_CS != null) {
			lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN (Sound_Enum.Button_Touch);
		}
		// The loading page is turned on first so it is visible while Application.LoadLevel
		// switches scenes. The name must match a scene in the build settings.
		lj_Common_UI_CS.LJ_Loading_Page_GO.SetActive (true);
		Application.LoadLevel (LJ_LoadLevel_Name);
	}
}
