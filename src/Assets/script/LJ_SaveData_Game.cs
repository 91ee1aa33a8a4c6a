using UnityEngine;

/// <summary>
/// Per-user level progress kept in PlayerPrefs. Keys are uid + "Level_" or "PuzzleLevel_" + index +
/// field + role name, so each role has its own progress.
/// </summary>
public class LJ_SaveData_Game : MonoBehaviour 
{
	/// <summary>
	/// The LJ_ Music_ a ll_ C.
	/// 音樂與音效總管
	/// </summary>
	LJ_Music_All lj_Music_All_CS;

	/// <summary>
	/// The LJ_ Common_ U i_ C.
	/// </summary>
	LJ_Common_UI lj_Common_UI_CS;

	/// <summary>
	/// The LJ_ Admob_ Banner_ C.
	/// 廣告橫條
	/// </summary>
	public LJ_Admob_Banner LJ_Admob_Banner_CS;

	/// <summary>
	/// The LJ_ Save Data_ Store_ CS.
	/// 商店數據
	/// </summary>
	public LJ_SaveData_Store LJ_SaveData_Store_CS;

	/// <summary>
	/// The LJ_ Save Data_ Player_ CS.
	/// 玩家數據
	/// </summary>
	public LJ_SaveData_Player LJ_SaveData_Player_CS;

	/// <summary>
	/// The LJ_ Now_ Level.
	/// 現在關卡
	/// </summary>
	public int LJ_Now_Level = 1;
	/// <summary>
	/// The LJ_ Level_ Max.
	/// 關卡最高數量
	/// </summary>
	public int LJ_Level_Max;
	/// <summary>
	/// The LJ_ Now_ Puzzle.
	/// 現在拼圖
	/// </summary>
	public int LJ_Now_Puzzle;
	/// <summary>
	/// The LJ_ Puzzle_ Level_ Max.
	/// 拼圖最高數量
	/// </summary>
	public int LJ_Puzzle_Level_Max;

	/// <summary>
	/// The LJ_ Is_ Puzzle_ Level.
	/// 是否為拼圖關卡
	/// </summary>
	public bool LJ_Is_Puzzle_Level;

	/// <summary>
	/// The LJ_ Level_ Position.
	/// 關卡位置
	/// </summary>
	public Vector3[] LJ_Level_Position;

	/// <summary>
	/// The lj_ Level_ Star.
	/// 關卡星星數
	/// </summary>
	public int[] lj_Level_Star;

	/// <summary>
	/// The lj_ FB_ UI.
	/// 使用者名稱
	/// </summary>
	string lj_FB_UID = string.Empty;

	/// <summary>
	/// The LJ_ Map_ Use_ Save_ Level.
	/// 當日計算地圖使用儲存用關卡(一日1關卡)
	/// -1代表未啟動
	/// 0為啟動但未結束
	/// ∞啟動並結束
	/// </summary>
	public int LJ_Map_Use_Save_Level = -1;

	/// <summary>
	/// Awake this instance.
	/// 啟動事件(於場景被初始化)
	/// </summary>
	void Awake()
	{
		// Kept across scene loads, so the level state survives switching scenes.
		DontDestroyOnLoad (this.gameObject);

		// Left null when no object named LJ_Music_All exists. LJ_Start_Game_FUN checks for that.
		if (GameObject.Find ("LJ_Music_All")) 
		{
			lj_Music_All_CS = GameObject.Find ("LJ_Music_All").GetComponent<LJ_Music_All> ();
		}

		LJ_Map_Use_Save_Level = -1;
	}

	/// <summary>
	/// Start this instance.
	/// 啟動事件(於第一幀運行之前)
	/// </summary>
	void Start () 
	{
		if (GameObject.Find ("Common_UI")) 
		{
			lj_Common_UI_CS = GameObject.Find ("Common_UI").GetComponent<LJ_Common_UI> ();
		}

		// LJ_Level_Max must be at least 60, because indices 0 to 59 are written.
		LJ_Setting_SelectLevel_Position_FUN ();
	}

