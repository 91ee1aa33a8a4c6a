/*
 * Runs one brick-breaking level as a per-frame state machine. Update switches on gameState through
 * beforeGame, waitforPlayer, game, game_finish and levelComplete to launch the ball, handle a lost
 * ball, detect a win and reload. LJ_LoadLevel_FUN parses a level text resource into a grid and
 * calls createBrick for each cell, which instantiates prefabs, links portals and keys to doors,
 * and records every result in the shared bricks list. That list and lj_All_Bricks_No_Need_Count
 * drive the win test, the carrot reveal and the early-end timer. LJ_BallLost_FUN and
 * LJ_Ball_ReShoot_FUN return play to waitforPlayer, and LateUpdate pauses time whenever the shared
 * UI asks.
 */
using UnityEngine;
using System.Collections.Generic;


public class gameManager : MonoBehaviour{

	/// <summary>
	/// When set, LJ_LoadLevel_FUN loads Level/Level_0 whatever level number it is given.
	/// </summary>
	public bool LJ_IS_Test_Level;
	
	private LJ_Admob_Interstitial lj_Admob_Interstitial_CS;
	
	private LJ_Music_All lj_Music_All_CS;
	
	private LJ_Common_UI lj_Common_UI_CS;

	private LJ_SaveData_Player lj_SaveData_Player_CS;
	private LJ_SaveData_Game lj_SaveData_Game_CS;
	private LJ_SaveData_Store lj_SaveData_Store_CS;

	public LJ_Angel_Demon_Control LJ_Angel_Demon_Control_CS;
	public LJ_Angel_Demon LJ_Angel_Demon_CS;

	public playerController LJ_playerController_CS;
	public LJ_Ball_Control_Center LJ_Ball_Control_Center_CS;
	public LJ_Player_Control_Center LJ_Player_Control_Center_CS;

	public LJ_Scene_Control_Center LJ_Scene_Control_Center_CS;
	
	public GameStates gameState;

	public GameObject LJ_Ball;

	public GameObject LJ_Player_GO;
	public GameObject LJ_Protection_Line_GO;

	private bool lj_Need_ReOpen_Music;
	
	//記錄原本磚塊高度
	private float brickX = -16.5f, brickY = -6f, brickHeight = 1;
	/// <summary>
	/// Row origin used instead of brickY when the scene reports a boss level; Awake sets both to
	/// 12.
	/// </summary>
	private float lj_Boss_BrickY;//boss關卡的值
	
	public List<GameObject> LJ_Skill_Item_List = new List<GameObject>();

	/// <summary>
	/// Bricks counted here are subtracted from bricks.Count in every win and threshold test, so
	/// they never have to be destroyed for the level to end.
	/// </summary>
	private int lj_All_Bricks_No_Need_Count;//blackTouchX,門鑰匙數量，記錄起來計算數量。

	//遊戲內 player剩餘數量
	public UnityEngine.UI.Text LJ_UI_Ball_Count_Text;

	//點下判定的Y值變動
	public float LJ_ScreenTouch_Position_Y;
	//放置位置的Z值
	public float LJ_Born_Z;
	
	public GameObject LJ_Brick_Create_GO;

	//過關＆失敗畫面。
	public GameObject LJ_ChallengeFails_Page_GO;
	public GameObject LJ_ChallengeFails_Page_ExtraPage_GO;
	/// <summary>
	/// If any of these objects is active, LJ_Check_Player_Can_Shot_FUN refuses a launch; the end
	/// pages raise index 0 and LJ_Close_ChallengeFails_Page_FUN lowers it.
	/// </summary>
	public GameObject[] LJ_CanShot_Mask_GOS;
	public GameObject ChallengeSuccess_Page_GO;
	//變換材質。
	public MeshRenderer LJ_ChallengeSuccess_Page_MR;
	public MeshRenderer LJ_ChallengeFail_Page_MR;
	public MeshRenderer LJ_ChallengeFails_Page_ExtraPage_MR;

	/// <summary>
	/// Baseline for the carrot and early-end thresholds, fixed once at the end of LJ_LoadLevel_FUN.
	/// </summary>
	private int lj_PlayLevel_Total_Brick_Count;
	private bool lj_Aready_Show_Carrot;//已經出現一次胡蘿蔔
	private bool lj_Aready_Early_End;//提前結束
	private bool lj_Aready_Early_End_Wait;//計時開啟
	private bool lj_Aready_Early_End_OK;//計時完成，可隨時關閉。
	private bool lj_Aready_Early_End_All_Bricks;//提前結束削去所有磚

	private bool LJ_LoadLevel_Wait_BOO;//用來判斷延遲讀取,避免快速按下replay觸發2次
	public bool LJ_BallLost_BOO;

  /// <summary>
  /// Every brick, portal, key, door and boss created this level; destroyed entries are pruned each
  /// frame in the game state.
  /// </summary>
  private List<GameObject> bricks = new List<GameObject>();//記錄磚塊

	public GameObject[] LJ_Brick_All_GO;

	public GameObject[] LJ_Boss_All_GO;
	private float lj_Boss_Position_Z;

