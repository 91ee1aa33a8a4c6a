/*
 * Closes the Level_Sure pages. It plays the touch sound, hides the listed pages, and in the Game
 * scene brings back gameManager's success page and first shot mask. It then asks the banner
 * component to close its ad, the counterpart of the open call made by the common-page button.
 */
using UnityEngine;

public class LJ_ButtonEvent_Level_Sure_Page_Close : MonoBehaviour {

	public GameObject[] LJ_Close_Target_Page_GO;
	private LJ_Admob_Banner lj_Admob_Banner_CS;
	private LJ_Music_All lj_Music_All_CS;

	void Start () {
		if (GameObject.Find ("LJ_Music_All")) {
			lj_Music_All_CS = GameObject.Find ("LJ_Music_All").GetComponent<LJ_Music_All> ();
		}
		if (GameObject.Find ("LJ_SaveData")) {
			lj_Admob_Banner_CS = GameObject.Find ("LJ_SaveData").GetComponent<LJ_Admob_Banner> ();
		}
	}

	void OnMouseUpAsButton () {
		if (lj_Music_All_CS != null) {
			lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN (Sound_Enum.Button_Touch);
		}

		foreach (GameObject tempTarget in LJ_Close_Target_Page_GO) {
			tempTarget.SetActive (false);
		}

		// Application.loadedLevelName is the current scene's name, so the MainScript lookup
		// happens only in the scene named Game.
		if (Application.loadedLevelName == "Game") {
			gameManager tempGM = GameObject.Find ("MainScript").GetComponent<gameManager> ();
			tempGM.ChallengeSuccess_Page_GO.SetActive (true);
			// Only index 0 of LJ_CanShot_Mask_GOS is re-enabled.
			tempGM.LJ_CanShot_Mask_GOS [0].SetActive (true);
		}

		if (lj_Admob_Banner_CS != null) {
			lj_Admob_Banner_CS.LJ_Open_Close_AD_FUN (false);
		}
	}
}
