/*
 * Runs one level's scene in a brick-breaking game. Awake and Start look up the save-data, music
 * and common-UI components by object name, work out the current level or puzzle index, ask
 * gameManager to load it, and fill the live counters and the best-record panel. Update adds
 * elapsed time only while the game state is running. The eat-count methods raise the carrot and
 * skill-item counters and recompute stars against LJ_Win_Condition. LJ_Load_SceneLevel_FUN parses
 * a level text resource into drop thresholds and win conditions, which LJ_Appear_Skill_Item_FUN
 * uses for drops. Records go to PlayerPrefs under keys built from LJ_FB_UID, level or puzzle
 * index, stat name and role name.
 */
using UnityEngine;
using UnityEngine.UI;

public class LJ_Scene_Control_Center : MonoBehaviour
{
    /// <summary>
    /// Found by name in Awake and may stay null, so every use below checks it first.
    /// </summary>
    LJ_Music_All lj_Music_All_CS;
    /// <summary>
    /// Found by name in Start. It provides the explanation pages and the level confirmation page
    /// text and demo map.
    /// </summary>
    LJ_Common_UI lj_Common_UI_CS;

    /// <summary>
    /// Copied from Time.deltaTime every frame. This class does not read it again.
    /// </summary>
    public float LJ_DeltaTime;

    //外部傳入程式-----------------------------
    public gameManager LJ_gameManager_CS;
    /// <summary>
    /// Assigned from outside. The save routine reads LJ_Player_Ball_Count from it to compare
    /// against the stored ball record.
    /// </summary>
    public LJ_Player_Control_Center LJ_Player_Control_Center_CS;
    /// <summary>
    /// Supplies the current level number, the puzzle flag, the puzzle index and the level count.
    /// Nearly every branch in this class depends on LJ_Is_Puzzle_Level.
    /// </summary>
    LJ_SaveData_Game lj_SaveData_Game_CS;                           //關卡資料
    LJ_SaveData_Player lj_SaveData_Player_CS;                       //玩家資料
    LJ_SaveData_Store lj_SaveData_Store_CS;                       //商店資料

    //關卡--------------------------------------
    public int LJ_Level_Now;

    //遊戲進行中
    public int LJ_Level_Max;
    /// <summary>
    /// Seconds spent in the current attempt. Update adds to it, and every level change or replay
    /// sets it back to 0.
    /// </summary>
    public float LJ_LevelPlay_Time;
    /// <summary>
    /// Set by LJ_Star_Count_FUN to a value from 1 to 3. Before the first count it is 0.
    /// </summary>
    public int LJ_LevelPlay_Star;
    /// <summary>
    /// Skill items picked up this attempt. It is compared with LJ_Win_Condition[1] for the second
    /// star.
    /// </summary>
    public int LJ_LevelPlay_Eat_Skill_Item;
    /// <summary>
    /// Carrots picked up this attempt. It is compared with LJ_Win_Condition[2] for the third star.
    /// </summary>
    public int LJ_LevelPlay_Eat_Carrot;

    //GamePage---------------------------------
    public Text LJ_UI_Level_Text;
    /// <summary>
    /// Live counters for the running attempt. The *_Max_Text fields below show the stored best
    /// records instead.
    /// </summary>
    public Text LJ_UI_UseTime_Text;
    public Text LJ_UI_Ball_Count_Text;
    public Text LJ_UI_Star_Text;
    public Text LJ_UI_Eat_Skill_Item_Text;
    public Text LJ_UI_Eat_Carrot_Text;

    /// <summary>
    /// Best-record texts. lj_Show_Level_Data_Max_FUN fills them from the same PlayerPrefs keys that
    /// LJ_Check_And_Save_Data_FUN writes.
    /// </summary>
    public Text LJ_UI_UseTime_Max_Text;
    public Text LJ_UI_Ball_Count_Max_Text;
    public Text LJ_UI_Star_Max_Text;
    public Text LJ_UI_Eat_Skill_Item_Max_Text;
    public Text LJ_UI_Eat_Carrot_Max_Text;

    //Boss--------------------------------------
    public bool LJ_Is_Boss_Level = false;

    //關卡背景----------------------------------
    public GameObject[] LJ_Background_GOS;
    /// <summary>
    /// Only the texture on this object's renderer material changes, swapped between the puzzle
    /// image and the boss image. LJ_Background_GOS[0] is the object that gets switched on.
    /// </summary>
    public GameObject Background_Boss_Front;
    public GameObject Background_Boss_Door;
    public GameObject Background_Boss_After;

    //SKill_Item--------------------------------
    public GameObject LJ_Skill_Item_GO;

    //GamePage UI-------------------------------
    public GameObject LJ_GamePlay_Star_1_Go;
    /// <summary>
    /// In-game star icons. They show only the item and carrot goals met; the guaranteed clear star
    /// is left out, as worked out in LJ_Star_Count_FUN.
    /// </summary>
    public GameObject LJ_GamePlay_Star_2_Go;
    public GameObject LJ_GamePlay_Star_3_Go;

    /// <summary>
    /// Five life icons. LJ_UI_Update_GamePlay_Life_FUN switches on as many as LJ_Life allows,
    /// capped at five.
    /// </summary>
    public GameObject LJ_GamePlay_Life_1_Go;
    public GameObject LJ_GamePlay_Life_2_Go;
    public GameObject LJ_GamePlay_Life_3_Go;
    public GameObject LJ_GamePlay_Life_4_Go;
    public GameObject LJ_GamePlay_Life_5_Go;

    /// <summary>
    /// World-space texts showing the carrot and skill-item targets next to the current counts.
    /// </summary>
    public TextMesh LJ_GamePlay_Eat_Carrot_Max_TM;
    public TextMesh LJ_GamePlay_Eat_Carrot_Now_TM;
    public TextMesh LJ_GamePlay_Skill_Item_Max_TM;
    public TextMesh LJ_GamePlay_Skill_Item_Now_TM;

    //SuccessPage UI-----------------------------
    public GameObject LJ_Success_Page_Star_1_Go;
    /// <summary>
    /// Success-page stars. These show the full star count, clear star included.
    /// </summary>
    public GameObject LJ_Success_Page_Star_2_Go;
    public GameObject LJ_Success_Page_Star_3_Go;

    //FailPage UI-------------------------------
    public TextMesh LJ_Fail_Page_Life_TM;
    /// <summary>
    /// Fail page texts for the remaining lives and the owned extra balls.
    /// </summary>
    public TextMesh LJ_Fail_Page_Extra_TM;

    /// <summary>
    /// Fail-page stars. They are switched together with the in-game stars, so they also leave out
    /// the clear star.
    /// </summary>
    public GameObject LJ_Fail_Page_Star_1_Go;
    public GameObject LJ_Fail_Page_Star_2_Go;
    public GameObject LJ_Fail_Page_Star_3_Go;

    //儲存資料  ////////////////////////////////////////

    //LevelPage- -------------------------------
    public int LJ_Save_Level;

    //特殊關卡  ////////////////////////////////////////