	/// <summary>
	/// LJ_s the check_ now_ high_ level_ FU.
	/// 檢查已玩過最高關
	/// </summary>
	/// <returns>The check_ now_ high_ level_ FU.</returns>
	public int LJ_Check_Now_High_Level_FUN()
	{
		string lj_role_name = LJ_SaveData_Store_CS.LJ_Check_Now_Use_Role_Name_FUN ();

		int lj_last_level = 0;
		// Scans up to the first negative star value and returns the last index before it. For
		// example, stars 3, 2, 0, -1 return 2. A missing key reads as 0, and with LJ_Level_Max 0
		// the result is 0.
		for (int i = 0; i < LJ_Level_Max; i++) 
		{
			int lj_count = PlayerPrefs.GetInt (lj_FB_UID + "Level_" + i.ToString () + "Star" + lj_role_name);

			if (lj_count < 0) 
			{
				break;
			} 
			else 
			{
				lj_last_level = i;
			}
		}
		return lj_last_level;
	}

	/// <summary>
	/// LJ_s the setting_ player prefs_ game_ data_ FU.
	/// 設定玩家紀錄
	/// </summary>
	public void LJ_Setting_PlayerPrefs_Game_Data_FUN(string lj_name)
	{
		string lj_role_name = LJ_SaveData_Store_CS.LJ_Check_Now_Use_Role_Name_FUN ();

		// Until this is set the uid is empty, and every other method builds keys from it.
		lj_FB_UID = lj_name;
		int lj_count_puzzle = 0;
		// Integer division gives one puzzle per 20 levels, so 60 levels give puzzles 0 to 2.
		LJ_Puzzle_Level_Max = LJ_Level_Max / 20;

		for (int i = 0; i < LJ_Level_Max; i++) 
		{
			//拼圖
			if (i % 20 == 0) 
			{
				// Each default is written only when its key is missing, so calling this again
				// never overwrites saved results.
				if (!PlayerPrefs.HasKey (lj_name + "PuzzleLevel_" + lj_count_puzzle.ToString () + "UseTime" + lj_role_name)) 
				{
					PlayerPrefs.SetFloat (lj_name + "PuzzleLevel_" + lj_count_puzzle.ToString () + "UseTime" + lj_role_name, 999f);
				}
				if (!PlayerPrefs.HasKey (lj_name + "PuzzleLevel_" + lj_count_puzzle.ToString () + "UseBall" + lj_role_name)) 
				{
					PlayerPrefs.SetInt (lj_name + "PuzzleLevel_" + lj_count_puzzle.ToString () + "UseBall" + lj_role_name, 999);
				}
				if (!PlayerPrefs.HasKey (lj_name + "PuzzleLevel_" + lj_count_puzzle.ToString () + "Star" + lj_role_name)) 
				{
					// Starts at -12. LJ_Check_Add_Puzzle_FUN adds one per call, so the value
					// reaches 0, which counts as obtained, after 12 calls.
					PlayerPrefs.SetInt (lj_name + "PuzzleLevel_" + lj_count_puzzle.ToString () + "Star" + lj_role_name, -12);
				}
				if (!PlayerPrefs.HasKey (lj_name + "PuzzleLevel_" + lj_count_puzzle.ToString () + "Eat_Skill_Item" + lj_role_name)) 
				{
					PlayerPrefs.SetInt (lj_name + "PuzzleLevel_" + lj_count_puzzle.ToString () + "Eat_Skill_Item" + lj_role_name, 0);
				}
				if (!PlayerPrefs.HasKey (lj_name + "PuzzleLevel_" + lj_count_puzzle.ToString () + "Eat_Carrot" + lj_role_name)) 
				{
					PlayerPrefs.SetInt (lj_name + "PuzzleLevel_" + lj_count_puzzle.ToString () + "Eat_Carrot" + lj_role_name, 0);
				}
				lj_count_puzzle++;
			}

			//是否從未遊玩過
			if (!PlayerPrefs.HasKey (lj_name + "Level_" + i.ToString () + "UseTime" + lj_role_name)) 
			{
				PlayerPrefs.SetFloat (lj_name + "Level_" + i.ToString () + "UseTime" + lj_role_name, 999f);
			}
			if (!PlayerPrefs.HasKey (lj_name + "Level_" + i.ToString () + "UseBall" + lj_role_name)) 
			{
				PlayerPrefs.SetInt (lj_name + "Level_" + i.ToString () + "UseBall" + lj_role_name, 999);
			}
			if (!PlayerPrefs.HasKey (lj_name + "Level_" + i.ToString () + "Star" + lj_role_name)) 
			{
				// Level 0 starts at 0 so it is open at once. The others start at -1, which stops
				// the scan in LJ_Check_Now_High_Level_FUN.
				if (i == 0) 
				{
					PlayerPrefs.SetInt (lj_name + "Level_" + i.ToString () + "Star" + lj_role_name, 0);
				} 
				else 
				{
					PlayerPrefs.SetInt (lj_name + "Level_" + i.ToString () + "Star" + lj_role_name, -1);
				}
			}
			if (!PlayerPrefs.HasKey (lj_name + "Level_" + i.ToString () + "Eat_Skill_Item" + lj_role_name)) 
			{
				PlayerPrefs.SetInt (lj_name + "Level_" + i.ToString () + "Eat_Skill_Item" + lj_role_name, 0);
			}
			if (!PlayerPrefs.HasKey (lj_name + "Level_" + i.ToString () + "Eat_Carrot" + lj_role_name)) 
			{
				PlayerPrefs.SetInt (lj_name + "Level_" + i.ToString () + "Eat_Carrot" + lj_role_name, 0);
			}
		}
		//音樂&音效
		lj_Music_All_CS.LJ_Init_Setting_FUN (lj_FB_UID);
	}

