/*
 * Toggles either sound effects or background music when the button is released, chosen by
 * LJ_Is_BGM, then asks LJ_Common_UI to redraw the settings music buttons.
 */
using UnityEngine;

public class LJ_ButtonEvent_Music_Open_Close : MonoBehaviour
{
	private LJ_Common_UI lj_Common_UI_CS;

	private LJ_Music_All lj_Music_All_CS;

	public bool LJ_Is_BGM;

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
	}

	private void OnMouseUpAsButton()
	{
		// Without the music object nothing is toggled and the settings buttons are not refreshed.
		if (this.lj_Music_All_CS == null)
		{
			return;
		}
		this.lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		if (!this.LJ_Is_BGM)
		{
			// The enum passed depends on the current closed flag: effects that are on get
			// Close_Sound, effects that are closed get Open_Sound. The click sound above plays
			// before this.
			if (!this.lj_Music_All_CS.LJ_Sound_CS.LJ_Sound_Close)
			{
				this.lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Close_Sound);
			}
			else
			{
				this.lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Open_Sound);
			}
		}
		else if (this.LJ_Is_BGM)
		{
			// Same rule for music: Close_BGM while LJ_BGM_Close is false, Open_BGM while it is
			// true.
			if (!this.lj_Music_All_CS.LJ_BGM_CS.LJ_BGM_Close)
			{
				this.lj_Music_All_CS.LJ_BGM_CS.LJ_Play_FUN(BGM_Enum.Close_BGM);
			}
			else
			{
				this.lj_Music_All_CS.LJ_BGM_CS.LJ_Play_FUN(BGM_Enum.Open_BGM);
			}
		}
		this.lj_Common_UI_CS.LJ_Update_Setting_Music_Button_FUN();
	}
}