    //PowerItem--------------------------------
    bool lj_Appear_Skill_Item = false;
    /// <summary>
    /// Number of drops produced this level. The drop tiers compare it with LJ_Win_Condition[1] and
    /// with twice that value, and lj_Reset_Scene_FUN sets it back to 0.
    /// </summary>
    int lj_Create_Skill_Item_Count_Now;
    /// <summary>
    /// Cumulative thresholds on a 0 to 99 roll, one per droppable power type in the order laser,
    /// ball_fast, lengthen, shorter, copy_ball, through, protection.
    /// </summary>
    public int[] LJ_Skill_Item_Percentage;

    /// <summary>
    /// Filled from the second section of the level file. This class only stores it.
    /// </summary>
    public int LJ_Special_Level_Event;
    /// <summary>
    /// Index 1 is the skill-item target and index 2 is the carrot target. Index 0 is parsed but not
    /// read in this class.
    /// </summary>
    public int[] LJ_Win_Condition;

    /// <summary>
    /// GM_Replay_Level_FUN sets this to true, and this class never sets it back.
    /// </summary>
    public bool LJ_Replay_BOO = false;

    //公用  ////////////////////////////////////////
    //FBUID-------------------------------------
    public string LJ_FB_UID = string.Empty;

    /// <summary>
    /// Runs before Start. It resolves the save-data components and sizes the arrays, so drop
    /// thresholds and win conditions exist, all zero, before any level file is parsed.
    /// </summary>
    void Awake()
    {
        if (GameObject.Find("LJ_Music_All"))
        {
            lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
        }

        // The same object carries all three save-data components, and LJ_FB_UID is taken from the
        // player data so every PlayerPrefs key gets that prefix.
        if (GameObject.Find("LJ_SaveData"))
        {
            lj_SaveData_Game_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
            lj_SaveData_Player_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>();
            lj_SaveData_Store_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Store>();

            LJ_FB_UID = lj_SaveData_Player_CS.LJ_FB_UID;
        }
        else
        {
            // Used as the key prefix when no save-data object exists in the scene.
            LJ_FB_UID = "Evvidor123456789123456789123456789123456789";
        }

        if (lj_SaveData_Game_CS != null)
        {
            LJ_Level_Max = lj_SaveData_Game_CS.LJ_Level_Max;
        }
        else
        {
            // Fallback level count. The next-level and previous-level methods use it as the
            // modulus when they wrap around.
            LJ_Level_Max = 40;
        }

        // Seven slots, one for each power type in the drop chains. The level parser writes them by
        // column position.
        LJ_Skill_Item_Percentage = new int[7];
        LJ_Special_Level_Event = 0;
        // Three slots filled by column from the third section of the level file.
        LJ_Win_Condition = new int[3];
    }