	/// <summary>
	/// LJ_s the get_ total_ star_ count_ FU.
	/// 計算所有角色已獲得星星數
	/// </summary>
	/// <returns>The get_ total_ star_ count_ FU.</returns>
	public int LJ_Get_Total_Star_Count_FUN()
	{
		int lj_all = 0;
		// Sums the stars of all three roles, whichever role is in use. Negative markers are
		// skipped, so locked levels and unfinished puzzles add nothing.
		string lj_role_name = BuyCharacter_Type.Blue.ToString();//"Blue"

		//普通關卡
		for (int i = 0; i < LJ_Level_Max; i++) 
		{
			int lj_level_star = PlayerPrefs.GetInt (lj_FB_UID + "Level_" + i.ToString () + "Star" + lj_role_name);

			if (lj_level_star > 0) 
			{
				lj_all += lj_level_star;
			}
		}
		//拼圖
		for (int i = 0; i < LJ_Puzzle_Level_Max; i++) 
		{
			int lj_level_star = PlayerPrefs.GetInt (lj_FB_UID + "PuzzleLevel_" + i.ToString () + "Star" + lj_role_name);

			if (lj_level_star > 0) 
			{
				lj_all += lj_level_star;
			}
		}

		lj_role_name = BuyCharacter_Type.Pink.ToString ();//"Pink"
		//普通關卡
		for (int i = 0; i < LJ_Level_Max; i++) 
		{
			int lj_level_star = PlayerPrefs.GetInt (lj_FB_UID + "Level_" + i.ToString () + "Star" + lj_role_name);

			if (lj_level_star > 0) 
			{
				lj_all += lj_level_star;
			}
		}
		//拼圖
		for (int i = 0; i < LJ_Puzzle_Level_Max; i++) 
		{
			int lj_level_star = PlayerPrefs.GetInt (lj_FB_UID + "PuzzleLevel_" + i.ToString () + "Star" + lj_role_name);

			if (lj_level_star > 0) 
			{
				lj_all += lj_level_star;
			}
		}

		lj_role_name = BuyCharacter_Type.Black.ToString ();//"Black"
		//普通關卡
		for (int i = 0; i < LJ_Level_Max; i++) 
		{
			int lj_level_star = PlayerPrefs.GetInt (lj_FB_UID + "Level_" + i.ToString () + "Star" + lj_role_name);

			if (lj_level_star > 0) 
			{
				lj_all += lj_level_star;
			}
		}
		//拼圖
		for (int i = 0; i < LJ_Puzzle_Level_Max; i++) 
		{
			int lj_level_star = PlayerPrefs.GetInt (lj_FB_UID + "PuzzleLevel_" + i.ToString () + "Star" + lj_role_name);

			if (lj_level_star > 0) 
			{
				lj_all += lj_level_star;
			}
		}

		return lj_all;
	}

	/// <summary>
	/// LJ_s the get_ level_ position_ FU.
	/// 取得關卡位置
	/// </summary>
	/// <returns>The get_ level_ position_ FU.</returns>
	public Vector3 LJ_Get_Level_Position_FUN(int lj_level_number)
	{
		// An index outside 0 to LJ_Level_Max - 1 throws IndexOutOfRangeException.
		return LJ_Level_Position[lj_level_number];
	}