	void Awake ()
	{	
		LJ_Born_Z = 203.8f;
		// These values replace the field initializers and are the ones all grid positions use.
		brickX = -7f; brickY = 12f; brickHeight = 0.8f;
		lj_Boss_BrickY = 12;
		clearBricks();
		gameState = GameStates.beforeGame;
		LJ_Ball_Control_Center_CS.LJ_Ball_Effect_FUN(false, false, false);
		LJ_Skill_Item_List = new List<GameObject>();
		LJ_UI_Ball_Count_Text.text = LJ_Player_Control_Center_CS.LJ_Player_Ball_Count.ToString();
		// Launch clicks must land above the bottom 8% of the screen; on a 1920-pixel-high screen
		// that is 153.6 pixels.
		LJ_ScreenTouch_Position_Y = Screen.height * 0.08F;
		
		// Each save component is looked up only if the object exists, otherwise the field stays
		// null.
		if (GameObject.Find("LJ_SaveData"))
		{
			lj_SaveData_Player_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>();
			lj_SaveData_Game_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
			lj_SaveData_Store_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Store>();
			lj_Admob_Interstitial_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_Admob_Interstitial>();
		}
		if (GameObject.Find("Common_UI"))
		{
			lj_Common_UI_CS = GameObject.Find("Common_UI").GetComponent<LJ_Common_UI>();
			lj_Common_UI_CS.LJ_Change_Scene_Clear_UI_FUN();
		}
		LJ_BallLost_BOO = false;
		if (GameObject.Find("LJ_Music_All"))
		{
			lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
		}
		lj_Need_ReOpen_Music = false;
	}
	
	public void LJ_Add_Skill_Item_To_List_FUN(GameObject lj_skill_item_go)
	{
		LJ_Skill_Item_List.Add(lj_skill_item_go);
	}
	
	public void LJ_Delete_Skill_Item_To_List_FUN(GameObject lj_skill_item_go)
	{
		LJ_Skill_Item_List.Remove(lj_skill_item_go);
	}

	/// <summary>
	/// Resets player skills and all balls, hides the protection line, destroys each tracked item
	/// that still exists and starts with an empty list.
	/// </summary>
	public void LJ_Clear_All_Skill_Item_FUN()
	{
		LJ_playerController_CS.LJ_Skill_Item_Reset_FUN();
		LJ_Ball_Control_Center_CS.LJ_All_Ball_Reset_FUN();
		
		LJ_Protection_Line_GO.SetActive(false);
		foreach(GameObject go in LJ_Skill_Item_List)
		{
			if(go != null)
			{
				Destroy(go);
			}
		}
		LJ_Skill_Item_List.Clear();
		LJ_Skill_Item_List = new List<GameObject>();
	}

	/// <summary>
	/// Called every frame in the waiting states: it holds a non-kinematic ball 0.7 units above the
	/// player with zero velocity and original speed; a kinematic ball is left untouched.
	/// </summary>
	void lj_Reset_Ball_And_Player_FUN()
	{
		if(LJ_Ball.rigidbody.isKinematic)
		{
			return;
		}
		LJ_Ball.GetComponent<ballController>().ballSpeed = LJ_Ball_Control_Center_CS.LJ_Original_Speed;
		Vector3 ball_position = LJ_Ball.transform.position;
		LJ_Ball.rigidbody.velocity = new Vector3(0, 0, 0);
		ball_position.x = LJ_Player_GO.transform.position.x;
		ball_position.y = LJ_Player_GO.transform.position.y+0.7f;
		LJ_Ball.transform.position = ball_position;
	}

	/// <summary>
	/// Remaining breakables are bricks.Count minus no-need bricks minus LJ_Win_Condition[0]. With a
	/// total of 20, the threshold is 20*0.5+1 = 11, so carrots appear once 11 or fewer remain. Each
	/// carrot brick then gets its collider, eat flag and image enabled, and the flag stops Update
	/// from checking again this level.
	/// </summary>
	public void LJ_CanShow_Carrot_FUN()
	{
		if((bricks.Count - lj_All_Bricks_No_Need_Count - LJ_Scene_Control_Center_CS.LJ_Win_Condition[0]) <= (lj_PlayLevel_Total_Brick_Count*0.5F) + 1)
		{
			foreach(GameObject brick in bricks)
			{
				LJ_Brick_Eat_Carrot lj_brick_eat_cs = brick.GetComponent<LJ_Brick_Eat_Carrot>();
				if(lj_brick_eat_cs != null)
				{
					lj_brick_eat_cs.gameObject.collider.enabled = true;
					lj_brick_eat_cs.LJ_CanEat = true;
					lj_brick_eat_cs.LJ_Image_MR.enabled = true;
				}
			}
			lj_Aready_Show_Carrot = true;
		}
	}