    // Use this for initialization
    void Start()
    {
        // LJ_Now_Level is read as 1-based, so subtracting 1 gives the 0-based index used in keys
        // and file names. For example, LJ_Now_Level 5 gives LJ_Level_Now 4, key segment "Level_4"
        // and the file Scene_Level_5.
        LJ_Level_Now = 0;

        if (GameObject.Find("LJ_SaveData") != null)
        {
            lj_SaveData_Game_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
            LJ_Level_Now = lj_SaveData_Game_CS.LJ_Now_Level - 1;
        }

        if (GameObject.Find("Common_UI"))
        {
            lj_Common_UI_CS = GameObject.Find("Common_UI").GetComponent<LJ_Common_UI>();
        }

        LJ_LevelPlay_Time = 0;
        LJ_LevelPlay_Eat_Skill_Item = 0;
        LJ_LevelPlay_Eat_Carrot = 0;

        // Counters are zeroed before display so the panel starts at 0 even if values were left
        // from an earlier scene.
        LJ_UI_UseTime_Text.text = LJ_LevelPlay_Time.ToString();
        LJ_UI_Eat_Skill_Item_Text.text = LJ_LevelPlay_Eat_Skill_Item.ToString();
        LJ_UI_Eat_Carrot_Text.text = LJ_LevelPlay_Eat_Carrot.ToString();

        // Puzzle levels show their own 0-based puzzle index plus one, not the normal level number.
        if (lj_SaveData_Game_CS.LJ_Is_Puzzle_Level)
        {
            LJ_UI_Level_Text.text = (lj_SaveData_Game_CS.LJ_Now_Puzzle + 1).ToString();

        }
        else
        {
            LJ_UI_Level_Text.text = (LJ_Level_Now + 1).ToString();

        }
        // The record panel is filled before the level loads, from the keys for the level or puzzle
        // just chosen.
        lj_Show_Level_Data_Max_FUN();

        // Hands the level or puzzle index to gameManager, which does the actual loading.
        LJ_Load_Level_Start_FUN();

        LJ_UI_Update_GamePlay_Life_FUN();
        LJ_UI_Update_Star_Score_FUN();

        // With the Blue character, values 3, 4 and 5 of LJ_Now_Level each open one skill
        // explanation page. Other characters and other levels open none here.
        if (lj_SaveData_Store_CS.LJ_Now_Use_Character == BuyCharacter_Type.Blue)
        {
            switch (lj_SaveData_Game_CS.LJ_Now_Level)
            {
                case 3:
                    lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Explanation_Player_Skill_Show_BallRange);
                    break;
                case 4:
                    lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Explanation_Player_Skill_Show_DestroyBlack);
                    break;
                case 5:
                    lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Explanation_Player_Skill_Show_BallPower);
                    break;

            }
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Stored every frame, whatever the game state.
        LJ_DeltaTime = Time.deltaTime;

        // The clock runs in every state except game_finish, game_stop and levelComplete, so
        // finishing, pausing or switching levels freezes the shown time. The text shows the raw
        // float value.
        if (LJ_gameManager_CS.gameState != GameStates.game_finish && LJ_gameManager_CS.gameState != GameStates.game_stop && LJ_gameManager_CS.gameState != GameStates.levelComplete)
        {
            LJ_LevelPlay_Time += Time.deltaTime;
            LJ_UI_UseTime_Text.text = LJ_LevelPlay_Time.ToString();
        }

    }

    /// <summary>
    /// Fills the fail page from live save data, so calling it again after lives or extra balls
    /// change refreshes the numbers.
    /// </summary>
    public void LJ_Update_Fail_UI_Data_FUN()
    {
        LJ_Fail_Page_Life_TM.text = lj_SaveData_Player_CS.LJ_Life.ToString();
        LJ_Fail_Page_Extra_TM.text = lj_SaveData_Store_CS.LJ_Own_ExtraBall.ToString();
    }

    //檢查是不是BOSS關卡
    public void LJ_Check_Boss_Level_FUN()
    {
        // A puzzle level is always treated as a boss level, so it gets the boss music and
        // background and no explanation pages.
        if (lj_SaveData_Game_CS.LJ_Is_Puzzle_Level)
        {
            //是隱藏關卡
            LJ_Is_Boss_Level = true;
            lj_Change_Background_FUN();
        }
        else
        {
            // Displayed level numbers 10, 20, 30 and so on are boss levels. For example,
            // LJ_Level_Now 19 gives (19+1)%10 == 0, so it is a boss level, while LJ_Level_Now 18
            // is not.
            if ((LJ_Level_Now + 1) % 10 == 0)
            {
                //是十的倍數關卡
                LJ_Is_Boss_Level = true;
                lj_Change_Background_FUN();
            }
            else
            {
                //不是Boss關
                LJ_Is_Boss_Level = false;
                // LJ_Is_Boss_Level must be set before this call, because the background choice
                // reads it.
                lj_Change_Background_FUN();

                // Explanation pages are opened only for non-boss levels, and that method limits
                // them further to the first level.
                lj_Show_Explanation_Page_FUN();
            }
        }
    }

    //切換關卡背景
    void lj_Change_Background_FUN()
    {
        //先把背景關掉
        foreach (GameObject go in LJ_Background_GOS)
        {
            // Every background is switched off first, so exactly one at most stays active after
            // the branches below.
            go.SetActive(false);
        }

        // The puzzle check comes before the boss flag, so puzzle levels use their own texture even
        // though LJ_Is_Boss_Level is also true for them.
        if (lj_SaveData_Game_CS.LJ_Is_Puzzle_Level)
        {
            if (lj_Music_All_CS != null)
            {
                lj_Music_All_CS.LJ_BGM_CS.LJ_Play_FUN(BGM_Enum.InGame_Boss);
            }

            //隱藏關背景
            Background_Boss_Front.GetComponent<Renderer>().material.mainTexture = Resources.Load("UI/魔王關背景/隱藏關背景") as Texture;
            // Index 0 holds the boss or puzzle scene, and its front layer texture was just set
            // above.
            LJ_Background_GOS[0].SetActive(true);
        }
        else if (LJ_Is_Boss_Level == false)
        {
            if (lj_Music_All_CS != null)
            {
                lj_Music_All_CS.LJ_BGM_CS.LJ_Play_FUN(BGM_Enum.InGame);
            }

            // Converts to a 1-based number. Levels 1–20 use index 1, 21–40 use index 2, and 41–60
            // use index 3; a number above 60 activates no background.
            int Level_Temp = LJ_Level_Now + 1;

            //遊戲背景
            if (Level_Temp <= 20)
            {
                // Reading material on a Renderer gives that renderer its own material instance, so
                // only this object's texture changes.
                LJ_Background_GOS[1].GetComponent<Renderer>().material.mainTexture = Resources.Load("UI/LevelBackground/森林戰鬥背景") as Texture;
                LJ_Background_GOS[1].SetActive(true);
            }
            else if (Level_Temp <= 40)
            {
                LJ_Background_GOS[2].GetComponent<Renderer>().material.mainTexture = Resources.Load("UI/LevelBackground/沙漠戰鬥地圖") as Texture;
                LJ_Background_GOS[2].SetActive(true);
            }
            else if (Level_Temp <= 60)
            {
                LJ_Background_GOS[3].GetComponent<Renderer>().material.mainTexture = Resources.Load("UI/LevelBackground/農村地圖") as Texture;
                LJ_Background_GOS[3].SetActive(true);
            }
        }
        else
        {
            if (lj_Music_All_CS != null)
            {
                lj_Music_All_CS.LJ_BGM_CS.LJ_Play_FUN(BGM_Enum.InGame_Boss);
            }

            //魔王關卡
            Background_Boss_Front.GetComponent<Renderer>().material.mainTexture = Resources.Load("UI/魔王關背景/魔王戰鬥背景鐵甲武士版(前景)") as Texture;
            // Same index 0 as the puzzle branch, but with the boss texture placed on the front
            // layer.
            LJ_Background_GOS[0].SetActive(true);
        }
    }

    //喚起功能頁面說明
    void lj_Show_Explanation_Page_FUN()
    {
        // Puzzle levels never show tutorial pages.
        if (lj_SaveData_Game_CS.LJ_Is_Puzzle_Level)
        {
            return;
        }

        //第一關例外處理............
        if (LJ_Level_Now == 0)
        {
            // On the first level both pages are requested back to back. How they are shown is up
            // to LJ_Common_UI.
            lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Explanation_Game_Play);
            lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Explanation_Skill_Item);
        }

    }

    //吃到物品計算
    public void LJ_Eat_Skill_Item_Count_FUN()
    {
        //玩家不是可以行動狀態
        if (!LJ_gameManager_CS.LJ_Check_Player_Can_Shot_FUN())
        {
            // Pickups count only while gameManager reports that the player can shoot, so items
            // touched during other states add nothing.
            return;
        }

        // The counter rises before the stars are counted, so the new pickup already counts toward
        // the second-star goal.
        LJ_LevelPlay_Eat_Skill_Item++;
        LJ_UI_Eat_Skill_Item_Text.text = LJ_LevelPlay_Eat_Skill_Item.ToString();

        // Stars are recounted first, then the target and current texts are refreshed.
        LJ_Star_Count_FUN();
        LJ_UI_Update_Star_Score_FUN();
    }

    //吃到胡蘿蔔計算
    public void LJ_Eat_Carrot_Count_FUN()
    {
        //玩家不是可以行動狀態
        if (!LJ_gameManager_CS.LJ_Check_Player_Can_Shot_FUN())
        {
            // Same shooting-state guard as the skill-item counter, checked before any sound plays.
            return;
        }

        if (lj_Music_All_CS != null)
        {
            // The pickup sound plays only when the music object exists.
            lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Player_InGame_Eat);
        }

        // Raised before the star count so this carrot already counts toward the third-star goal.
        LJ_LevelPlay_Eat_Carrot++;
        LJ_UI_Eat_Carrot_Text.text = LJ_LevelPlay_Eat_Carrot.ToString();

        // Same order as the skill-item path: stars are recounted, then the target texts are
        // refreshed.
        LJ_Star_Count_FUN();
        LJ_UI_Update_Star_Score_FUN();
    }

    //建立星星
    public void LJ_Star_Count_FUN()
    {
        // The first star is always granted for clearing, and each goal met adds one. For example,
        // with targets [1]=2 and [2]=5, having 2 items and 3 carrots gives 2 stars.
        int star_temp = 0;

        //第一顆星星 - 破除關卡
        star_temp++;

        //第二顆星星 - 道具
        if (LJ_LevelPlay_Eat_Skill_Item >= LJ_Win_Condition[1])
        {
            // A target of 0 is met at once, so a level whose file leaves the target at 0 grants
            // this star without any pickups.
            star_temp++;
        }

        //第三顆星星 - 胡蘿蔔
        if (LJ_LevelPlay_Eat_Carrot >= LJ_Win_Condition[2])
        {
            star_temp++;
        }

        // LJ_Check_And_Save_Data_FUN compares this stored count against the saved best.
        LJ_LevelPlay_Star = star_temp;
        LJ_UI_Star_Text.text = LJ_LevelPlay_Star.ToString();

        //完成遊戲
        if (LJ_gameManager_CS.gameState == GameStates.game_finish)
        {
            // All three success stars are switched off first, then as many as LJ_LevelPlay_Star
            // are switched back on.
            LJ_Success_Page_Star_1_Go.SetActive(false);
            LJ_Success_Page_Star_2_Go.SetActive(false);
            LJ_Success_Page_Star_3_Go.SetActive(false);

            switch (LJ_LevelPlay_Star)
            {
                case 1:
                    LJ_Success_Page_Star_1_Go.SetActive(true);
                    break;
                case 2:
                    LJ_Success_Page_Star_1_Go.SetActive(true);
                    LJ_Success_Page_Star_2_Go.SetActive(true);
                    break;
                case 3:
                    LJ_Success_Page_Star_1_Go.SetActive(true);
                    LJ_Success_Page_Star_2_Go.SetActive(true);
                    LJ_Success_Page_Star_3_Go.SetActive(true);
                    break;

            }

        }
        else
        {
            // Outside game_finish, the in-game and fail-page stars are switched together.
            LJ_GamePlay_Star_1_Go.SetActive(false);
            LJ_GamePlay_Star_2_Go.SetActive(false);
            LJ_GamePlay_Star_3_Go.SetActive(false);

            LJ_Fail_Page_Star_1_Go.SetActive(false);
            LJ_Fail_Page_Star_2_Go.SetActive(false);
            LJ_Fail_Page_Star_3_Go.SetActive(false);

            // The guaranteed clear star is removed here, so the icons show only the goals met. For
            // example, a count of 3 shows 2 icons, and a count of 1 becomes 0, which matches no
            // case and leaves all icons hidden.
            star_temp -= 1;
            switch (star_temp)
            {
                case 1:
                    LJ_GamePlay_Star_1_Go.SetActive(true);
                    LJ_Fail_Page_Star_1_Go.SetActive(true);
                    break;
                case 2:
                    LJ_GamePlay_Star_1_Go.SetActive(true);
                    LJ_GamePlay_Star_2_Go.SetActive(true);
                    LJ_Fail_Page_Star_1_Go.SetActive(true);
                    LJ_Fail_Page_Star_2_Go.SetActive(true);
                    break;
                case 3:
                    LJ_GamePlay_Star_1_Go.SetActive(true);
                    LJ_GamePlay_Star_2_Go.SetActive(true);
                    LJ_GamePlay_Star_3_Go.SetActive(true);
                    LJ_Fail_Page_Star_1_Go.SetActive(true);
                    LJ_Fail_Page_Star_2_Go.SetActive(true);
                    LJ_Fail_Page_Star_3_Go.SetActive(true);
                    break;

            }
        }

    }

    //更新記錄
    public void LJ_Check_And_Save_Data_FUN()
    {
        // Puzzle and normal levels use separate key families, "PuzzleLevel_" plus the puzzle index
        // versus "Level_" plus the level index. Both end with the role name, so each character
        // keeps its own records.
        if (lj_SaveData_Game_CS.LJ_Is_Puzzle_Level)
        {
            string lj_Role_Name_Temp = lj_SaveData_Store_CS.LJ_Check_Now_Use_Role_Name_FUN();
            int Now_Puzzle_Level_Temp = lj_SaveData_Game_CS.LJ_Now_Puzzle;

            // For time and balls a lower value replaces the record. For stars and pickups a higher
            // value replaces it.
            if (LJ_LevelPlay_Time < PlayerPrefs.GetFloat(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "UseTime" + lj_Role_Name_Temp))
            {
                PlayerPrefs.SetFloat(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "UseTime" + lj_Role_Name_Temp, LJ_LevelPlay_Time);
            }

            // The ball count is read from the player control center at the moment of saving.
            if (LJ_Player_Control_Center_CS.LJ_Player_Ball_Count < PlayerPrefs.GetInt(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "UseBall" + lj_Role_Name_Temp))
            {
                PlayerPrefs.SetInt(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "UseBall" + lj_Role_Name_Temp, LJ_Player_Control_Center_CS.LJ_Player_Ball_Count);
            }

            // PlayerPrefs.GetInt returns 0 for a missing key, so any first clear, which has at
            // least 1 star, is saved.
            if (LJ_LevelPlay_Star > PlayerPrefs.GetInt(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "Star" + lj_Role_Name_Temp))
            {
                if (LJ_LevelPlay_Star == 3)
                {
                    // The 20-coin reward sits inside the improvement check. Clearing with 3 stars
                    // again after 3 are already stored pays nothing.
                    lj_SaveData_Player_CS.lj_Add_Game_Money_FUN(20);
                }
                PlayerPrefs.SetInt(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "Star" + lj_Role_Name_Temp, LJ_LevelPlay_Star);
            }

            if (LJ_LevelPlay_Eat_Skill_Item > PlayerPrefs.GetInt(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "Eat_Skill_Item" + lj_Role_Name_Temp))
            {
                PlayerPrefs.SetInt(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "Eat_Skill_Item" + lj_Role_Name_Temp, LJ_LevelPlay_Eat_Skill_Item);
            }

            if (LJ_LevelPlay_Eat_Carrot > PlayerPrefs.GetInt(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "Eat_Carrot" + lj_Role_Name_Temp))
            {
                PlayerPrefs.SetInt(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "Eat_Carrot" + lj_Role_Name_Temp, LJ_LevelPlay_Eat_Carrot);
            }

            //重新更新資料面板

            lj_Show_Level_Data_Max_FUN();

        }
        else
        {
            // The role name is read once and used in every key below, so it has to match what
            // lj_Show_Level_Data_Max_FUN builds.
            string lj_Role_Name_Temp = lj_SaveData_Store_CS.LJ_Check_Now_Use_Role_Name_FUN();

            if (LJ_LevelPlay_Time < PlayerPrefs.GetFloat(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "UseTime" + lj_Role_Name_Temp))
            {
                PlayerPrefs.SetFloat(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "UseTime" + lj_Role_Name_Temp, LJ_LevelPlay_Time);
            }

            if (LJ_Player_Control_Center_CS.LJ_Player_Ball_Count < PlayerPrefs.GetInt(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "UseBall" + lj_Role_Name_Temp))
            {
                PlayerPrefs.SetInt(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "UseBall" + lj_Role_Name_Temp, LJ_Player_Control_Center_CS.LJ_Player_Ball_Count);
            }

            if (LJ_LevelPlay_Star > PlayerPrefs.GetInt(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "Star" + lj_Role_Name_Temp))
            {
                if (LJ_LevelPlay_Star == 3)
                {
                    // On the first 3-star clear of a normal level, the save data is asked to check
                    // for adding a puzzle, and 7 coins are paid. Neither happens again for that
                    // level and role.
                    lj_SaveData_Game_CS.LJ_Check_Add_Puzzle_FUN();
                    lj_SaveData_Player_CS.lj_Add_Game_Money_FUN(7);
                }
                PlayerPrefs.SetInt(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "Star" + lj_Role_Name_Temp, LJ_LevelPlay_Star);
            }

            if (LJ_LevelPlay_Eat_Skill_Item > PlayerPrefs.GetInt(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "Eat_Skill_Item" + lj_Role_Name_Temp))
            {
                PlayerPrefs.SetInt(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "Eat_Skill_Item" + lj_Role_Name_Temp, LJ_LevelPlay_Eat_Skill_Item);
            }

            if (LJ_LevelPlay_Eat_Carrot > PlayerPrefs.GetInt(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "Eat_Carrot" + lj_Role_Name_Temp))
            {
                // Pickup records keep the highest count ever reached.
                PlayerPrefs.SetInt(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "Eat_Carrot" + lj_Role_Name_Temp, LJ_LevelPlay_Eat_Carrot);
            }

            //重新更新資料面板

            lj_Show_Level_Data_Max_FUN();

            // Touches the star record of the following level. A negative stored value is raised to
            // 0, while a missing key reads as 0 and is left unwritten. For example, LJ_Level_Now 4
            // checks the "Level_5" star key.
            if (PlayerPrefs.GetInt(LJ_FB_UID + "Level_" + (LJ_Level_Now + 1).ToString() + "Star" + lj_Role_Name_Temp) < 0)
            {
                PlayerPrefs.SetInt(LJ_FB_UID + "Level_" + (LJ_Level_Now + 1).ToString() + "Star" + lj_Role_Name_Temp, 0);
            }
        }

    }

    //最大紀錄顯示
    void lj_Show_Level_Data_Max_FUN()
    {
        if (lj_SaveData_Game_CS.LJ_Is_Puzzle_Level == true)
        {
            //隱藏關卡
            string lj_Role_Name_Temp = lj_SaveData_Store_CS.LJ_Check_Now_Use_Role_Name_FUN();
            int Now_Puzzle_Level_Temp = lj_SaveData_Game_CS.LJ_Now_Puzzle;

            // Missing keys read as 0, so a level never played shows zeros. The key layout must
            // match LJ_Check_And_Save_Data_FUN exactly.
            LJ_UI_UseTime_Max_Text.text = (PlayerPrefs.GetFloat(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "UseTime" + lj_Role_Name_Temp)).ToString();
            LJ_UI_Ball_Count_Max_Text.text = PlayerPrefs.GetInt(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "UseBall" + lj_Role_Name_Temp).ToString();
            LJ_UI_Star_Max_Text.text = PlayerPrefs.GetInt(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "Star" + lj_Role_Name_Temp).ToString();
            LJ_UI_Eat_Skill_Item_Max_Text.text = PlayerPrefs.GetInt(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "Eat_Skill_Item" + lj_Role_Name_Temp).ToString();
            LJ_UI_Eat_Carrot_Max_Text.text = PlayerPrefs.GetInt(LJ_FB_UID + "PuzzleLevel_" + Now_Puzzle_Level_Temp.ToString() + "Eat_Carrot" + lj_Role_Name_Temp).ToString();

        }
        else
        {
            string lj_Role_Name_Temp = lj_SaveData_Store_CS.LJ_Check_Now_Use_Role_Name_FUN();

            // Normal levels use LJ_Level_Now, which is 0-based, as the key index.
            LJ_UI_UseTime_Max_Text.text = (PlayerPrefs.GetFloat(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "UseTime" + lj_Role_Name_Temp)).ToString();
            LJ_UI_Ball_Count_Max_Text.text = PlayerPrefs.GetInt(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "UseBall" + lj_Role_Name_Temp).ToString();
            LJ_UI_Star_Max_Text.text = PlayerPrefs.GetInt(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "Star" + lj_Role_Name_Temp).ToString();
            LJ_UI_Eat_Skill_Item_Max_Text.text = PlayerPrefs.GetInt(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "Eat_Skill_Item" + lj_Role_Name_Temp).ToString();
            LJ_UI_Eat_Carrot_Max_Text.text = PlayerPrefs.GetInt(LJ_FB_UID + "Level_" + LJ_Level_Now.ToString() + "Eat_Carrot" + lj_Role_Name_Temp).ToString();
        }
    }

    //更新星星UI
    public void LJ_UI_Update_Star_Score_FUN()
    {
        // Index 2 of the win conditions is the carrot target and index 1 is the item target, the
        // same indices the star count uses.
        LJ_GamePlay_Eat_Carrot_Max_TM.text = LJ_Win_Condition[2].ToString();
        LJ_GamePlay_Eat_Carrot_Now_TM.text = LJ_LevelPlay_Eat_Carrot.ToString();
        LJ_GamePlay_Skill_Item_Max_TM.text = LJ_Win_Condition[1].ToString();
        LJ_GamePlay_Skill_Item_Now_TM.text = LJ_LevelPlay_Eat_Skill_Item.ToString();
    }

    //更新遊戲內血量UI
    public void LJ_UI_Update_GamePlay_Life_FUN()
    {
        // All icons are switched off first, so a drop in lives removes the extra icons.
        LJ_GamePlay_Life_1_Go.SetActive(false);
        LJ_GamePlay_Life_2_Go.SetActive(false);
        LJ_GamePlay_Life_3_Go.SetActive(false);
        LJ_GamePlay_Life_4_Go.SetActive(false);
        LJ_GamePlay_Life_5_Go.SetActive(false);

        // Shows as many icons as LJ_Life, capped at five. For example, 7 lives shows 5 icons, and
        // 0 or a negative value shows none.
        if (lj_SaveData_Player_CS.LJ_Life >= 5)
        {
            LJ_GamePlay_Life_1_Go.SetActive(true);
            LJ_GamePlay_Life_2_Go.SetActive(true);
            LJ_GamePlay_Life_3_Go.SetActive(true);
            LJ_GamePlay_Life_4_Go.SetActive(true);
            LJ_GamePlay_Life_5_Go.SetActive(true);
        }
        else if (lj_SaveData_Player_CS.LJ_Life == 4)
        {
            LJ_GamePlay_Life_1_Go.SetActive(true);
            LJ_GamePlay_Life_2_Go.SetActive(true);
            LJ_GamePlay_Life_3_Go.SetActive(true);
            LJ_GamePlay_Life_4_Go.SetActive(true);
        }
        else if (lj_SaveData_Player_CS.LJ_Life == 3)
        {
            LJ_GamePlay_Life_1_Go.SetActive(true);
            LJ_GamePlay_Life_2_Go.SetActive(true);
            LJ_GamePlay_Life_3_Go.SetActive(true);
        }
        else if (lj_SaveData_Player_CS.LJ_Life == 2)
        {
            LJ_GamePlay_Life_1_Go.SetActive(true);
            LJ_GamePlay_Life_2_Go.SetActive(true);
        }
        else if (lj_SaveData_Player_CS.LJ_Life == 1)
        {
            LJ_GamePlay_Life_1_Go.SetActive(true);
        }
    }

    //載入這關關卡開始
    public void LJ_Load_Level_Start_FUN()
    {
        // In puzzle mode gameManager gets the puzzle index instead of LJ_Level_Now.
        if (lj_SaveData_Game_CS.LJ_Is_Puzzle_Level)
        {
            LJ_gameManager_CS.LJ_LoadLevel_FUN(lj_SaveData_Game_CS.LJ_Now_Puzzle);
        }
        else
        {
            LJ_gameManager_CS.LJ_LoadLevel_FUN(LJ_Level_Now);
        }
    }

    /////////////////////////////////////////////////////////////////////

    //選前進或後退關卡
    public void LJ_Change_NextLevel_FUN()
    {
        // Hides the success page and the first shot mask before the level confirmation page is
        // filled.
        LJ_gameManager_CS.ChallengeSuccess_Page_GO.SetActive(false);
        LJ_gameManager_CS.LJ_CanShot_Mask_GOS[0].SetActive(false);

        // Wraps past the last level. For example, with LJ_Level_Max 40, LJ_Level_Now 39 gives
        // (39+1)%40 = 0, the first level.
        LJ_Save_Level = (LJ_Level_Now + 1) % LJ_Level_Max;

        // The confirmation page shows the choice 1-based and loads a demo map for the same number.
        // The level only becomes current when LJ_Start_Level_FUN runs.
        lj_Common_UI_CS.LJ_Level_Sure_Page_Level_TM.text = (LJ_Save_Level + 1).ToString();

        lj_Common_UI_CS.LJ_Setting_Level_DemoMap_FUN((LJ_Save_Level + 1));

        // The save data receives the 0-based value here, not the 1-based one.
        lj_SaveData_Game_CS.LJ_Now_Level = LJ_Save_Level;
    }

    /// <summary>
    /// Same steps as choosing the next level, but LJ_Save_Level stays on the current level.
    /// </summary>
    public void LJ_Change_ReplayLevel_FUN()
    {
        LJ_gameManager_CS.ChallengeSuccess_Page_GO.SetActive(false);
        LJ_gameManager_CS.LJ_CanShot_Mask_GOS[0].SetActive(false);

        LJ_Save_Level = LJ_Level_Now;

        lj_Common_UI_CS.LJ_Level_Sure_Page_Level_TM.text = (LJ_Save_Level + 1).ToString();

        lj_Common_UI_CS.LJ_Setting_Level_DemoMap_FUN((LJ_Save_Level + 1));

        lj_SaveData_Game_CS.LJ_Now_Level = LJ_Save_Level;
    }

    //開始關卡
    public void LJ_Start_Level_FUN()
    {
        if (lj_Music_All_CS != null)
        {
            lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
        }

        // Commits the level picked by the next-level or replay method to both this class and the
        // save data.
        LJ_Level_Now = LJ_Save_Level;
        lj_SaveData_Game_CS.LJ_Now_Level = LJ_Save_Level;
        Debug.LogError(@"??????????????????? --- " + lj_SaveData_Game_CS.LJ_Now_Level);

        // Clears the drop count so the new attempt can produce its full number of items again.
        lj_Reset_Scene_FUN();

        // Setting levelComplete also stops the clock in Update until something else changes the
        // state.
        LJ_gameManager_CS.gameState = GameStates.levelComplete;

        LJ_UI_Level_Text.text = (LJ_Level_Now + 1).ToString();

        LJ_LevelPlay_Time = 0;
        LJ_LevelPlay_Eat_Skill_Item = 0;
        LJ_LevelPlay_Eat_Carrot = 0;
        LJ_UI_UseTime_Text.text = LJ_LevelPlay_Time.ToString();
        LJ_UI_Eat_Skill_Item_Text.text = LJ_LevelPlay_Eat_Skill_Item.ToString();
        LJ_UI_Eat_Carrot_Text.text = LJ_LevelPlay_Eat_Carrot.ToString();

        // Also clears the ball-count and star texts, which the lines above leave unchanged.
        lj_Reset_Data_UI_FUN();

        // Loads the records for the newly chosen level.
        lj_Show_Level_Data_Max_FUN();
    }

    /// <summary>
    /// Writes "0" into the time, ball-count and star texts, whatever the counters hold.
    /// </summary>
    void lj_Reset_Data_UI_FUN()
    {
        LJ_UI_UseTime_Text.text = "0";
        LJ_UI_Ball_Count_Text.text = "0";
        LJ_UI_Star_Text.text = "0";
    }

    /// <summary>
    /// Resets only the drop count. The cooldown flag lj_Appear_Skill_Item is left as it is.
    /// </summary>
    void lj_Reset_Scene_FUN()
    {
        lj_Create_Skill_Item_Count_Now = 0;
    }

    //產生道具
    public PowerType LJ_Appear_Skill_Item_FUN()
    {
        // Three tiers follow. Next is twice the item target and serves as the limit for the second
        // tier.
        int Next = LJ_Win_Condition[1] * 2;

        // First tier: when the remaining bricks minus one are at or below the item target and
        // fewer drops than the target have been made, a drop is guaranteed, defaulting to lengthen
        // if no band matches. Random.Range with ints returns 0 to 99.
        if (LJ_gameManager_CS.LJ_Get_Bricks_Count_FUN() - 1 <= LJ_Win_Condition[1] && LJ_Win_Condition[1] > lj_Create_Skill_Item_Count_Now)
        {

            int num_temp = Random.Range(0, 100);
            PowerType temp_Power = PowerType.lengthen;

            // Each band covers the roll range from the previous threshold up to the next one. The
            // inequality test skips bands of zero width. For example, with thresholds
            // 10,20,30,40,50,60,70 a roll of 35 gives shorter, and a roll of 85 falls through to
            // the lengthen default.
            if (num_temp < LJ_Skill_Item_Percentage[0])
            {//雷射
                temp_Power = PowerType.laser;
            }
            else if (num_temp >= LJ_Skill_Item_Percentage[0] && num_temp < LJ_Skill_Item_Percentage[1] && LJ_Skill_Item_Percentage[0] != LJ_Skill_Item_Percentage[1])
            {//球加速
                temp_Power = PowerType.ball_fast;
            }
            else if (num_temp >= LJ_Skill_Item_Percentage[1] && num_temp < LJ_Skill_Item_Percentage[2] && LJ_Skill_Item_Percentage[1] != LJ_Skill_Item_Percentage[2])
            {//加長
                temp_Power = PowerType.lengthen;
            }
            else if (num_temp >= LJ_Skill_Item_Percentage[2] && num_temp < LJ_Skill_Item_Percentage[3] && LJ_Skill_Item_Percentage[2] != LJ_Skill_Item_Percentage[3])
            {//縮短
                temp_Power = PowerType.shorter;
            }
            else if (num_temp >= LJ_Skill_Item_Percentage[3] && num_temp < LJ_Skill_Item_Percentage[4] && LJ_Skill_Item_Percentage[3] != LJ_Skill_Item_Percentage[4])
            {//複製球
                temp_Power = PowerType.copy_ball;
            }
            else if (num_temp >= LJ_Skill_Item_Percentage[4] && num_temp < LJ_Skill_Item_Percentage[5] && LJ_Skill_Item_Percentage[4] != LJ_Skill_Item_Percentage[5])
            {//貫穿
                temp_Power = PowerType.through;
            }
            else if (num_temp >= LJ_Skill_Item_Percentage[5] && num_temp < LJ_Skill_Item_Percentage[6] && LJ_Skill_Item_Percentage[5] != LJ_Skill_Item_Percentage[6])
            {//防護牆
                temp_Power = PowerType.protection;
            }

            // Counted even when the default was used, so this tier stops after LJ_Win_Condition[1]
            // drops.
            lj_Create_Skill_Item_Count_Now++;

            return temp_Power;

        }
        else if (LJ_gameManager_CS.LJ_Get_Bricks_Count_FUN() <= Next && Next > lj_Create_Skill_Item_Count_Now)
        {
            // Second tier: it applies while the remaining bricks are at most Next and fewer than
            // Next drops have been made. Every threshold is doubled here.
            PowerType temp_Power2 = PowerType.none;
            int num_temp2 = Random.Range(0, 100);

            // With doubled thresholds 20,40,60,80,100,120,140 a roll of 35 gives ball_fast. Bands
            // above 99 can never be reached by the roll.
            if (num_temp2 < LJ_Skill_Item_Percentage[0] * 2)
            {//雷射
                temp_Power2 = PowerType.laser;
            }
            else if (num_temp2 >= LJ_Skill_Item_Percentage[0] * 2 && num_temp2 < LJ_Skill_Item_Percentage[1] * 2 && LJ_Skill_Item_Percentage[0] * 2 != LJ_Skill_Item_Percentage[1] * 2)
            {//球加速
                temp_Power2 = PowerType.ball_fast;
            }
            else if (num_temp2 >= LJ_Skill_Item_Percentage[1] * 2 && num_temp2 < LJ_Skill_Item_Percentage[2] * 2 && LJ_Skill_Item_Percentage[1] * 2 != LJ_Skill_Item_Percentage[2] * 2)
            {//加長
                temp_Power2 = PowerType.lengthen;
            }
            else if (num_temp2 >= LJ_Skill_Item_Percentage[2] * 2 && num_temp2 < LJ_Skill_Item_Percentage[3] * 2 && LJ_Skill_Item_Percentage[2] * 2 != LJ_Skill_Item_Percentage[3] * 2)
            {//縮短
                temp_Power2 = PowerType.shorter;
            }
            else if (num_temp2 >= LJ_Skill_Item_Percentage[3] * 2 && num_temp2 < LJ_Skill_Item_Percentage[4] * 2 && LJ_Skill_Item_Percentage[3] * 2 != LJ_Skill_Item_Percentage[4] * 2)
            {//複製球
                temp_Power2 = PowerType.copy_ball;
            }
            else if (num_temp2 >= LJ_Skill_Item_Percentage[4] * 2 && num_temp2 < LJ_Skill_Item_Percentage[5] * 2 && LJ_Skill_Item_Percentage[4] * 2 != LJ_Skill_Item_Percentage[5] * 2)
            {//貫穿
                temp_Power2 = PowerType.through;
            }
            else if (num_temp2 >= LJ_Skill_Item_Percentage[5] * 2 && num_temp2 < LJ_Skill_Item_Percentage[6] * 2 && LJ_Skill_Item_Percentage[5] * 2 != LJ_Skill_Item_Percentage[6] * 2)
            {//防護牆
                temp_Power2 = PowerType.protection;
            }
            else
            {
                temp_Power2 = PowerType.none;
            }

            // This tier counts a drop even when the result is none.
            lj_Create_Skill_Item_Count_Now++;

            return temp_Power2;

        }
        else
        {
            // Third tier: calls are limited by a flag that the Invoke below clears after 0.3
            // seconds. Calls made in between return none without rolling.
            if (lj_Appear_Skill_Item == false)
            {
                lj_Appear_Skill_Item = true;
                // Any pending clear is cancelled before a new one is scheduled, so only one timer
                // is ever waiting.
                CancelInvoke("lj_Wait_Appear_Skill_Item_FUN");
                Invoke("lj_Wait_Appear_Skill_Item_FUN", 0.3f);

                int num_temp = Random.Range(0, 100);
                PowerType temp_Power = PowerType.none;

                if (num_temp < LJ_Skill_Item_Percentage[0])
                {//雷射
                    temp_Power = PowerType.laser;
                }
                else if (num_temp >= LJ_Skill_Item_Percentage[0] && num_temp < LJ_Skill_Item_Percentage[1] && LJ_Skill_Item_Percentage[0] != LJ_Skill_Item_Percentage[1])
                {//球加速
                    temp_Power = PowerType.ball_fast;
                }
                else if (num_temp >= LJ_Skill_Item_Percentage[1] && num_temp < LJ_Skill_Item_Percentage[2] && LJ_Skill_Item_Percentage[1] != LJ_Skill_Item_Percentage[2])
                {//加長
                    temp_Power = PowerType.lengthen;
                }
                else if (num_temp >= LJ_Skill_Item_Percentage[2] && num_temp < LJ_Skill_Item_Percentage[3] && LJ_Skill_Item_Percentage[2] != LJ_Skill_Item_Percentage[3])
                {//縮短
                    temp_Power = PowerType.shorter;
                }
                else if (num_temp >= LJ_Skill_Item_Percentage[3] && num_temp < LJ_Skill_Item_Percentage[4] && LJ_Skill_Item_Percentage[3] != LJ_Skill_Item_Percentage[4])
                {//複製球
                    temp_Power = PowerType.copy_ball;
                }
                else if (num_temp >= LJ_Skill_Item_Percentage[4] && num_temp < LJ_Skill_Item_Percentage[5] && LJ_Skill_Item_Percentage[4] != LJ_Skill_Item_Percentage[5])
                {//貫穿
                    temp_Power = PowerType.through;
                }
                else if (num_temp >= LJ_Skill_Item_Percentage[5] && num_temp < LJ_Skill_Item_Percentage[6] && LJ_Skill_Item_Percentage[5] != LJ_Skill_Item_Percentage[6])
                {//防護牆
                    temp_Power = PowerType.protection;
                }
                else
                {
                    temp_Power = PowerType.none;
                }

                // Here only real drops are counted, unlike the second tier.
                if (temp_Power != PowerType.none)
                {
                    lj_Create_Skill_Item_Count_Now++;
                }

                return temp_Power;
            }
            else
            {
                return PowerType.none;
            }
        }
    }

    //產生道具 - 平均分配 - 有利
    public PowerType LJ_Appear_Skill_Item_Average_Positive_FUN()
    {
        // Five power types at 20 each on a 0 to 99 roll. It does not use the level's thresholds or
        // the drop count.
        int num_temp = Random.Range(0, 100);
        PowerType temp_Power = PowerType.none;

        if (num_temp < 20)
        {//雷射
            temp_Power = PowerType.laser;
        }
        else if (num_temp >= 20 && num_temp < 40)
        {//加長
            temp_Power = PowerType.lengthen;
        }
        else if (num_temp >= 40 && num_temp < 60)
        {//複製球
            temp_Power = PowerType.copy_ball;
        }
        else if (num_temp >= 60 && num_temp < 80)
        {//貫穿
            temp_Power = PowerType.through;
        }
        else
        {//防護牆
            temp_Power = PowerType.protection;
        }

        return temp_Power;
    }

    //產生道具 - 平均分配 - 不利
    public PowerType LJ_Appear_Skill_Item_Average_Negative_FUN()
    {
        // An even split between ball_fast and shorter, again ignoring the level thresholds and the
        // drop count.
        int num_temp = Random.Range(0, 100);
        PowerType temp_Power = PowerType.none;

        if (num_temp < 50)
        {//球加速
            temp_Power = PowerType.ball_fast;
        }
        else
        {//縮短
            temp_Power = PowerType.shorter;
        }

        return temp_Power;
    }

    /// <summary>
    /// Invoked by name from the third drop tier, so renaming it would break that Invoke call.
    /// </summary>
    void lj_Wait_Appear_Skill_Item_FUN()
    {
        lj_Appear_Skill_Item = false;
    }
    //讀取關卡
    public void LJ_Load_SceneLevel_FUN(int level)
    {
        // The test-level flag wins over puzzle mode. Puzzle mode ignores the parameter and uses
        // LJ_Now_Puzzle plus one. Normal levels use level plus one, for example level 4 loads
        // Scene_Level_5.
        TextAsset LJ_CSVFile_Temp;

        if (LJ_gameManager_CS.LJ_IS_Test_Level)
        {
            LJ_CSVFile_Temp = Resources.Load("Level_Normal/Scene_Level_1") as TextAsset;
        }
        else if (lj_SaveData_Game_CS.LJ_Is_Puzzle_Level)
        {
            //隱藏關卡
            LJ_CSVFile_Temp = Resources.Load("Level_Puzzle/Scene_Level_" + (lj_SaveData_Game_CS.LJ_Now_Puzzle + 1).ToString()) as TextAsset;
        }
        else
        {
            LJ_CSVFile_Temp = Resources.Load("Level_Normal/Scene_Level_" + (level + 1).ToString()) as TextAsset;
        }

        // On a missing resource, the thresholds and win conditions keep their earlier values.
        if (LJ_CSVFile_Temp == null)
        {
            Debug.LogError("Scene_Level_Error");
            return;
        }

        string LJ_Level_Temp = LJ_CSVFile_Temp.text;
        // Only tabs are removed. Sections are split on '@' and values on ','.
        LJ_Level_Temp = LJ_Level_Temp.Replace("\t", string.Empty);

        int temp_Maximum = 0;

        // Section 0 holds the drop chances, section 1 the special event and section 2 the win
        // conditions. Any later section is read but matches no case.
        string[] LJ_Level_Max_Temp_1 = LJ_Level_Temp.Split('@');

        foreach (string str1 in LJ_Level_Max_Temp_1)
        {
            if (str1 != null)
            {
                string[] LJ_Level_Max_Temp_2 = str1.Split(',');

                int temp_Next = 0;

                for (int i = 0; i < LJ_Level_Max_Temp_2.Length; i++)
                {
                    // Empty cells are skipped but still use up their column index, so the value
                    // positions stay fixed.
                    if (LJ_Level_Max_Temp_2[i] == string.Empty)
                    {
                        continue;
                    }

                    int lj_num_temp = System.Convert.ToInt32(LJ_Level_Max_Temp_2[i]);

                    switch (temp_Maximum)
                    {
                        case 0:
                            //道具出現機率
                            LJ_Skill_Item_Percentage[i] = lj_num_temp + temp_Next;
                            temp_Next += lj_num_temp;
                            break;
                        case 1:
                            //特殊關卡
                            LJ_Special_Level_Event = lj_num_temp;
                            break;
                        case 2:
                            //過關條件
                            LJ_Win_Condition[i] = lj_num_temp;
                            break;
                    }
                }
            }
            // Advances once per '@' section, including empty ones, so an extra '@' moves every
            // later section down by one.
            temp_Maximum++;
        }
    }

    //建立道具
    public void LJ_Create_Skill_Item_FUN(Vector3 lj_create_position)
    {
        // Every call goes through the drop tiers, so it can raise the drop count or start the
        // cooldown even when nothing is created.
        PowerType power_Temp = LJ_Appear_Skill_Item_FUN();

        if (power_Temp != PowerType.none)
        {
            // The new item gets its power type from LJ_Setting_SKill_Item_FUN and is then
            // registered with gameManager's item list.
            GameObject power_Item_GO_Temp = (GameObject)Instantiate(LJ_Skill_Item_GO, lj_create_position, Quaternion.identity);
            power_Item_GO_Temp.GetComponent<LJ_SKill_Item_Controller>().LJ_Setting_SKill_Item_FUN(power_Temp);

            //加入道具----------------
            LJ_gameManager_CS.LJ_Add_Skill_Item_To_List_FUN(power_Item_GO_Temp);
        }
    }

    //------------------------------

    public void GM_Change_NextLevel_FUN()
    {
        // Moves forward in place. Unlike LJ_Change_NextLevel_FUN it does not write LJ_Now_Level to
        // the save data.
        lj_Reset_Scene_FUN();

        LJ_gameManager_CS.gameState = GameStates.levelComplete;
        // Wraps around, so LJ_Level_Now 39 with a maximum of 40 gives 0.
        LJ_Level_Now = (LJ_Level_Now + 1) % LJ_Level_Max;

        LJ_UI_Level_Text.text = (LJ_Level_Now + 1).ToString();

        LJ_LevelPlay_Time = 0;
        LJ_LevelPlay_Eat_Skill_Item = 0;
        LJ_LevelPlay_Eat_Carrot = 0;
        LJ_UI_UseTime_Text.text = LJ_LevelPlay_Time.ToString();
        LJ_UI_Eat_Skill_Item_Text.text = LJ_LevelPlay_Eat_Skill_Item.ToString();
        LJ_UI_Eat_Carrot_Text.text = LJ_LevelPlay_Eat_Carrot.ToString();

        lj_Reset_Data_UI_FUN();
        lj_Show_Level_Data_Max_FUN();
    }

    /// <summary>
    /// Moves back one level, wrapping from the first level to the last, and stores the result in
    /// the save data.
    /// </summary>
    public void GM_Change_PreviousLevel_FUN()
    {
        lj_Reset_Scene_FUN();

        LJ_gameManager_CS.gameState = GameStates.levelComplete;
        // C# % keeps the sign of the left side, so 0 - 1 gives -1 % 40 = -1, and the check below
        // turns it into 39.
        LJ_Level_Now = (LJ_Level_Now - 1) % LJ_Level_Max;

        if (LJ_Level_Now < 0)
        {
            LJ_Level_Now = LJ_Level_Max - 1;
        }

        lj_SaveData_Game_CS.LJ_Now_Level = LJ_Level_Now;

        LJ_UI_Level_Text.text = (LJ_Level_Now + 1).ToString();

        LJ_LevelPlay_Time = 0;
        LJ_LevelPlay_Eat_Skill_Item = 0;
        LJ_LevelPlay_Eat_Carrot = 0;
        LJ_UI_UseTime_Text.text = LJ_LevelPlay_Time.ToString();
        LJ_UI_Eat_Skill_Item_Text.text = LJ_LevelPlay_Eat_Skill_Item.ToString();
        LJ_UI_Eat_Carrot_Text.text = LJ_LevelPlay_Eat_Carrot.ToString();

        lj_Reset_Data_UI_FUN();
        lj_Show_Level_Data_Max_FUN();
    }

    /// <summary>
    /// Keeps the level index and resets the drop count, the counters and the texts for another
    /// attempt.
    /// </summary>
    public void GM_Replay_Level_FUN()
    {
        lj_Reset_Scene_FUN();

        LJ_Replay_BOO = true;
        // Like the level change methods, this stops the clock in Update until the state changes
        // again.
        LJ_gameManager_CS.gameState = GameStates.levelComplete;

        LJ_LevelPlay_Time = 0;
        LJ_LevelPlay_Eat_Skill_Item = 0;
        LJ_LevelPlay_Eat_Carrot = 0;
        LJ_UI_UseTime_Text.text = LJ_LevelPlay_Time.ToString();
        LJ_UI_Eat_Skill_Item_Text.text = LJ_LevelPlay_Eat_Skill_Item.ToString();
        LJ_UI_Eat_Carrot_Text.text = LJ_LevelPlay_Eat_Carrot.ToString();

        lj_Reset_Data_UI_FUN();
        lj_Show_Level_Data_Max_FUN();
    }
}