	/// <summary>
	/// LJ_s the start_ game_ FU.
	/// 開始遊戲
	/// </summary>
	/// <param name="lj_need_close_Level_Sure_Page">If set to <c>true</c> lj_need_close_Level_Sure_Page.</param>
	public void LJ_Start_Game_FUN(bool lj_need_close_Level_Sure_Page)
	{
		//音樂
		if (lj_Music_All_CS != null) 
		{
			lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN (Sound_Enum.Button_Touch);
		}

		//關閉廣告
		if (LJ_Admob_Banner_CS != null) 
		{
			LJ_Admob_Banner_CS.LJ_Open_Close_AD_FUN (false);
		}

		//生命與技能任務-計算
		if (lj_need_close_Level_Sure_Page) 
		{
			// Skill use is counted only when starting from the level confirm page.
			LJ_SaveData_Store_CS.LJ_Check_Use_Skill_FUN();
		}

		if (Application.loadedLevelName == "Game") 
		{
			//關閉上一關的失敗編輯頁
			GameObject.Find ("MainScript").GetComponent<gameManager> ().LJ_Close_ChallengeFails_Page_FUN ();

			GameObject.Find ("MainScript").GetComponent<LJ_Scene_Control_Center> ().LJ_UI_Update_GamePlay_Life_FUN ();

			// For example, LJ_Save_Level 4 gives LJ_Now_Level 5.
			LJ_Now_Level = GameObject.Find ("MainScript").GetComponent<LJ_Scene_Control_Center> ().LJ_Save_Level + 1;
		} 
		else if(Application.loadedLevelName == "SelectLevel")
		{
			// Needs the Common_UI object found in Start.
			lj_Common_UI_CS.LJ_Life_Warn_Page_GO.SetActive(false);
		}

		//關閉關卡選擇頁
		if (lj_need_close_Level_Sure_Page)
		{
			lj_Common_UI_CS.LJ_Level_Sure_Page_GO.SetActive (false);
			lj_Common_UI_CS.LJ_UI_Puzzle_GO.SetActive (false);
		}

		//開啟讀取頁並載入遊戲
		if (lj_need_close_Level_Sure_Page) 
		{
			// Shown before the load call, so the loading page is up while the scene switches.
			lj_Common_UI_CS.LJ_Loading_Page_GO.SetActive (true);
			Application.LoadLevel ("Game");
		}
	}

	/// <summary>
	/// LJ_s the return_ level_ star_ count_ FU.
	/// 回傳關卡星數
	/// </summary>
	/// <returns>The return_ level_ star_ count_ FU.</returns>
	public int LJ_Return_Level_Star_Count_FUN()
	{
		string lj_role_name = LJ_SaveData_Store_CS.LJ_Check_Now_Use_Role_Name_FUN ();

		int lj_return = 0;

		// In the Game scene the key uses LJ_Now_Level, elsewhere LJ_Now_Level - 1. With
		// LJ_Now_Level 5 that reads Level_5 in Game and Level_4 elsewhere.
		if (Application.loadedLevelName == "Game") 
		{
			lj_return = PlayerPrefs.GetInt (lj_FB_UID + "Level_" + LJ_Now_Level.ToString() + "Star" + lj_role_name);
		} 
		else 
		{
			lj_return = PlayerPrefs.GetInt (lj_FB_UID + "Level_" + (LJ_Now_Level - 1).ToString() + "Star" + lj_role_name);
		}

		return lj_return;
	}

	/// <summary>
	/// LJ_s the return_ hide level_ star_ count_ FU.
	/// 回傳拼圖關卡星數
	/// </summary>
	/// <returns>The return_ hide level_ star_ count_ FU.</returns>
	public int LJ_Return_HideLevel_Star_Count_FUN()
	{
		string lj_role_name = LJ_SaveData_Store_CS.LJ_Check_Now_Use_Role_Name_FUN ();

		int lj_return = PlayerPrefs.GetInt (lj_FB_UID + "PuzzleLevel_" + LJ_Now_Puzzle.ToString() + "Star" + lj_role_name);

		return lj_return;
	}

