/*
 * Runs one of four fixed actions on button release, picked by LJ_SingleEvent_Type in the
 * Inspector: quit handling, closing the application, opening a store listing, or showing all
 * explanations. A click sound plays first when the music object exists.
 */
using UnityEngine;

public class LJ_ButtonEvent_SingleEvent : MonoBehaviour
{
	public ButtonEvent_SingleEvent LJ_SingleEvent_Type;

	private LJ_Common_UI lj_Common_UI_CS;

	private LJ_Music_All lj_Music_All_CS;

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
		if (this.lj_Music_All_CS != null)
		{
			this.lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		}
		switch (this.LJ_SingleEvent_Type)
		{
		case ButtonEvent_SingleEvent.Quit_Page:
			// In SelectLevel, the quit page's textures are loaded before the page is shown. From
			// any other scene the button instead returns to SelectLevel behind the loading page.
			if (Application.loadedLevelName == "SelectLevel")
			{
				this.lj_Common_UI_CS.LJ_Load_Resources_Texture_System_CS.LJ_Load_Resources_Texture_System_FUN(Common_Page.Quit_Page);
				this.lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Quit_Page);
			}
			else
			{
				this.lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Loading_Page);
				Application.LoadLevel("SelectLevel");
			}
			break;
		case ButtonEvent_SingleEvent.Application_Quit:
			// Application.Quit has no effect in the editor or on some platforms.
			Application.Quit();
			break;
		case ButtonEvent_SingleEvent.Goto_Appraise:
			// Opens a fixed store listing address through the system's URL handler.
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.DaltaRio.NewArkanoid");
			break;
		case ButtonEvent_SingleEvent.Show_All_Explanation:
			this.lj_Common_UI_CS.LJ_Show_All_Explanation_FUN();
			break;
		}
	}
}