	public void LJ_Check_Early_End_FUN()
	{
		// The left side adds 1, so with a total of 20 the right side is 7 and the check passes
		// once 6 or fewer breakables remain.
		if((bricks.Count - lj_All_Bricks_No_Need_Count - LJ_Scene_Control_Center_CS.LJ_Win_Condition[0] + 1) <= (lj_PlayLevel_Total_Brick_Count*0.3F) + 1)
		{
			if(!lj_Aready_Early_End_Wait)
			{//計時開始
				lj_Aready_Early_End_Wait = true;
				// Invoke runs on scaled time, so while LateUpdate holds timeScale at 0 the
				// 120-second countdown is paused.
				Invoke("lj_Aready_Early_WaitTime_FUN", 120F);
			}
			// Only a check made after the timer has fired reaches this point; it applies
			// LJ_Early_End_Setting_FUN to every blockScript brick and sets the flag that stops
			// Update calling this method.
			if(lj_Aready_Early_End_OK)
			{//磚塊變無敵並且計時完。
				foreach(GameObject go in bricks)
				{	
					blockScript lj_block_cs = go.GetComponent<blockScript>();
					if(lj_block_cs != null)
					{
						lj_block_cs.LJ_Early_End_Setting_FUN();
					}
				}
				lj_Aready_Early_End = true;
			}
		}
	}

	void lj_Aready_Early_WaitTime_FUN()
	{
		lj_Aready_Early_End_OK = true;
	}
	
	/// <summary>
	/// Calls LJ_Destroy_Brick_FUN on each brick with a blockScript, at most once per level because
	/// LJ_LoadLevel_FUN clears the guard.
	/// </summary>
	public void LJ_Early_End_All_Bricks_FUN()
	{
		if(lj_Aready_Early_End_All_Bricks)
		{
			return;
		}
		foreach(GameObject go in bricks)
		{
			blockScript lj_block_cs = go.GetComponent<blockScript>();
			if(lj_block_cs != null)
			{
				lj_block_cs.LJ_Destroy_Brick_FUN();
			}
		}
		lj_Aready_Early_End_All_Bricks = true;
	}