	/// <summary>
	/// LJ_s the now_ puzzle_ add_ sub_ FU.
	/// 拼圖頁關卡切換
	/// </summary>
	/// <param name="is_add">If set to <c>true</c> is_add.</param>
	public void LJ_Now_Puzzle_Add_Sub_FUN(bool is_add)
	{
		// Wraps at both ends. With 3 puzzles, adding past 2 gives 0 and subtracting below 0 gives
		// 2.
		if (is_add) 
		{
			LJ_Now_Puzzle++;

			if (LJ_Now_Puzzle >= LJ_Puzzle_Level_Max) 
			{
				LJ_Now_Puzzle = 0;
			}
		} 
		else 
		{
			LJ_Now_Puzzle--;

			if (LJ_Now_Puzzle < 0) 
			{
				LJ_Now_Puzzle = LJ_Puzzle_Level_Max - 1;
			}
		}
	}

	/// <summary>
	/// LJ_s the check_ add_ puzzle_ FU.
	/// 檢查加入拼圖數量
	/// </summary>
	public void LJ_Check_Add_Puzzle_FUN()
	{
		string lj_role_name = LJ_SaveData_Store_CS.LJ_Check_Now_Use_Role_Name_FUN ();

		int lj_puzzle_num = 0;
		// Levels 1 to 20 map to puzzle 0, 21 to 40 to 1 and 41 to 60 to 2. Anything above 60 falls
		// back to 0.
		if (LJ_Now_Level <= 20) 
		{
			lj_puzzle_num = 0;
		}
		else if(LJ_Now_Level <= 40)
		{
			lj_puzzle_num = 1;
		}
		else if(LJ_Now_Level <= 60)
		{
			lj_puzzle_num = 2;
		}

		int lj_star_count = PlayerPrefs.GetInt (lj_FB_UID + "PuzzleLevel_" + lj_puzzle_num.ToString () + "Star" + lj_role_name);

		// A puzzle that has already reached 0 or more is left unchanged.
		if (lj_star_count >= 0) 
		{
			return;
		}
		else
		{
			LJ_Now_Puzzle = lj_puzzle_num;

			// Adds one piece per call and shows a one-piece reward.
			lj_star_count++;
			PlayerPrefs.SetInt (lj_FB_UID + "PuzzleLevel_" + lj_puzzle_num.ToString () + "Star" + lj_role_name, lj_star_count);
			lj_Common_UI_CS.LJ_Show_Reward_Page_FUN (Common_Page.Get_Puzzle, 1);

			// The value only rises and calls stop once it reaches 0, so the 30 money is paid once
			// per puzzle and role.
			if (lj_star_count == 0) 
			{
				LJ_SaveData_Player_CS.lj_Add_Game_Money_FUN (30);
			}

			lj_Common_UI_CS.LJ_Show_Puzzle_UI_FUN ();
		}
	}

