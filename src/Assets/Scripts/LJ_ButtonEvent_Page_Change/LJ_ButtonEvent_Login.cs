/*
 * Handles a login button. On release it plays a click sound and shows the loading page. It then
 * either loads the SelectLevel scene at once with a fixed account id, or starts the LJ_FB login
 * call. In the second case Update polls the flags on LJ_FB to learn the outcome: success moves to
 * SelectLevel, failure hides the loading page and opens a network-error tip. Start must run first,
 * because the handlers use the references it looks up by object name.
 */
using UnityEngine;

public class LJ_ButtonEvent_Login : MonoBehaviour
{
	private LJ_Music_All lj_Music_All_CS;

	/// <summary>
	/// Set in the Inspector. False takes the local path with the fixed account id; true waits on
	/// the LJ_FB result in Update.
	/// </summary>
	public bool LJ_Login_With_FB;

	private LJ_SaveData_Player lj_SaveData_Player_CS;

	private LJ_Common_UI lj_Common_UI_CS;

	private LJ_FB lj_FB_CS;

	private void Start()
	{
		if (GameObject.Find("LJ_Music_All"))
		{
			this.lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
		}
		if (GameObject.Find("LJ_SaveData"))
		{
			this.lj_SaveData_Player_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>();
			this.lj_FB_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_FB>();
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
		// Shown on both paths, so the failure branch in Update has to hide it again explicitly.
		this.lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Loading_Page);
		if (!this.LJ_Login_With_FB)
		{
			this.lj_SaveData_Player_CS.LJ_Set_Load_Account_FUN("Player123456789123456789123456789123456789");
			Application.LoadLevel("SelectLevel");
		}
		else
		{
			this.lj_FB_CS.LJ_CallFBLogin();
		}
	}

	private void Update()
	{
		// Acts only after an attempt has started (LJ_Login_Action) and has stopped loading. Both
		// branches reset all three flags, so each result is handled once per attempt.
		if (this.lj_FB_CS != null && this.lj_FB_CS.LJ_Login_Action && !this.lj_FB_CS.LJ_Login_Load)
		{
			if (this.lj_FB_CS.LJ_Login_Success)
			{
				this.lj_FB_CS.LJ_Login_Success = false;
				this.lj_FB_CS.LJ_Login_Load = false;
				this.lj_FB_CS.LJ_Login_Action = false;
				Application.LoadLevel("SelectLevel");
			}
			else
			{
				this.lj_FB_CS.LJ_Login_Success = false;
				this.lj_FB_CS.LJ_Login_Load = false;
				this.lj_FB_CS.LJ_Login_Action = false;
				this.lj_Common_UI_CS.LJ_Loading_Page_GO.SetActive(false);
				this.lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Network_Error);
			}
		}
	}

	public void LJ_Test_Use_FUN()
	{
		this.lj_SaveData_Player_CS.LJ_Set_Load_Account_FUN("FB_Player123456789123456789123456789123456789");
		Application.LoadLevel("SelectLevel");
	}

	/// <summary>
	/// Passes the given id straight to LJ_SaveData_Player as the account to load.
	/// </summary>
	public void LJ_FB_Login_Success_Set_Load_Account_FUN(string lj_fb_uid)
	{
		this.lj_SaveData_Player_CS.LJ_Set_Load_Account_FUN(lj_fb_uid);
	}
}