	/// <summary>
	/// Shooting needs every mask object inactive and the shared UI to allow it.
	/// </summary>
	public bool LJ_Check_Player_Can_Shot_FUN()
	{
		foreach(GameObject go in LJ_CanShot_Mask_GOS)
		{
			if(go.activeSelf)
			{
				return false;
			}
		}
		if(!lj_Common_UI_CS.LJ_Check_Player_Can_Shot_FUN())
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Runs after Update, so any timeScale change made elsewhere during the frame is overwritten by
	/// the UI's answer; the launch checks in Update require timeScale to be exactly 1.
	/// </summary>
	void LateUpdate()
	{
		if(lj_Common_UI_CS.LJ_Check_TimeScale_FUN())
		{
			Time.timeScale = 0F;
		}else
		{
			Time.timeScale = 1F;
		}
	}
	
	void Update()
	{
		// Works in every state, including finished ones.
		if( Input.GetKeyDown("q") )
		{
			LJ_Ball_Control_Center_CS.LJ_Add_Ball_Count_FUN();
		}

		// Escape toggles the settings page, but is ignored while the loading page is shown.
		if(!lj_Common_UI_CS.LJ_Loading_Page_GO.activeSelf && Input.GetKeyDown("escape"))
		{
			if(lj_Common_UI_CS.LJ_Setting_Page_GO.activeSelf)
			{
				lj_Common_UI_CS.LJ_Setting_Page_GO.SetActive(false);
			}else
			{
				lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Setting_Page);
			}
		}

		switch(gameState)
		{
			// A left click above the threshold, while unpaused and allowed to shoot, switches to
			// game and sends a non-kinematic ball straight up at ballSpeed.
			case GameStates.beforeGame:
				lj_Reset_Ball_And_Player_FUN();
				if(LJ_Ball.rigidbody.isKinematic)
				{
					LJ_Ball_Control_Center_CS.LJ_All_Ball_Reset_FUN();
				}
				if (Input.GetMouseButtonDown(0)  && Time.timeScale == 1F)
				{
					if(Input.mousePosition.y > LJ_ScreenTouch_Position_Y && LJ_Check_Player_Can_Shot_FUN())
					{
						gameState = GameStates.game;
						if(!LJ_Ball.rigidbody.isKinematic)
						{
							LJ_Ball.rigidbody.velocity = new Vector3(0, LJ_Ball.GetComponent<ballController>().ballSpeed, 0);
						}
						LJ_Ball_Control_Center_CS.LJ_Ball_Effect_FUN(false, false, true);
					}
				}
				break;
				
			case GameStates.waitforPlayer:
				lj_Reset_Ball_And_Player_FUN();
				// With no lives left, the lose sound, hiding the extra page and the music flag run
				// only on the frame the fail page first appears; the textures, mask and page are
				// set again every frame after that.
				if(lj_SaveData_Player_CS.LJ_Life <= 0)
				{
					LJ_ChallengeFail_Page_MR.material.mainTexture = Resources.Load("UI/GamePlayFinish/挑戰失敗畫面") as Texture;
					LJ_ChallengeFails_Page_ExtraPage_MR.material.mainTexture = Resources.Load("UI/額外彈珠轉換生命壓框") as Texture;
					if(!LJ_ChallengeFails_Page_GO.activeSelf)
					{
						if(lj_Music_All_CS != null)
						{
							lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Game_Lose);
						}
						LJ_ChallengeFails_Page_ExtraPage_GO.SetActive(false);
						lj_Need_ReOpen_Music = true;
					}
					LJ_CanShot_Mask_GOS[0].SetActive(true);
					LJ_ChallengeFails_Page_GO.SetActive(true);
				}else
				{
					if (Input.GetMouseButtonDown(0)  && Time.timeScale == 1F)
					{
						if(Input.mousePosition.y > LJ_ScreenTouch_Position_Y)
						{
							// The in-game or boss BGM is restarted on the first click after a
							// failure, even when the following shot check refuses the launch.
							if(lj_Need_ReOpen_Music)
							{
								lj_Need_ReOpen_Music = false;
								if(!LJ_Scene_Control_Center_CS.LJ_Is_Boss_Level)
								{
									if(lj_Music_All_CS != null)
									{
										lj_Music_All_CS.LJ_BGM_CS.LJ_Play_FUN(BGM_Enum.InGame);
									}
								}else
								{
									if(lj_Music_All_CS != null)
									{
										lj_Music_All_CS.LJ_BGM_CS.LJ_Play_FUN(BGM_Enum.InGame_Boss);
									}
								}
								
							}
							if(LJ_Check_Player_Can_Shot_FUN())
							{
								LJ_BallLost_BOO = false;
								LJ_Ball_Control_Center_CS.LJ_Ball_Effect_FUN(false, false, true);
								gameState = GameStates.game;
								LJ_Ball.GetComponent<ballController>().ballSpeed = LJ_Ball_Control_Center_CS.LJ_Original_Speed;
								LJ_Ball.rigidbody.velocity = new Vector3(0, LJ_Ball.GetComponent<ballController>().ballSpeed, 0);
							}
						}
					}
				}
				break;
			case GameStates.game:
				//消除null 
				for(int i=bricks.Count-1;i>=0;i--)
				{
					if(bricks[i] == null)
					{
						bricks.RemoveAt(i);
					}
				}
				if(!lj_Aready_Show_Carrot)
				{
					LJ_CanShow_Carrot_FUN();
				}
				if(!lj_Aready_Early_End)
				{
					LJ_Check_Early_End_FUN();
				}
				
				// Win when only no-need bricks remain. Bosses and ordinary bricks are not counted
				// as no-need, so all of them must be gone. Setting game_finish first makes this
				// block run once.
				if (bricks.Count <= lj_All_Bricks_No_Need_Count)
				{
					if(lj_Music_All_CS != null)
					{
						lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Game_Win);
					}
					gameState = GameStates.game_finish;
					if(lj_SaveData_Player_CS != null)
					{
						lj_SaveData_Player_CS.LJ_Reset_All_PlayerSkill_FUN();
					}
					LJ_Ball.GetComponent<ballController>().ballSpeed = LJ_Ball_Control_Center_CS.LJ_Original_Speed;
					LJ_Scene_Control_Center_CS.LJ_Star_Count_FUN();
					LJ_ChallengeSuccess_Page_MR.material.mainTexture = Resources.Load("UI/GamePlayFinish/挑戰成功畫面") as Texture;
					LJ_CanShot_Mask_GOS[0].SetActive(true);
					ChallengeSuccess_Page_GO.SetActive(true);
					
					LJ_Scene_Control_Center_CS.LJ_Check_And_Save_Data_FUN();
					// Finishing level 40 also calls LJ_Get_Role_Pink_FUN on the store save data.
					if(lj_SaveData_Game_CS.LJ_Now_Level == 40)
					{
						lj_SaveData_Store_CS.LJ_Get_Role_Pink_FUN();
					}
					//顯示Ad廣告
					lj_Admob_Interstitial_CS.LJ_Show_Interstitial_AD_When_Game_Finish_FUN();
				}
				break;
			case GameStates.levelComplete:
				lj_Reset_Ball_And_Player_FUN();
				// The guard makes this cleanup run on a single frame; it stays true until
				// LJ_LoadLevel_Wait_FUN clears it. A replay reloads 0.05 seconds later, a normal
				// finish reloads at once.
				if(!LJ_LoadLevel_Wait_BOO)
				{
					LJ_Ball_Control_Center_CS.LJ_Check_PlayerSkill_AttackRangeBig_FUN();
					LJ_Clear_All_Skill_Item_FUN();
					LJ_Angel_Demon_CS.LJ_Stop_Setting_FUN();
					LJ_Player_Control_Center_CS.LJ_Player_Ball_Count = 0;
					LJ_LoadLevel_Wait_BOO = true;
					LJ_Ball_Control_Center_CS.LJ_Ball_Effect_FUN(false, false, false);
					clearBricks();
					LJ_playerController_CS.LJ_Clear_Bullet_FUN();
					if(!LJ_Scene_Control_Center_CS.LJ_Replay_BOO)
					{
						LJ_LoadLevel_Wait_FUN();
					}else
					{
						LJ_Scene_Control_Center_CS.LJ_Replay_BOO = false;
						Invoke("LJ_LoadLevel_Wait_FUN", 0.05F);
					}
				}
				
				break;
			case GameStates.game_finish:
				break;
				