	/// <summary>
	/// LJ_s the setting_ select level_ position_ FU.
	/// 設定選關位置
	/// </summary>
	void LJ_Setting_SelectLevel_Position_FUN()
	{
		// Sized by LJ_Level_Max. The 60 fixed writes below throw if it is smaller.
		LJ_Level_Position = new Vector3[LJ_Level_Max];
		LJ_Level_Position [0] = new Vector3(5f, -401f, -1.67f);
		LJ_Level_Position [1] = new Vector3(-152f, -491f, -1.67f);
		LJ_Level_Position [2] = new Vector3(-314f, -395f, -1.67f);
		LJ_Level_Position [3] = new Vector3(-260f, -209f, -1.67f);
		LJ_Level_Position [4] = new Vector3(-97f, -129f, -1.67f);
		LJ_Level_Position [5] = new Vector3(66f, -97f, -1.67f);
		LJ_Level_Position [6] = new Vector3(238f, -87f, -1.67f);
		LJ_Level_Position [7] = new Vector3(317f, 98f, -1.67f);
		LJ_Level_Position [8] = new Vector3(127f, 114f, -1.67f);
		LJ_Level_Position [9] = new Vector3(-76f, 81f, -1.67f);
		LJ_Level_Position [10] = new Vector3(-345f, 102f, -1.67f);
		LJ_Level_Position [11] = new Vector3(-347f, 308f, -1.67f);
		LJ_Level_Position [12] = new Vector3(-144f, 360f, -1.67f);
		LJ_Level_Position [13] = new Vector3(84f, 417f, -1.67f);
		LJ_Level_Position [14] = new Vector3(292f, 504f, -1.67f);
		LJ_Level_Position [15] = new Vector3(300f, 706f, -1.67f);
		LJ_Level_Position [16] = new Vector3(109f, 695f, -1.67f);
		LJ_Level_Position [17] = new Vector3(-147f, 714f, -1.67f);
		LJ_Level_Position [18] = new Vector3(-330f, 825f, -1.67f);
		LJ_Level_Position [19] = new Vector3(-131f, 994f, -1.67f);
		LJ_Level_Position [20] = new Vector3(195f, 1180f, -1.67f);
		LJ_Level_Position [21] = new Vector3(88f, 1344f, -1.67f);
		LJ_Level_Position [22] = new Vector3(-56f, 1429f, -1.67f);
		LJ_Level_Position [23] = new Vector3(-230f, 1532f, -1.67f);
		LJ_Level_Position [24] = new Vector3(-376f, 1751f, -1.67f);
		LJ_Level_Position [25] = new Vector3(-172f, 1794f, -1.67f);
		LJ_Level_Position [26] = new Vector3(22f, 1889f, -1.67f);
		LJ_Level_Position [27] = new Vector3(189f, 1951f, -1.67f);
		LJ_Level_Position [28] = new Vector3(314f, 2101f, -1.67f);
		LJ_Level_Position [29] = new Vector3(163f, 2158f, -1.67f);
		LJ_Level_Position [30] = new Vector3(-37f, 2134f, -1.67f);
		LJ_Level_Position [31] = new Vector3(-221f, 2219f, -1.67f);
		LJ_Level_Position [32] = new Vector3(-421f, 2268f, -1.67f);
		LJ_Level_Position [33] = new Vector3(-478f, 2472f, -1.67f);
		LJ_Level_Position [34] = new Vector3(-318f, 2555f, -1.67f);
		LJ_Level_Position [35] = new Vector3(-118f, 2658f, -1.67f);
		LJ_Level_Position [36] = new Vector3(31f, 2606f, -1.67f);
		LJ_Level_Position [37] = new Vector3(159f, 2721f, -1.67f);
		LJ_Level_Position [38] = new Vector3(-9f, 2827f, -1.67f);
		LJ_Level_Position [39] = new Vector3(53f, 3017f, -1.67f);
		LJ_Level_Position [40] = new Vector3(-65f, 3130f, -1.67f);
		LJ_Level_Position [41] = new Vector3(-200f, 3218f, -1.67f);
		LJ_Level_Position [42] = new Vector3(-309.6f, 3364.2f, -1.67f);
		LJ_Level_Position [43] = new Vector3(-289.5f, 3566.1f, -1.67f);
		LJ_Level_Position [44] = new Vector3(-136.9f, 3673.9f, -1.67f);
		LJ_Level_Position [45] = new Vector3(8.4f, 3800.9f, -1.67f);
		LJ_Level_Position [46] = new Vector3(150.9f, 3903.2f, -1.67f);
		LJ_Level_Position [47] = new Vector3(294.3f, 4003.7f, -1.67f);
		LJ_Level_Position [48] = new Vector3(475f, 4062f, -1.67f);
		LJ_Level_Position [49] = new Vector3(414f, 4249f, -1.67f);
		LJ_Level_Position [50] = new Vector3(242f, 4255f, -1.67f);
		LJ_Level_Position [51] = new Vector3(65f, 4283f, -1.67f);
		LJ_Level_Position [52] = new Vector3(-108f, 4382f, -1.67f);
		LJ_Level_Position [53] = new Vector3(-269f, 4472f, -1.67f);
		LJ_Level_Position [54] = new Vector3(-457f, 4497f, -1.67f);
		LJ_Level_Position [55] = new Vector3(-355f, 4685f, -1.67f);
		LJ_Level_Position [56] = new Vector3(-199f, 4759f, -1.67f);
		LJ_Level_Position [57] = new Vector3(-36f, 4798f, -1.67f);
		LJ_Level_Position [58] = new Vector3(34f, 4992f, -1.67f);
		LJ_Level_Position [59] = new Vector3(176f, 5110f, -1.67f);

	}

	/// <summary>
	/// LJ_s the check_ now_ puzzle_ get_ FU.
	/// 檢查目前拼圖是否已取得
	/// </summary>
	/// <returns><c>true</c>, if the current puzzle has been obtained, <c>false</c> otherwise.</returns>
	public bool LJ_Check_Now_Puzzle_Get_FUN()
	{
		int lj_star_count = LJ_Return_HideLevel_Star_Count_FUN();

		// A missing key reads as 0, so an unset puzzle also counts as obtained.
		if (lj_star_count >= 0) return true;

		return false;
	}
}
