using UnityEngine;

public class LJ_Music_All : MonoBehaviour 
{
	/// <summary>
	/// The LJ_ BGM_ C.
	/// BGM背景音效
	/// </summary>
	public LJ_BGM LJ_BGM_CS;

	/// <summary>
	/// The LJ_ Sound_ C.
	/// 音效(Awake)
	/// </summary>
	public LJ_Sound LJ_Sound_CS;

	/// <summary>
	/// The lj_ FB_ UI.
	/// 使用者名稱
	/// </summary>
	string lj_FB_UID = string.Empty;

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake()
	{
		// Kept across scene loads, so one instance carries the sound settings between scenes.
		DontDestroyOnLoad (this.gameObject);
	}

	/// <summary>
	/// LJ_s the init_ setting_ FU.
	/// 初始化設定
	/// </summary>
	/// <param name="lj_fb_uid">Lj_fb_uid.</param>
	public void LJ_Init_Setting_FUN(string lj_fb_uid)
	{
		// Every prefs key below is prefixed with this uid, so each user keeps separate settings.
		// The save methods reuse it.
		lj_FB_UID = lj_fb_uid;

		//設定遊戲音效
		if (!PlayerPrefs.HasKey (lj_FB_UID + "Sound")) 
		{
			// A missing key counts as on. It is stored as 1 and the open sound plays.
			PlayerPrefs.SetInt(lj_FB_UID + "Sound",1);

			LJ_Sound_CS.LJ_Play_FUN (Sound_Enum.Open_Sound);
		} 
		else 
		{
			// A stored 0 means off. Any other value means on.
			if (PlayerPrefs.GetInt(lj_FB_UID + "Sound") == 0) 
			{
				//關閉
				LJ_Sound_CS.LJ_Play_FUN (Sound_Enum.Close_Sound);
			} 
			else 
			{
				//開啟
				LJ_Sound_CS.LJ_Play_FUN (Sound_Enum.Open_Sound);
			}
		}

		//設定遊戲背景音樂
		if (!PlayerPrefs.HasKey (lj_FB_UID + "BGM")) 
		{
			PlayerPrefs.SetInt(lj_FB_UID + "BGM",1);

			LJ_BGM_CS.LJ_Play_FUN (BGM_Enum.Open_BGM);
		} 
		else 
		{
			if (PlayerPrefs.GetInt(lj_FB_UID + "BGM") == 0) 
			{
				//關閉
				LJ_BGM_CS.LJ_Play_FUN (BGM_Enum.Close_BGM);
			} 
			else 
			{
				//開啟
				LJ_BGM_CS.LJ_Play_FUN (BGM_Enum.Open_BGM);
			}
		}
	}

	/// <summary>
	/// LJ_s the save_ BG m_ FU.
	/// 儲存背景音樂設定
	/// </summary>
	/// <param name="lj_is_close">If set to <c>true</c> lj_is_close.</param>
	public void LJ_Save_BGM_FUN(bool lj_is_close)
	{
		// Writes 0 for closed and 1 for open, the values the init method reads. It only stores the
		// setting and plays nothing.
		if (lj_is_close) 
		{
			PlayerPrefs.SetInt (lj_FB_UID + "BGM", 0);
		} 
		else 
		{
			PlayerPrefs.SetInt (lj_FB_UID + "BGM", 1);
		}
	}

	/// <summary>
	/// LJ_s the save_ Sound_ FU.
	/// 儲存音效設定
	/// </summary>
	/// <param name="lj_is_close">If set to <c>true</c> lj_is_close.</param>
	public void LJ_Save_Sound_FUN(bool lj_is_close)
	{
		if (lj_is_close) 
		{
			PlayerPrefs.SetInt (lj_FB_UID + "Sound", 0);
		} 
		else 
		{
			PlayerPrefs.SetInt (lj_FB_UID + "Sound", 1);
		}
	}
}
