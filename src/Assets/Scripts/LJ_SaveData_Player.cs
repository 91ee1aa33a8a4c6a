/*
 * Keeps one account's player state in PlayerPrefs under keys that begin with the account UID, and
 * regenerates lives over time. The state covers lives, money, the daily-reward step and the
 * friend-invite reward. LJ_Set_Load_Account_FUN must run first: it sets the UID, loads or creates
 * each key, then credits the lives earned since the last saved timestamp and re-stamps the time.
 * Until it runs, Update does nothing. Pause and quit save the timestamp again, so time spent away
 * is counted on return. A friend list with the player at index 0 is sorted by score for the
 * ranking.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LJ_SaveData_Player : MonoBehaviour
{	
	LJ_Music_All lj_Music_All_CS;
	LJ_Common_UI lj_Common_UI_CS;
	
	public bool	LJ_Test_Mode;

	LJ_SelectLevel_Information lj_SelectLevel_Information_CS;
	
	public Texture LJ_FB_Picture;
	public string LJ_FB_UID = string.Empty;
	public string LJ_FB_Name = string.Empty;
	public int LJ_FB_Score = 0;
	
	/// <summary>
	/// Null until LJ_Create_Self_UserData_FUN runs; after that, index 0 is the player's own entry
	/// and the other entries are ranked friends.
	/// </summary>
	public List<Facebook_Data> LJ_All_UserData;
	
	// Save 
	public LJ_SaveData_Game LJ_SaveData_Game_CS;
	public LJ_SaveData_Store LJ_SaveData_Store_CS;
	public LJ_FB LJ_FB_CS;
	
	// Life_Data 
	public int LJ_Life;
	/// <summary>
	/// Set to 5 in Start and zero before then; every clamp and refill in this class uses it as the
	/// life cap.
	/// </summary>
	int lj_Player_MaxLife;
	
	// Time_Data
	public int LJ_LifeTime_Year;
	public int LJ_LifeTime_Month;
	public int LJ_LifeTime_Day;
	public int LJ_LifeTime_Hour;
	public int LJ_LifeTime_Minute;
	public int LJ_LifeTime_Second;
	/// <summary>
	/// Seconds gathered toward the next life, normally 0 up to lj_LifeTime_AddLifeSecondTimeMin; it
	/// is saved as a floored int, so fractions of a second are lost on each save.
	/// </summary>
	float LJ_LifeTime_NextAddTime;

	// Money_Data
	public int LJ_Money;

	// Every_Day_Item
	public int LJ_EveryDay_Item_Count = 1; // GET = 101
	
	/// <summary>
	/// Seconds needed per regenerated life, set in Start to 1800 (30 minutes).
	/// </summary>
	int lj_LifeTime_AddLifeSecondTimeMin; // Add Life Time Count
	
	// Friend_Invite_Item
	public int LJ_Friend_Invite_Item_Count;

	public bool LJ_PlayerSkill_DestroyBlackBrick;
	public bool LJ_PlayerSkill_AttackRangeBig;
	public bool LJ_PlayerSkill_AddBallPower;

	/// <summary>
	/// Gates Update, so no life timer or UI refresh runs before an account UID has been loaded.
	/// </summary>
	bool lj_Account_Setting_Ready; // Check FaceBook Already Set UID
	/// <summary>
	/// Mirrors the last OnApplicationPause state; while true, Update stops adding frame time toward
	/// the next life.
	/// </summary>
	public bool LJ_ApplicationPause_BOO; // Check Application Pause

	void Awake()
	{
	
	}
	
	/// <summary>
	/// Both lookups go by object name, and either reference can stay null; later calls check only
	/// lj_Music_All_CS for null before using it.
	/// </summary>
	void Start()
	{
		if(GameObject.Find("LJ_Music_All")){
			lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
		}
		if(GameObject.Find("Common_UI")){
			lj_Common_UI_CS = GameObject.Find("Common_UI").GetComponent<LJ_Common_UI>();
		}

		lj_Player_MaxLife = 5;
		lj_LifeTime_AddLifeSecondTimeMin = 30 * 60; // One Life Minute
	}
	
	// Facebook UID SET For Every Data Load
	public void LJ_Set_Load_Account_FUN(string lj_uid){
		
		string lj_role_name = LJ_SaveData_Store_CS.LJ_Check_Now_Use_Role_Name_FUN();
		
		// Set before the loads so that Update starts ticking on the next frame with this account's
		// values.
		lj_Account_Setting_Ready = true;
		
		// FaceBook
		LJ_FB_UID = lj_uid;
		
		// Life
		if(!PlayerPrefs.HasKey(LJ_FB_UID + "Player_Life")){ // Default State Or New Player Create
			// Each key follows the same pattern: if it is absent, write the default and use it;
			// otherwise read it. A new UID therefore starts with 5 lives, 0 money, daily step 1
			// and invite state 0.
			PlayerPrefs.SetInt(LJ_FB_UID + "Player_Life", lj_Player_MaxLife);
			LJ_Life = lj_Player_MaxLife;
		}else{
			LJ_Life = PlayerPrefs.GetInt(LJ_FB_UID + "Player_Life");
		}		
		
		// Money
		if(!PlayerPrefs.HasKey(LJ_FB_UID + "Player_Money")){ // Default State Or New Player Create
			PlayerPrefs.SetInt(LJ_FB_UID + "Player_Money", 0);
			LJ_Money = 0;
		}else{
			LJ_Money = PlayerPrefs.GetInt(LJ_FB_UID + "Player_Money");
		}	
		
		// Life Next Add Time Data
		if(!PlayerPrefs.HasKey(LJ_FB_UID + "LifeTime_NextAddTime")){ // Default State Or New Player Create
			PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_NextAddTime", 0);
			LJ_LifeTime_NextAddTime = 0;
		}else{
			LJ_LifeTime_NextAddTime = PlayerPrefs.GetInt(LJ_FB_UID + "LifeTime_NextAddTime");
		}
		
		// All Every Day Item
		if(!PlayerPrefs.HasKey(LJ_FB_UID + "Every_Day")){ // Default State Or New Player Create
			PlayerPrefs.SetInt(LJ_FB_UID + "Every_Day", 1);
			LJ_EveryDay_Item_Count = 1;
		}else{
			LJ_EveryDay_Item_Count = PlayerPrefs.GetInt(LJ_FB_UID + "Every_Day");
		}	
		
		// Friend_Invite
		if(!PlayerPrefs.HasKey(LJ_FB_UID + "Friend_Invite")){ // Default State Or New Player Create
			PlayerPrefs.SetInt(LJ_FB_UID + "Friend_Invite", 0);
			LJ_Friend_Invite_Item_Count = 0;
		}else{
			LJ_Friend_Invite_Item_Count = PlayerPrefs.GetInt(LJ_FB_UID + "Friend_Invite");
		}
		
		// The order matters: load the old stamp, credit the lives earned since then, then store
		// "now" as the new stamp so the same span is not credited twice.
		LJ_Load_Save_Data_Time_FUN(); // Load Time Save Data
		LJ_TimeCalculateToLife_FUN(); // Check Life Time Recovery
		LJ_Save_Time_To_Data_FUN(); // Re New Time Save Data
		
		// Game data and store skills are then loaded for the same UID, after the player's own
		// keys.
		LJ_SaveData_Game_CS.LJ_Setting_PlayerPrefs_Game_Data_FUN(lj_uid);
		LJ_SaveData_Store_CS.LJ_Set_Load_PlayerSkill_FUN(lj_uid);
	}

	// Every Time Check Life  And Add Life Count
	void Update()
	{
		if(lj_Account_Setting_Ready){
			
			// Life Time Recovery
			if(!LJ_ApplicationPause_BOO && LJ_Life < lj_Player_MaxLife){
				// Frame time counts only while the app is not paused and the player is below the
				// cap; at the cap the timer stays where it is.
				LJ_LifeTime_NextAddTime += Time.deltaTime;
				
				// When 1800 seconds are reached, the timer restarts from 0 with the overshoot
				// dropped, and one life is added.
				if(LJ_LifeTime_NextAddTime >= lj_LifeTime_AddLifeSecondTimeMin){
					LJ_LifeTime_NextAddTime = 0f;
					
					if(LJ_Life >= lj_Player_MaxLife ) {
						LJ_Life = lj_Player_MaxLife;
					}
					
					LJ_Add_Life_FUN(1);
				}
			}
			
			// Check Scene Name For Update UI
			if(Application.loadedLevelName == "SelectLevel"){
					
				// Next Life Time
				GameObject.Find("Life_Time").GetComponent<TextMesh>().text = lj_LifeTime_Word_FUN ();
				
				// Life Number
				GameObject.Find("Life_Number").GetComponent<TextMesh>().text = LJ_Life.ToString();
				
				// Shows the player's own entry (index 0) in the first frame slot; the photo is
				// applied only once a texture has been attached to that entry.
				if(LJ_All_UserData != null) {
					GameObject.Find("FB_Frame_Name_1").GetComponent<TextMesh>().text = LJ_All_UserData[0].name;
					if(LJ_All_UserData[0].picture != null) {
						MeshRenderer lj_Photo_Mesh = GameObject.Find("FB_Frame_Photo_1").GetComponent<MeshRenderer>();
						lj_Photo_Mesh.material.mainTexture = LJ_All_UserData[0].picture;
						lj_Photo_Mesh.material.color = Color.white;
					}
				}

			}
		}
	}
	
	
	// Add Life
	public void LJ_Add_Life_FUN(int lj_add_life_count){
		// Clamps at the cap and saves at once, e.g. 3 lives + 4 gives 7, stored as 5.
		LJ_Life += lj_add_life_count;
		
		if(LJ_Life > lj_Player_MaxLife){
			LJ_Life = lj_Player_MaxLife;
		}
		
		PlayerPrefs.SetInt(LJ_FB_UID + "Player_Life", LJ_Life);
	}
	
	// Sub Life
	public void LJ_Sub_Life_FUN(){
		// Never goes below 0, and the new value is saved immediately.
		LJ_Life --;
		
		if(LJ_Life < 0){
			LJ_Life = 0;
		}
		
		// When a life is lost from full (5 to 4), the timer restarts at 0, so the first
		// regenerated life takes a full 1800 seconds.
		if(LJ_Life == lj_Player_MaxLife - 1){
			LJ_LifeTime_NextAddTime = 0;
		}
		
		PlayerPrefs.SetInt(LJ_FB_UID + "Player_Life", LJ_Life);
	}
	
	// Update UI
	public void LJ_Update_Game_Setting_FUN(){
		// Needs an object named NowLife_Number_Text in the loaded scene.
		GameObject.Find("NowLife_Number_Text").GetComponent<TextMesh>().text = LJ_Life.ToString();
	}

	// Check Life And LifeTime Time
	
	public void LJ_TimeCalculateToLife_FUN(){
		
		// The daily step moves forward only once it has been claimed (above 100) and today's date
		// is later than the saved date; an unclaimed step 1 to 7 waits.
		if(LJ_EveryDay_Item_Count > 100){  // Check Already Get Item Or Not
			// Since && binds tighter than ||, each clause is one full comparison: a later year, or
			// the same year with a later month, or the same year and month with a later day.
			if(System.DateTime.Now.Year > LJ_LifeTime_Year || System.DateTime.Now.Year == LJ_LifeTime_Year && System.DateTime.Now.Month > LJ_LifeTime_Month || System.DateTime.Now.Year == LJ_LifeTime_Year && System.DateTime.Now.Month == LJ_LifeTime_Month && System.DateTime.Now.Day > LJ_LifeTime_Day){
				// Update Play Order
				if(LJ_EveryDay_Item_Count == 101){ // Set Not Get
					// Claimed step n (100+n) becomes unclaimed step n+1, and 107 wraps back to 1,
					// giving a seven-step cycle.
					LJ_EveryDay_Item_Count = 2;
				}else if(LJ_EveryDay_Item_Count == 102){
					LJ_EveryDay_Item_Count = 3;
				}else if(LJ_EveryDay_Item_Count == 103){
					LJ_EveryDay_Item_Count = 4;
				}else if(LJ_EveryDay_Item_Count == 104){
					LJ_EveryDay_Item_Count = 5;
				}else if(LJ_EveryDay_Item_Count == 105){
					LJ_EveryDay_Item_Count = 6;
				}else if(LJ_EveryDay_Item_Count == 106){
					LJ_EveryDay_Item_Count = 7;
				}else if(LJ_EveryDay_Item_Count == 107){
					LJ_EveryDay_Item_Count = 1;
				}	
				PlayerPrefs.SetInt(LJ_FB_UID + "Every_Day", LJ_EveryDay_Item_Count);
				LJ_Update_UI_EveryDay_Item_FUN();
			}	
		}
		
		
		// Rebuilds the saved stamp and measures the whole seconds that have passed since then.
		DateTime lj_tmp_life_time = new DateTime(LJ_LifeTime_Year, LJ_LifeTime_Month, LJ_LifeTime_Day, LJ_LifeTime_Hour, LJ_LifeTime_Minute, LJ_LifeTime_Second);
		DateTime lj_tmp_now_time = DateTime.Now;
		
		TimeSpan result = lj_tmp_now_time.Subtract(lj_tmp_life_time);
		
		float lj_tmp_second = (float)result.TotalSeconds;

		// Infinite seconds are mapped to the float limits before the int-range checks below.
		if(float.IsPositiveInfinity(lj_tmp_second)) {
			lj_tmp_second = float.MaxValue;
		} else if(float.IsNegativeInfinity(lj_tmp_second)){
			lj_tmp_second = float.MinValue;
		}		
		
		int lj_tmp_add_time = 0;
		
		// Clamping to the int range keeps Convert.ToInt32 from overflowing; Floor turns 1799.9
		// into 1799.
		if(lj_tmp_second > (float)int.MaxValue){
			Debug.LogError("MAX");
			lj_tmp_add_time = int.MaxValue;
		}else if(lj_tmp_second < (float)int.MinValue){
			Debug.LogError("MIN");
			lj_tmp_add_time = int.MinValue;
		}else{
			lj_tmp_add_time = System.Convert.ToInt32(Mathf.Floor(lj_tmp_second));
		}		
		
		
		// LJ_LifeTime_NextAddTime
		
		int lj_tmp_left_time = 0; // Next Add Life Lef Time
		
		// A negative span means the clock now reads earlier than the saved stamp; lives and the
		// timer are left unchanged.
		if(lj_tmp_add_time < 0){ // If System Time Change 
			Debug.LogError("Cheat");
			return ; 
		}else if(lj_tmp_add_time >= lj_LifeTime_AddLifeSecondTimeMin * lj_Player_MaxLife){ // Calculated = 5 Life Time
			LJ_Add_Life_FUN(lj_Player_MaxLife);
			LJ_LifeTime_NextAddTime = 0;
			return ;
		}else if(lj_tmp_add_time >= lj_LifeTime_AddLifeSecondTimeMin * 4){ // Calculated = 4 Life Time
			LJ_Add_Life_FUN(4);
			
			if(LJ_Life >= lj_Player_MaxLife){
				LJ_Life = lj_Player_MaxLife;
				LJ_LifeTime_NextAddTime = 0;
			}else{
				// The leftover is used only if the player is still below the cap after the lives
				// are added; at the cap the timer is cleared instead.
				lj_tmp_left_time = lj_tmp_add_time - (lj_LifeTime_AddLifeSecondTimeMin * 4);
			}
		}else if(lj_tmp_add_time >= lj_LifeTime_AddLifeSecondTimeMin * 3){ // Calculated = 3 Life Time
			LJ_Add_Life_FUN(3);

			if(LJ_Life >= lj_Player_MaxLife){
				LJ_Life = lj_Player_MaxLife;
				LJ_LifeTime_NextAddTime = 0;
			}else{
				lj_tmp_left_time = lj_tmp_add_time - (lj_LifeTime_AddLifeSecondTimeMin * 3);
			}
		}else if(lj_tmp_add_time >= lj_LifeTime_AddLifeSecondTimeMin * 2){ // Calculated = 2 Life Time
			LJ_Add_Life_FUN(2);

			if(LJ_Life >= lj_Player_MaxLife){
				LJ_Life = lj_Player_MaxLife;
				LJ_LifeTime_NextAddTime = 0;
			}else{
				lj_tmp_left_time = lj_tmp_add_time - (lj_LifeTime_AddLifeSecondTimeMin * 2);
			}
		}else if(lj_tmp_add_time >= lj_LifeTime_AddLifeSecondTimeMin){ // Calculated = 1 Life Time
			LJ_Add_Life_FUN(1);

			if(LJ_Life >= lj_Player_MaxLife){
				LJ_Life = lj_Player_MaxLife;
				LJ_LifeTime_NextAddTime = 0;
			}else{
				lj_tmp_left_time = lj_tmp_add_time - lj_LifeTime_AddLifeSecondTimeMin;
			}
		}else{ // Calculated = 0 Life Time
			lj_tmp_left_time = lj_tmp_add_time;
		}
		
		// The leftover seconds are merged with the saved partial progress; at most one extra life
		// can come from this sum.
		if(LJ_Life < lj_Player_MaxLife){
			lj_tmp_left_time += System.Convert.ToInt32(Mathf.Floor(LJ_LifeTime_NextAddTime));
			if(lj_tmp_left_time >= lj_LifeTime_AddLifeSecondTimeMin){
				LJ_Add_Life_FUN(1);
				
				if(LJ_Life >= lj_Player_MaxLife){
					LJ_Life = lj_Player_MaxLife;
					LJ_LifeTime_NextAddTime = 0;
				}else{
					// Keeps the part of the sum beyond one life as progress toward the next life.
					LJ_LifeTime_NextAddTime =  lj_tmp_left_time - lj_LifeTime_AddLifeSecondTimeMin;
				}
			}else{
				// Less than a full life, so the whole sum becomes the new progress.
				LJ_LifeTime_NextAddTime = lj_tmp_left_time;
			}
		} 
	}
	
	// Update UI Every Day Item
	
	public void LJ_Update_UI_EveryDay_Item_FUN(){
		// Acts only in SelectLevel. Unclaimed step k shows k-1 masks and claimed step 100+k shows
		// k masks, e.g. 3 shows two and 103 shows three; step 107 needs at least seven mask
		// objects.
		if(Application.loadedLevelName == "SelectLevel"){
			LJ_SelectLevel_Information lj_tmp_GetEveryDayControl_CS = GameObject.Find ("MainScript").GetComponent<LJ_SelectLevel_Information>();
			foreach(GameObject lj_tmp_mask_go in lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS){ // Reset
				lj_tmp_mask_go.SetActive(false);
			}
			
			if(LJ_EveryDay_Item_Count == 2 || LJ_EveryDay_Item_Count == 101){
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[0].SetActive(true);
			}else if(LJ_EveryDay_Item_Count == 3 || LJ_EveryDay_Item_Count == 102){
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[0].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[1].SetActive(true);
			}else if(LJ_EveryDay_Item_Count == 4 || LJ_EveryDay_Item_Count == 103){
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[0].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[1].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[2].SetActive(true);
			}else if(LJ_EveryDay_Item_Count == 5 || LJ_EveryDay_Item_Count == 104){
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[0].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[1].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[2].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[3].SetActive(true);
			}else if(LJ_EveryDay_Item_Count == 6 || LJ_EveryDay_Item_Count == 105){
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[0].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[1].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[2].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[3].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[4].SetActive(true);
			}else if(LJ_EveryDay_Item_Count == 7 || LJ_EveryDay_Item_Count == 106){
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[0].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[1].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[2].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[3].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[4].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[5].SetActive(true);
			}else if(LJ_EveryDay_Item_Count == 107){
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[0].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[1].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[2].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[3].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[4].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[5].SetActive(true);
				lj_tmp_GetEveryDayControl_CS.LJ_Every_Day_Item_Mask_GOS[6].SetActive(true);
			}		
		}			
	}
	
	// Get Every Day Item
	
	public void LJ_Get_EveryDay_Item_FUN(){
		// Use Sound

		if(lj_Music_All_CS != null){
			lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		}
		
		// A step already claimed shows a tip and returns without saving anything.
		if(LJ_EveryDay_Item_Count > 100){ // Already Get This Item
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Already_Get_EveryDay_Item);
			return ;
		}
		
		// Each step gives its own item, and step 7 gives three skill items. Adding 100 marks the
		// step as claimed until TimeCalculate moves it on a later date; any other value up to 100
		// gives nothing and is saved unchanged.
		if(LJ_EveryDay_Item_Count == 1){
			LJ_SaveData_Store_CS.LJ_Get_Item_FUN(BuyItem_Type.ExtraBall, 1);
			LJ_EveryDay_Item_Count = 101;
		}else if(LJ_EveryDay_Item_Count == 2){
			LJ_SaveData_Store_CS.LJ_Get_Item_FUN(BuyItem_Type.PlayerSkill_AddBallPower, 1);
			LJ_EveryDay_Item_Count = 102;
		}else if(LJ_EveryDay_Item_Count == 3){
			LJ_SaveData_Store_CS.LJ_Get_Item_FUN(BuyItem_Type.ExtraBall, 1);
			LJ_EveryDay_Item_Count = 103;
		}else if(LJ_EveryDay_Item_Count == 4){
			LJ_SaveData_Store_CS.LJ_Get_Item_FUN(BuyItem_Type.PlayerSkill_DestroyBlackBrick, 1);
			LJ_EveryDay_Item_Count = 104;
		}else if(LJ_EveryDay_Item_Count == 5){
			LJ_SaveData_Store_CS.LJ_Get_Item_FUN(BuyItem_Type.ExtraBall, 1);
			LJ_EveryDay_Item_Count = 105;
		}else if(LJ_EveryDay_Item_Count == 6){
			LJ_SaveData_Store_CS.LJ_Get_Item_FUN(BuyItem_Type.PlayerSkill_AttackRangeBig, 1);
			LJ_EveryDay_Item_Count = 106;
		}else if(LJ_EveryDay_Item_Count == 7){
			LJ_SaveData_Store_CS.LJ_Get_Item_FUN(BuyItem_Type.PlayerSkill_AddBallPower, 1);
			LJ_SaveData_Store_CS.LJ_Get_Item_FUN(BuyItem_Type.PlayerSkill_DestroyBlackBrick, 1);
			LJ_SaveData_Store_CS.LJ_Get_Item_FUN(BuyItem_Type.PlayerSkill_AttackRangeBig, 1);
			LJ_EveryDay_Item_Count = 107;
		}	
		
		// Saves the new step and refreshes the masks at once.
		PlayerPrefs.SetInt(LJ_FB_UID + "Every_Day", LJ_EveryDay_Item_Count);
		LJ_Update_UI_EveryDay_Item_FUN();
	}
	
	// Get Invite Friend Add Funcion Item
	public void LJ_Get_Friend_Invite_Item_FUN(){
		if(lj_Music_All_CS != null){
			lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		}
		
		// Only state 1 pays out: 10 of each of four items, then state 101 in both the field and
		// PlayerPrefs. State 0 or 101 opens a tip instead.
		if(LJ_Friend_Invite_Item_Count == 1) {
			LJ_Friend_Invite_Item_Count = 101;
			LJ_SaveData_Store_CS.LJ_Get_Item_FUN(BuyItem_Type.ExtraBall, 10);
			LJ_SaveData_Store_CS.LJ_Get_Item_FUN(BuyItem_Type.PlayerSkill_AddBallPower, 10);
			LJ_SaveData_Store_CS.LJ_Get_Item_FUN(BuyItem_Type.PlayerSkill_DestroyBlackBrick, 10);
			LJ_SaveData_Store_CS.LJ_Get_Item_FUN(BuyItem_Type.PlayerSkill_AttackRangeBig, 10);
			PlayerPrefs.SetInt(LJ_FB_UID + "Friend_Invite", 101);
			
			// Update UI
			if(Application.loadedLevelName == "SelectLevel"){
				GameObject.Find("MainScript").GetComponent<LJ_Ranking_Control>().LJ_Show_Self_Data_FUN();
			}
		}else{
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.NoSatisfy_Or_AlreadyGet);
		}
	}
	
	// Save To PlayerPrefe If Not In SelectLevel , Score Never Correct
	public void LJ_Save_Friend_Invite_Item_FUN(){
		// Writes PlayerPrefs only; the in-memory count takes this value the next time
		// LJ_Set_Load_Account_FUN loads the UID.
		PlayerPrefs.SetInt(LJ_FB_UID + "Friend_Invite", 1);
	}
	
	/// <summary>
	/// Does nothing until a year key exists for this UID, which LJ_Load_Save_Data_Time_FUN creates
	/// on the first load.
	/// </summary>
	public void LJ_Save_Time_To_Data_FUN() {
		if(!PlayerPrefs.HasKey(LJ_FB_UID + "LifeTime_Year")){ // Default State Or New Player Create
			Debug.LogError("Error !!!  No Save Data" );
			return;
		}
		
		int lj_now_year = System.DateTime.Now.Year;
		PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_Year", lj_now_year);
		int lj_now_month = System.DateTime.Now.Month;
		PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_Month", lj_now_month);
		int lj_now_day = System.DateTime.Now.Day;
		PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_Day", lj_now_day);
		int lj_now_hour = System.DateTime.Now.Hour;
		PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_Hour", lj_now_hour);
		int lj_now_minute = System.DateTime.Now.Minute;
		PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_Minute", lj_now_minute);
		int lj_now_second = System.DateTime.Now.Second;
		PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_Second", lj_now_second);
		
		// The fraction of the timer is floored away, e.g. 1234.8 is stored as 1234.
		PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_NextAddTime", System.Convert.ToInt32(Mathf.Floor(LJ_LifeTime_NextAddTime)));
	}

	/// <summary>
	/// Logs out of Facebook if that component is set, then stores the stamp so the offline span can
	/// be credited on the next load.
	/// </summary>
	void OnApplicationQuit() {		
		// Call Unity3D Logout In Application
		if(LJ_FB_CS != null){
			LJ_FB_CS.LJ_CallFBLogout();
		}
		// Save Time Life
		LJ_Save_Time_To_Data_FUN();
	}
	
	/// <summary>
	/// On pause, the stamp is saved and reloaded, so the span is near zero; this mainly updates the
	/// daily step and floors the timer before saving again. On resume, only after a pause was
	/// recorded, the time away is credited. The flag is set last, so Update's timer stops or
	/// restarts from the next frame.
	/// </summary>
	void OnApplicationPause (bool pauseStatus) {
		if (pauseStatus){
			LJ_Save_Time_To_Data_FUN();
			LJ_Load_Save_Data_Time_FUN();
			LJ_TimeCalculateToLife_FUN();
			LJ_Save_Time_To_Data_FUN();		
		}else if(LJ_ApplicationPause_BOO) {
			LJ_Load_Save_Data_Time_FUN();
			LJ_TimeCalculateToLife_FUN();
			LJ_Save_Time_To_Data_FUN();	
		}
		LJ_ApplicationPause_BOO = pauseStatus;
	}
	
	// Load Time Save Data If Not Exit Create
	void LJ_Load_Save_Data_Time_FUN() {
		
		// Each missing part of the stamp defaults to the current time, so on the first call for a
		// UID the measured span is about zero.
		if(!PlayerPrefs.HasKey(LJ_FB_UID + "LifeTime_Year")){ // Default State Or New Player Create
			int lj_now_year = System.DateTime.Now.Year;
			PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_Year", lj_now_year);
			LJ_LifeTime_Year = lj_now_year;
		}else{
			LJ_LifeTime_Year = PlayerPrefs.GetInt(LJ_FB_UID + "LifeTime_Year");
		}
		
		if(!PlayerPrefs.HasKey(LJ_FB_UID + "LifeTime_Month")){ // Default State Or New Player Create
			int lj_now_month = System.DateTime.Now.Month;
			PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_Month", lj_now_month);
			LJ_LifeTime_Month = lj_now_month;
		}else{
			LJ_LifeTime_Month = PlayerPrefs.GetInt(LJ_FB_UID + "LifeTime_Month");
		}
		
		if(!PlayerPrefs.HasKey(LJ_FB_UID + "LifeTime_Day")){ // Default State Or New Player Create
			int lj_now_day = System.DateTime.Now.Day;
			PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_Day", lj_now_day);
			LJ_LifeTime_Day = lj_now_day;
		}else{
			LJ_LifeTime_Day = PlayerPrefs.GetInt(LJ_FB_UID + "LifeTime_Day");
		}
		
		if(!PlayerPrefs.HasKey(LJ_FB_UID + "LifeTime_Hour")){ // Default State Or New Player Create
			int lj_now_hour = System.DateTime.Now.Hour;	
			PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_Hour", lj_now_hour);
			LJ_LifeTime_Hour = lj_now_hour;
		}else{
			LJ_LifeTime_Hour = PlayerPrefs.GetInt(LJ_FB_UID + "LifeTime_Hour");
		}
		
		if(!PlayerPrefs.HasKey(LJ_FB_UID + "LifeTime_Minute")){ // Default State Or New Player Create
			int lj_now_minute = System.DateTime.Now.Minute;	
			PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_Minute", lj_now_minute);
			LJ_LifeTime_Minute = lj_now_minute;
		}else{
			LJ_LifeTime_Minute = PlayerPrefs.GetInt(LJ_FB_UID + "LifeTime_Minute");
		}	

		if(!PlayerPrefs.HasKey(LJ_FB_UID + "LifeTime_Second")){ // Default State Or New Player Create
			int lj_now_second = System.DateTime.Now.Second;	
			PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_Second", lj_now_second);
			LJ_LifeTime_Second = lj_now_second;
		}else{
			LJ_LifeTime_Second = PlayerPrefs.GetInt(LJ_FB_UID + "LifeTime_Second");
		}
	
		// LifeTime_NextAddTime
		if(!PlayerPrefs.HasKey(LJ_FB_UID + "LifeTime_NextAddTime")){ // Default State Or New Player Create
			PlayerPrefs.SetInt(LJ_FB_UID + "LifeTime_NextAddTime", 0);
			LJ_LifeTime_NextAddTime = 0;
		}else{
			LJ_LifeTime_NextAddTime = PlayerPrefs.GetInt(LJ_FB_UID + "LifeTime_NextAddTime");
		}
	}
	
	// UI Life Time Word
	public string lj_LifeTime_Word_FUN(){
		// Example: a timer of 1500 leaves 300 seconds, shown as "5:0"; the parts are not
		// zero-padded. A player at the cap always sees "0:0".
		TimeSpan lj_left_time = TimeSpan.FromSeconds(lj_LifeTime_AddLifeSecondTimeMin - LJ_LifeTime_NextAddTime);
		
		if(LJ_Life >= lj_Player_MaxLife){
			return "0:0";
		}else{
			return lj_left_time.Minutes.ToString() + ":" + lj_left_time.Seconds.ToString();
		}
	}	
	
	/// <summary>
	/// Clears the three selected skills and hides their markers; this needs the Common_UI reference
	/// found in Start.
	/// </summary>
	public void LJ_Reset_All_PlayerSkill_FUN(){
		LJ_PlayerSkill_DestroyBlackBrick = false;
		LJ_PlayerSkill_AttackRangeBig = false;
		LJ_PlayerSkill_AddBallPower = false;
		lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_DestroyBlackBrick_Go.renderer.enabled = false;
		lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_AttackRangeBig_Go.renderer.enabled = false;
		lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_AddBallPower_Go.renderer.enabled = false;
	}
	
	// Bean FUN
	
    public void LJ_Create_Self_UserData_FUN(string lj_id, string lj_name){
		// Replaces any earlier list, so the player becomes the only entry, at index 0.
		LJ_All_UserData = new List<Facebook_Data>();
		
		Facebook_Data lj_tmp = new Facebook_Data(); 
		lj_tmp.id = lj_id;
		lj_tmp.name = lj_name;
		
		LJ_All_UserData.Add(lj_tmp);
	}
	
	/// <summary>
	/// Attaches the texture to the first entry whose id matches, and does nothing if the list has
	/// not been created.
	/// </summary>
	public void LJ_Set_Photo_To_UserData(string lj_id, Texture lj_texture){
		
		if(LJ_All_UserData == null){
			return ;
		}
		
		foreach(Facebook_Data lj_my_user_data in LJ_All_UserData){
			if(lj_id == lj_my_user_data.id){
				lj_my_user_data.picture = lj_texture;
				return ;
			}
		}
	}
	
    public void LJ_Set_Score_To_Self_UserData(int lj_score){
		// Needs the list to exist with the player's entry at index 0.
		LJ_All_UserData[0].score = lj_score;
	}	
	
    /// <summary>
    /// Unlike the photo setter, this sets the score on every entry with a matching id.
    /// </summary>
    public void LJ_Set_FB_Score_UserData(string lj_id, int lj_score){
		if(LJ_All_UserData == null){
			return ;
		}
		foreach(Facebook_Data lj_my_user_data in LJ_All_UserData){
			if(lj_id == lj_my_user_data.id){
				lj_my_user_data.score = lj_score;
			}
		}
	}

    /// <summary>
    /// Sorts entries by score, highest first (s2 is compared with s1). It then rebuilds the list as
    /// the player at index 0 followed by at most 100 ranked entries, so the list holds at most 101
    /// entries.
    /// </summary>
    public void LJ_Set_FB_Data_List_To_Dictionary_FUN(){
		Dictionary<Facebook_Data, int> lj_tmp_dic = new Dictionary<Facebook_Data, int>();
		foreach(Facebook_Data lj_my_user_data in LJ_All_UserData){
			lj_tmp_dic.Add(lj_my_user_data, lj_my_user_data.score);
		}
		
		if(lj_tmp_dic.Count > 0){
			List<KeyValuePair<Facebook_Data, int>> lj_tmp_dic_list = new List<KeyValuePair<Facebook_Data, int>>(lj_tmp_dic);
			lj_tmp_dic_list.Sort(delegate(KeyValuePair<Facebook_Data, int> s1, KeyValuePair<Facebook_Data, int> s2){return s2.Value.CompareTo(s1.Value);});
			
			lj_tmp_dic.Clear();
			
			// The player's entry is kept before the list is cleared, so it can be put back at
			// index 0.
			Facebook_Data lj_my_data = LJ_All_UserData[0];
			
			LJ_All_UserData.Clear();
			
			LJ_All_UserData = new List<Facebook_Data>();
			
			LJ_All_UserData.Add(lj_my_data); // Reduction Array
			
			int lj_tmp_count = 1;
			
			// The player's first appearance in the ranking is kept at its ranked position, and any
			// later entries with the same id are skipped.
			bool lj_tmp_self_ok = false; // Make Sure Self Bean Never Add To List
			
			foreach(KeyValuePair<Facebook_Data, int> lj_pair in lj_tmp_dic_list){
				// The count starts at 1 and the loop breaks once it passes 100, so 100 ranked
				// entries are added at most.
				if(lj_tmp_count > 100){ // MAX Show Rank Count .. Close Request Data Data
					break ;
				}
				if(lj_tmp_count > 0 && lj_pair.Key.id == LJ_All_UserData[0].id) {
					if(!lj_tmp_self_ok){
						lj_tmp_self_ok = true;
					}else{
						continue ;
					}
				}
				LJ_All_UserData.Add(lj_pair.Key);
				lj_tmp_count ++;
			}
		}
	}
	
	public Facebook_Data LJ_Get_Self_UserData(){
		// Returns null when no list has been created; otherwise it returns index 0.
		if(LJ_All_UserData == null || LJ_All_UserData.Count < 0){
			return null;
		}
		return LJ_All_UserData[0];
	}
	
	// Money
	public void lj_Add_Game_Money_FUN(int lj_money_count){
		
		// Shows a reward page for the amount gained, then saves the total and updates the UI.
		LJ_Money += lj_money_count;
		
		lj_Common_UI_CS.LJ_Show_Reward_Page_FUN(Common_Page.Get_GameMoney,lj_money_count);
		
		lj_Save_UI_Game_Money_FUN();
	}
	
	/// <summary>
	/// Money never goes below 0; e.g. 50 - 80 is stored as 0.
	/// </summary>
	public void lj_Sub_Game_Money_FUN(int lj_money_count){
		LJ_Money -= lj_money_count;
		
		if(LJ_Money < 0){
			LJ_Money = 0;
		}
		
		lj_Save_UI_Game_Money_FUN();
	}
	
	/// <summary>
	/// Saves the total, caches the SelectLevel component on first use in that scene, and always
	/// updates the Common_UI buy-money text.
	/// </summary>
	public void lj_Save_UI_Game_Money_FUN(){
		PlayerPrefs.SetInt(LJ_FB_UID + "Player_Money",LJ_Money);
		
		if(Application.loadedLevelName == "SelectLevel"){
			if(lj_SelectLevel_Information_CS == null){
				lj_SelectLevel_Information_CS = GameObject.Find("MainScript").GetComponent<LJ_SelectLevel_Information>();
			}
			lj_SelectLevel_Information_CS.LJ_GameMoney_TM.text = LJ_Money.ToString();
			
			lj_SelectLevel_Information_CS.LJ_Update_UI_FUN();
		}

		lj_Common_UI_CS.LJ_BuyMoney_TM.text = LJ_Money.ToString();
	}
}