			default:
				break;
		}
		
	}

	/// <summary>
	/// Clears the reload guard, starts the level through the scene controller and returns to
	/// beforeGame.
	/// </summary>
	public void LJ_LoadLevel_Wait_FUN()
	{
		LJ_LoadLevel_Wait_BOO = false;
		LJ_Scene_Control_Center_CS.LJ_Load_Level_Start_FUN();
		gameState = GameStates.beforeGame;
	}

	/// <summary>
	/// Same cleanup as a lost ball, but it neither adds to the ball count nor takes a life.
	/// </summary>
	public void LJ_Ball_ReShoot_FUN()
	{
		LJ_Angel_Demon_Control_CS.LJ_Cancel_Appear_FUN();
		LJ_Clear_All_Skill_Item_FUN();
		LJ_playerController_CS.LJ_Clear_Bullet_FUN();
		LJ_Ball_Control_Center_CS.LJ_Ball_Effect_FUN(false, false, false);
		gameState = GameStates.waitforPlayer;
	}
	
	/// <summary>
	/// Outside game_finish this adds one to the ball count shown in the UI, switches to
	/// waitforPlayer and takes a life. Once the state is set here the later checks give the same
	/// result. The life display is refreshed in every case.
	/// </summary>
	public void LJ_BallLost_FUN()
	{
		LJ_BallLost_BOO = true;
		LJ_Angel_Demon_Control_CS.LJ_Cancel_Appear_FUN();
		if(gameState != GameStates.game_finish)
		{
			LJ_Player_Control_Center_CS.LJ_Player_Ball_Count += 1;
			LJ_UI_Ball_Count_Text.text = LJ_Player_Control_Center_CS.LJ_Player_Ball_Count.ToString();
		}
		LJ_Clear_All_Skill_Item_FUN();
		LJ_playerController_CS.LJ_Clear_Bullet_FUN();
		if(gameState != GameStates.game_finish)
		{
			LJ_Ball_Control_Center_CS.LJ_Ball_Effect_FUN(false, false, false);
			gameState = GameStates.waitforPlayer;
		}
		if(gameState != GameStates.game_finish)
		{
			lj_SaveData_Player_CS.LJ_Sub_Life_FUN();
		}
		LJ_Scene_Control_Center_CS.LJ_UI_Update_GamePlay_Life_FUN();
		if(gameState != GameStates.game_finish)
		{
			LJ_Scene_Control_Center_CS.LJ_Update_Fail_UI_Data_FUN();
		}
	}
	
	/// <summary>
	/// Destroy is deferred to the end of the frame, but entries are removed from the list at once.
	/// </summary>
	void clearBricks()
	{
		//消除物件
		for(int i=bricks.Count-1;i>=0;i--)
		{
			Destroy(bricks[i]);
			bricks.RemoveAt(i);
		}
	}

	/// <summary>
	/// Cells are 0.7 apart in x and half a brick height apart in y. For y=2, x=3: x = -7+2.1 =
	/// -4.9, y = 12-2*0.8*0.5 = 11.2, z = 203.8.
	/// </summary>
	public Vector3 LJ_Return_Brick_Position(int y, int x)
	{
		return new Vector3(brickX+0.7f*x
		                   , brickY-(y*brickHeight*0.5F)
		                   , LJ_Born_Z);
	}
	
	public void createBrick(int y, int x, string brickType)
	{
		// A cell reads "value" or "value#move". For "3#5", value 3 makes a TouchCount_Number_2
		// brick and move 5 adds Brick_Move_CanBack with both flags true. Convert.ToInt32 throws on
		// text that is not a number.
		string[] lj_split_brick = brickType.Split('#');
		int brick_value = System.Convert.ToInt32(lj_split_brick[0]);
		Vector3 brick_position;
		if(!LJ_Scene_Control_Center_CS.LJ_Is_Boss_Level)
		{
			brick_position = LJ_Return_Brick_Position(y, x);
		}else
		{
			brick_position = new Vector3(brickX+0.7f*x
			                             , lj_Boss_BrickY-(y*brickHeight*0.5F)
			                             , LJ_Born_Z);
		}
		GameObject lj_brick_go = null;
		// Portals take values 100 to 119. A new portal looks for the first earlier portal with the
		// same number and asks that one to link to it, then counts itself as no-need.
		if(brick_value >= 100 && brick_value <= 119)
		{//傳送门
			lj_brick_go = Instantiate(LJ_Brick_All_GO[1], brick_position
			                , Quaternion.identity) as GameObject;
			lj_brick_go.GetComponent<LJ_Brick_Portal_AB>().LJ_Portal_Number = brick_value;
			
			foreach(GameObject go in bricks)
			{
				LJ_Brick_Portal_AB lj_brick_portal_AB = go.GetComponent<LJ_Brick_Portal_AB>();
				if(lj_brick_portal_AB != null)
				{
					if(lj_brick_portal_AB.GetInstanceID() == lj_brick_go.GetComponent<LJ_Brick_Portal_AB>().GetInstanceID())
					{
						continue;
					}else if(lj_brick_portal_AB.LJ_Portal_Number == brick_value)
					{
						lj_brick_portal_AB.LJ_Link_Other_Portal_FUN(lj_brick_go.GetComponent<LJ_Brick_Portal_AB>());
						break;	
					}	
				}
			}
			lj_All_Bricks_No_Need_Count++;
			bricks.Add(lj_brick_go);
		}else if(brick_value >= 120 && brick_value <= 139)
		{//門鑰匙
			// Even values from 120 to 138 are keys and odd values from 121 to 139 are doors; key n
			// pairs with door n+1, so key 122 opens door 123. Whichever of the pair is created
			// second does the linking, so file order does not matter. A new key skips doors that
			// already have LJ_Already_Setting set.
			if(brick_value%2 == 0)
			{//偶數為鑰匙
				lj_brick_go = Instantiate(LJ_Brick_All_GO[2], brick_position
				                , Quaternion.identity) as GameObject;
				lj_brick_go.GetComponent<LJ_Brick_Key>().LJ_Key_Number = brick_value;
				
				foreach(GameObject go in bricks)
				{
					LJ_Brick_Door lj_door_cs = go.GetComponent<LJ_Brick_Door>();
					if(lj_door_cs != null)
					{
						if(!lj_door_cs.LJ_Already_Setting)
						{
							if(lj_door_cs.LJ_Door_Number == brick_value+1)
							{
								lj_brick_go.GetComponent<LJ_Brick_Key>().LJ_AddDoor_FUN(go);
							}
						}
					}
				}
				lj_All_Bricks_No_Need_Count++;
				bricks.Add(lj_brick_go);
			}else
			{
				lj_brick_go = Instantiate(LJ_Brick_All_GO[3], brick_position
				                , Quaternion.identity) as GameObject;
				lj_brick_go.GetComponent<LJ_Brick_Door>().LJ_Door_Number = brick_value;
				
				foreach(GameObject go in bricks)
				{
					LJ_Brick_Key lj_key_cs = go.GetComponent<LJ_Brick_Key>();
					if(lj_key_cs != null)
					{
						if(lj_key_cs.LJ_Key_Number == brick_value-1)
						{
							lj_key_cs.LJ_AddDoor_FUN(lj_brick_go);
						}
					}
				}
				lj_All_Bricks_No_Need_Count++;
				bricks.Add(lj_brick_go);
			}
		}else if(brick_value >= 900 && brick_value <= 999)
		{//Boss
			// Values 900 to 902 pick boss prefabs 0 to 2, placed at z offsets -1.5, +3.5 and +6.5
			// from lj_Boss_Position_Z. Each later boss sits 0.01 further in z, and
			// LJ_InGame_Create_Boss_1_FUN shares the same counter.
			if(brick_value == 900)
			{
				lj_brick_go = Instantiate(LJ_Boss_All_GO[0], brick_position
				                , Quaternion.identity) as GameObject;
				lj_brick_go.transform.localPosition = new Vector3(lj_brick_go.transform.localPosition.x, lj_brick_go.transform.localPosition.y, lj_Boss_Position_Z-1.5F);
			}else if(brick_value == 901)
			{
				lj_brick_go = Instantiate(LJ_Boss_All_GO[1], brick_position
				                , Quaternion.identity) as GameObject;
				lj_brick_go.transform.localPosition = new Vector3(lj_brick_go.transform.localPosition.x, lj_brick_go.transform.localPosition.y, lj_Boss_Position_Z-1.5F + 5);
			}else if(brick_value == 902)
			{
				lj_brick_go = Instantiate(LJ_Boss_All_GO[2], brick_position
				                , Quaternion.identity) as GameObject;
				lj_brick_go.transform.localPosition = new Vector3(lj_brick_go.transform.localPosition.x, lj_brick_go.transform.localPosition.y, lj_Boss_Position_Z-1.5F + 8);
			}
			lj_Boss_Position_Z += 0.01F;
			bricks.Add(lj_brick_go);
		}else
		{
			// Value 1 and values 6 and 7 are counted as no-need; the touch-count bricks and the
			// boom brick (5) must be destroyed to win. Values not listed create nothing.
			switch(brick_value)
			{
				case 1://touch x
					lj_brick_go = Instantiate(LJ_Brick_All_GO[0], brick_position, Quaternion.identity) as GameObject;
					lj_brick_go.GetComponent<blockScript>().setBlockType(BlockType.TouchCount_X);
					lj_brick_go.tag = "Brick_Black";
					lj_All_Bricks_No_Need_Count++;
					bricks.Add(lj_brick_go);
					break;
				case 2://touchNumber 0 = 1
					lj_brick_go = Instantiate(LJ_Brick_All_GO[0], brick_position, Quaternion.identity) as GameObject;
					lj_brick_go.GetComponent<blockScript>().setBlockType(BlockType.TouchCount_Number_1);
					bricks.Add(lj_brick_go);
					break;
				case 3://touchNumber 1 = 3
					lj_brick_go = Instantiate(LJ_Brick_All_GO[0], brick_position, Quaternion.identity) as GameObject;
					lj_brick_go.GetComponent<blockScript>().setBlockType(BlockType.TouchCount_Number_2);
					bricks.Add(lj_brick_go);
					break;
				case 4://touchNumber 2 = 5
					lj_brick_go = Instantiate(LJ_Brick_All_GO[0], brick_position, Quaternion.identity) as GameObject;
					lj_brick_go.GetComponent<blockScript>().setBlockType(BlockType.TouchCount_Number_3);
					bricks.Add(lj_brick_go);
					break;
				case 8://touchNumber 3 = 7
					lj_brick_go = Instantiate(LJ_Brick_All_GO[0], brick_position, Quaternion.identity) as GameObject;
					lj_brick_go.GetComponent<blockScript>().setBlockType(BlockType.TouchCount_Number_4);
					bricks.Add(lj_brick_go);
					break;
				case 9://touchNumber 4 = 9
					lj_brick_go = Instantiate(LJ_Brick_All_GO[0], brick_position, Quaternion.identity) as GameObject;
					lj_brick_go.GetComponent<blockScript>().setBlockType(BlockType.TouchCount_Number_5);
					bricks.Add(lj_brick_go);
					break;
				case 10://touchNumber 5 = 3
					lj_brick_go = Instantiate(LJ_Brick_All_GO[0], brick_position, Quaternion.identity) as GameObject;
					lj_brick_go.GetComponent<blockScript>().setBlockType(BlockType.TouchCount_Number_6);
					bricks.Add(lj_brick_go);
					break;
				case 11://touchNumber 6 = 7
					lj_brick_go = Instantiate(LJ_Brick_All_GO[0], brick_position, Quaternion.identity) as GameObject;
					lj_brick_go.GetComponent<blockScript>().setBlockType(BlockType.TouchCount_Number_7);
					bricks.Add(lj_brick_go);
					break;
				case 12://touchNumber 7 = 9
					lj_brick_go = Instantiate(LJ_Brick_All_GO[0], brick_position, Quaternion.identity) as GameObject;
					lj_brick_go.GetComponent<blockScript>().setBlockType(BlockType.TouchCount_Number_8);
					bricks.Add(lj_brick_go);
					break;
					
				case 5://Boom
					lj_brick_go = Instantiate(LJ_Brick_All_GO[4], brick_position, Quaternion.identity) as GameObject;
					bricks.Add(lj_brick_go);
					break;
				case 6://超強度
					lj_brick_go = Instantiate(LJ_Brick_All_GO[5], brick_position, Quaternion.identity) as GameObject;
					lj_All_Bricks_No_Need_Count++;
					bricks.Add(lj_brick_go);
					break;
				case 7://shake
					lj_brick_go = Instantiate(LJ_Brick_All_GO[6], brick_position, Quaternion.identity) as GameObject;
					lj_All_Bricks_No_Need_Count++;
					bricks.Add(lj_brick_go);
					break;
				default:
					break;
			}
		}
		
		Brick_Move_CanBack lj_brick_move_CanBack_cs;
		Brick_Move lj_brick_move_cs;
		
		int move_value = 0;
		// A cell without '#' gets move code 0, so no movement component is added.
		if(lj_split_brick.Length >= 2)
		{
			move_value = System.Convert.ToInt32(lj_split_brick[1]);
		}
		switch(move_value)
		{
			case 0:
				break;
			// Codes 1, 2, 5 and 6 add Brick_Move_CanBack, where LJ_Direction and LJ_Way_X_Or_Y
			// select the direction and axis; codes 3 and 4 add Brick_Move with only a direction.
			case 1://右上
				lj_brick_move_CanBack_cs = lj_brick_go.AddComponent("Brick_Move_CanBack") as Brick_Move_CanBack;
				lj_brick_move_CanBack_cs.LJ_Direction = true;
				lj_brick_move_CanBack_cs.LJ_Way_X_Or_Y = false;
				break;
			case 2://左上
				lj_brick_move_CanBack_cs = lj_brick_go.AddComponent("Brick_Move_CanBack") as Brick_Move_CanBack;
				lj_brick_move_CanBack_cs.LJ_Direction = false;
				lj_brick_move_CanBack_cs.LJ_Way_X_Or_Y = false;
				break;
			case 3://右下
				lj_brick_move_cs = lj_brick_go.AddComponent("Brick_Move") as Brick_Move;
				lj_brick_move_cs.LJ_Direction = true;
				break;
			case 4://左下
				lj_brick_move_cs = lj_brick_go.AddComponent("Brick_Move") as Brick_Move;
				lj_brick_move_cs.LJ_Direction = false;
				break;
			case 5://上右
				lj_brick_move_CanBack_cs = lj_brick_go.AddComponent("Brick_Move_CanBack") as Brick_Move_CanBack;
				lj_brick_move_CanBack_cs.LJ_Direction = true;
				lj_brick_move_CanBack_cs.LJ_Way_X_Or_Y = true;
				break;
			case 6://上左
				lj_brick_move_CanBack_cs = lj_brick_go.AddComponent("Brick_Move_CanBack") as Brick_Move_CanBack;
				lj_brick_move_CanBack_cs.LJ_Direction = false;
				lj_brick_move_CanBack_cs.LJ_Way_X_Or_Y = true;
				break;
			default:
				break;
		}
	}
	
	public void LJ_LoadLevel_FUN(int level)
	{
		lj_Aready_Show_Carrot = false;
		lj_Aready_Early_End = false;
		lj_Aready_Early_End_All_Bricks = false;
		lj_Aready_Early_End_Wait = false;
		lj_Aready_Early_End_OK = false;
		// Cancelling stops a countdown started in an earlier level from setting
		// lj_Aready_Early_End_OK in this one.
		CancelInvoke("lj_Aready_Early_WaitTime_FUN");
		LJ_Scene_Control_Center_CS.LJ_Load_SceneLevel_FUN(level);
		lj_All_Bricks_No_Need_Count = 0;
		TextAsset aLevel;
		if(LJ_IS_Test_Level)
		{
			aLevel = Resources.Load("Level/Level_0") as TextAsset;
		}else
		{
			if(lj_SaveData_Game_CS.LJ_Is_Puzzle_Level)
			{//讀取遊戲內資料(puzzle)
				aLevel = Resources.Load("Level_Puzzle/Level_" + (lj_SaveData_Game_CS.LJ_Now_Puzzle+1).ToString()) as TextAsset;
			}else
			{
				// Level numbers are zero-based here, so level 0 loads Level_Normal/Level_1; puzzle
				// levels add 1 to LJ_Now_Puzzle in the same way.
				aLevel = Resources.Load("Level_Normal/Level_" + (level+1).ToString()) as TextAsset;
			}
		}
		// A missing resource logs an error and leaves the level with no new bricks.
		if(aLevel == null)
		{
			Debug.LogError("Level_Error");
			return;
		}
		string levelText = aLevel.text;
		levelText = levelText.Replace("\t", string.Empty);
		int bricksY = 0;
		// Boss depth starts again from LJ_Born_Z, and the boss-level check is called before any
		// createBrick.
		lj_Boss_Position_Z = LJ_Born_Z;
		LJ_Scene_Control_Center_CS.LJ_Check_Boss_Level_FUN();
		// Tabs are stripped, '@' ends a row and ',' separates cells. Empty cells are skipped but
		// still advance x, so "2,,3@1" places value 2 at (0,0), value 3 at (0,2) and value 1 at
		// (1,0).
		string[] rawLines = levelText.Split('@');
		foreach (string aLine in rawLines)
		{
			if(aLine != null)
			{
				string[] lines = aLine.Split(',');
				for (int x=0;x<lines.Length;x++)
				{
					if(lines[x] == string.Empty)
					{
						continue;
					}
					createBrick(bricksY, x, lines[x]);
					
				}
			}
			bricksY += 1;
		}
		// For example, 30 bricks with 8 no-need and LJ_Win_Condition[0] of 2 give a total of 20.
		lj_PlayLevel_Total_Brick_Count = bricks.Count - lj_All_Bricks_No_Need_Count - LJ_Scene_Control_Center_CS.LJ_Win_Condition[0];
	}
	
	/// <summary>
	/// Only bricks tagged Brick or Brick_Boom change their collider's isTrigger.
	/// </summary>
	public void LJ_All_BricksToTrigger_FUN(bool lj_change_to_Trigger)
	{
		foreach(GameObject go in bricks)
		{
			if(go != null)
			{
				if(go.transform.tag == "Brick" || go.transform.tag == "Brick_Boom")
				{
					go.collider.isTrigger = lj_change_to_Trigger;
				}
			}
		}
	}

	/// <summary>
	/// Unlike the threshold checks, this count does not subtract LJ_Win_Condition[0].
	/// </summary>
	public int LJ_Get_Bricks_Count_FUN()
	{
		return bricks.Count - lj_All_Bricks_No_Need_Count;
	}
	
	//閉關Page
	public void LJ_Close_ChallengeFails_Page_FUN()
	{
		// Clears the failure texture as well as hiding the page and the first shot mask.
		LJ_ChallengeFail_Page_MR.material.mainTexture = null;
		LJ_ChallengeFails_Page_GO.SetActive(false);
		LJ_CanShot_Mask_GOS[0].SetActive(false);
	}

	//跟遊戲內即時製作有關
	public void LJ_InGame_Create_Brick_FUN(int y, int x)
	{
		// Bricks created during play use the normal grid position, are not counted as no-need, so
		// they must be destroyed before the level is won.
		GameObject lj_instant_create_brick = Instantiate(LJ_Brick_Create_GO, LJ_Return_Brick_Position(y, x), Quaternion.identity) as GameObject;
		lj_instant_create_brick.GetComponent<LJ_Brick_Create>().LJ_Setting_Born_Position_FUN(y, x);
		bricks.Add(lj_instant_create_brick);
	}

	public void LJ_InGame_Create_Boss_1_FUN(Vector3 lj_position)
	{
		// Uses the caller's x and y with the shared boss depth minus 1.5, then moves that depth on
		// by 0.01.
		Vector3 lj_born_position = new Vector3(lj_position.x, lj_position.y, lj_Boss_Position_Z-1.5F);
		GameObject lj_instant_create_boss = Instantiate(LJ_Boss_All_GO[0], lj_born_position, Quaternion.identity) as GameObject;
		bricks.Add(lj_instant_create_boss);
		lj_Boss_Position_Z += 0.01F;
	}
}
