/*
 * UI button handlers that forward to LJ_Scene_Control_Center or toggle the settings panel. Replay
 * also hides the panel, while pause only shows it.
 */
using UnityEngine;

public class LJ_Button : MonoBehaviour {

	public LJ_Scene_Control_Center LJ_Scene_Control_Center_CS;
	public GameObject LJ_Setting_UI_GO;
	
	void Start () {
	}

	void Update () {
	}

	public void LJ_NextLevel_Button_Event () {
		LJ_Scene_Control_Center_CS.GM_Change_NextLevel_FUN ();
	}

	public void LJ_PreviousLevel_Button_Event () {
		LJ_Scene_Control_Center_CS.GM_Change_PreviousLevel_FUN ();
	}

	public void LJ_RePlayer_Button_Event () {
		LJ_Scene_Control_Center_CS.GM_Replay_Level_FUN ();
		LJ_Setting_UI_GO.SetActive (false);
	}

	public void LJ_Pause_Button_Event () {
		LJ_Setting_UI_GO.SetActive (true);
	}

	public void LJ_Quit_Button_Event () {
		Application.Quit();
	}

	public void LJ_DeleteData_Button_Event () {
		// PlayerPrefs.DeleteAll wipes every saved key for the app before quitting, so the next
		// launch starts with no saved data. Application.Quit does nothing in the Editor.
		PlayerPrefs.DeleteAll();
		Application.Quit();
	}
}
