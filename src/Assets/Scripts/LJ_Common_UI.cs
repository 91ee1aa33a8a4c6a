/*
 * Runs the game's shared overlay pages by turning child GameObjects on and off. These are the
 * level confirmation page, store sections, settings, tips, explanation and reward pages, and a
 * twelve-cell puzzle picture. Callers ask for a page with a Common_Page or Tip_Page value.
 * Explanation and reward requests are shown at once, or added to a wait list if that page is
 * already open; Update then takes one entry per frame after the open page is hidden. Save-data
 * components found in Awake supply stars, level, character, life and item counts, and the texture
 * loader is told which page is about to appear. Two query methods tell other code whether the open
 * overlays should block shooting or pause time.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Nearly every public field is an inspector reference to a page or part of a page. The methods
/// only toggle them, so a reference left unassigned makes the method that touches it throw.
/// </summary>
public class LJ_Common_UI : MonoBehaviour
{

    /// <summary>
    /// Optional: every use is null-checked, so the UI works without sound when no LJ_Music_All
    /// object is found.
    /// </summary>
    LJ_Music_All lj_Music_All_CS;
    /// <summary>
    /// Public and assigned in the inspector, not looked up in Awake. It is called without a null
    /// check each time a common page, tip page or puzzle picture opens.
    /// </summary>
    public LJ_Load_Resources_Texture_System LJ_Load_Resources_Texture_System_CS;
    /// <summary>
    /// These three are filled only if an object named LJ_SaveData is found in Awake. The level
    /// page, life-warning text and puzzle view read them without checks, so that object must exist
    /// before those methods run.
    /// </summary>
    LJ_SaveData_Store lj_SaveData_Store_CS;
    LJ_SaveData_Game lj_SaveData_Game_CS;
    LJ_SaveData_Player lj_SaveData_Player_CS;

    public GameObject LJ_Level_Sure_Page_GO;
    public GameObject LJ_Store_Page_GO;
    public GameObject LJ_Setting_Page_GO;
    public GameObject LJ_SUI_Setting_Page_InGame_GO;
    public GameObject LJ_SUI_Setting_Page_No_InGame_GO;
    public GameObject LJ_BGM_Image_Open_GO;
    public GameObject LJ_BGM_Image_Close_GO;
    public GameObject LJ_Sound_Image_Open_GO;
    public GameObject LJ_Sound_Image_Close_GO;
    public GameObject LJ_Quit_Page_GO;
    public GameObject LJ_Loading_Page_GO;
    public GameObject LJ_Life_Warn_Page_GO;
    public GameObject LJ_Life_Warn_Page_ExtraBall_Select_Count_GO;

    public TextMesh LJ_Level_Sure_Page_Level_TM;
    public TextMesh LJ_BuyItem_ExtraBall_TM;
    public TextMesh LJ_BuyMoney_TM;
    public TextMesh LJ_Item_Store_Own_Count_TM;
    public TextMesh LJ_Item_Store_Buy_Count_TM;
    public TextMesh LJ_Item_Store_Buy_TotalMoney_TM;

    public TextMesh LJ_Level_Sure_PlayerSkill_DestroyBlackBrick_TM;
    public TextMesh LJ_Level_Sure_PlayerSkill_AttackRangeBig_TM;
    public TextMesh LJ_Level_Sure_PlayerSkill_AddBallPower_TM;

    public GameObject LJ_Level_Sure_PlayerSkill_DestroyBlackBrick_Go;
    public GameObject LJ_Level_Sure_PlayerSkill_AttackRangeBig_Go;
    public GameObject LJ_Level_Sure_PlayerSkill_AddBallPower_Go;

    public GameObject LJ_Level_Sure_Page_Body_Role_Blue_GO;
    public GameObject LJ_Level_Sure_Page_Body_Role_Pink_GO;
    public GameObject LJ_Level_Sure_Page_Body_Role_Black_GO;

    /// <summary>
    /// Star icons on the level page, lit by the saved star count.
    /// </summary>
    public GameObject LJ_Level_Sure_Star_1_Go;
    public GameObject LJ_Level_Sure_Star_2_Go;
    public GameObject LJ_Level_Sure_Star_3_Go;

    public GameObject LJ_Store_Page_Main_GO;
    public GameObject LJ_Store_Page_Character_GO;
    public GameObject LJ_Store_Page_BackPack_GO;
    public GameObject LJ_Store_Page_GameMoney_GO;

    public GameObject LJ_Store_Page_BackPack_1_1_All_Item_GO;
    public GameObject LJ_Store_Page_BackPack_1_2_Buy_Item_Page_GO;

    public GameObject LJ_BackPack_BackPack_ExtraBall_GO;
    public GameObject LJ_BackPack_PlayerSkill_DestroyBlackBrick_GO;
    public GameObject LJ_BackPack_PlayerSkill_AttackRangeBig_GO;
    public GameObject LJ_BackPack_PlayerSkill_AddBallPower_GO;

    public GameObject LJ_Store_Page_BackPack_1_1_All_Character_GO;
    public GameObject LJ_Store_Page_BackPack_1_2_Information_Character_Page;

    public GameObject LJ_Body_Role_Blue_GO;
    public GameObject LJ_Body_Role_Pink_GO;
    public GameObject LJ_Body_Role_Black_GO;

    public GameObject LJ_Role_Blue_Word_GO;
    public GameObject LJ_Role_Pink_Word_GO;
    public GameObject LJ_Role_Black_Word_GO;

    public GameObject LJ_BTN_Character_Buy_GO;
    public GameObject LJ_BTN_Character_Select_GO;
    public TextMesh LJ_Character_Sell_Count_TM;

    public GameObject LJ_Tip_Page_GO;
    public GameObject LJ_Tip_Page_NoMoney_GO;
    public GameObject LJ_Tip_Page_NoLife_GO;
    public GameObject LJ_Tip_Page_LoginError_GO;
    public GameObject LJ_Tip_Page_NoSkill_GO;
    public GameObject LJ_Tip_Page_EveryDay_Item_GO;
    public GameObject LJ_Tip_Page_NoSatisfy_Or_AlreadyGet_GO;
    public GameObject LJ_Tip_Page_Give_Player_Skill_GO;
    public GameObject LJ_Tip_Page_Need_Login_FB_GO;

    public GameObject LJ_Explanation_Page_GO;
    /// <summary>
    /// Explanation pages requested while one was already open. New entries go to the end and Update
    /// always takes the first, so requests are shown in the order made. Duplicates are kept.
    /// </summary>
    private List<Common_Page> LJ_Explanation_Wait_Open_Page_List;
    public GameObject LJ_Explanation_Page_GamePlay_Way_GO;
    public GameObject LJ_Explanation_Page_Skill_Item_GO;
    public GameObject LJ_Explanation_News_Init_GO;
    public GameObject LJ_Explanation_Player_Skill_Show_GO;
    public GameObject LJ_Explanation_Player_Skill_Show_Frame_GO;

    public GameObject LJ_Reward_Page_GO;
    public TextMesh LJ_Reward_Count_TM;
    /// <summary>
    /// Same waiting idea for reward pages, but each entry keeps both the page type and the count to
    /// display.
    /// </summary>
    private List<lj_Reward_Class> LJ_Reward_Wait_Open_Page_List;
    public GameObject LJ_Reward_Page_Get_Blue_GO;
    public GameObject LJ_Reward_Page_Get_Pink_GO;
    public GameObject LJ_Reward_Page_Get_Black_GO;
    public GameObject LJ_Reward_Page_Get_PlayerSkill_BallPower_GO;
    public GameObject LJ_Reward_Page_Get_PlayerSkill_BallRange_GO;
    public GameObject LJ_Reward_Page_Get_PlayerSkill_DestroyBlack_GO;
    public GameObject LJ_Reward_Page_Get_Life_GO;
    public GameObject LJ_Reward_Page_Get_GameMoney_GO;
    public GameObject LJ_Reward_Page_Get_ExtraBall_GO;
    public GameObject LJ_Reward_Page_Get_Puzzle_GO;

    public Texture[] LJ_Demo_Map_Textures;
    public MeshRenderer LJ_Demo_Map_MR;

    public TextMesh LJ_Life_Warn_Page_Life_TM;
    public TextMesh LJ_Life_Warn_Page_Extra_TM;


    public GameObject LJ_UI_Puzzle_GO;
    /// <summary>
    /// Black covers for a grid of 4 rows by 3 columns, named row_column. Hiding a cover marks that
    /// cell as uncovered in the puzzle view.
    /// </summary>
    public GameObject LJ_UI_Puzzle_Mask_Black_1_1_GO;
    public GameObject LJ_UI_Puzzle_Mask_Black_1_2_GO;
    public GameObject LJ_UI_Puzzle_Mask_Black_1_3_GO;
    public GameObject LJ_UI_Puzzle_Mask_Black_2_1_GO;
    public GameObject LJ_UI_Puzzle_Mask_Black_2_2_GO;
    public GameObject LJ_UI_Puzzle_Mask_Black_2_3_GO;
    public GameObject LJ_UI_Puzzle_Mask_Black_3_1_GO;
    public GameObject LJ_UI_Puzzle_Mask_Black_3_2_GO;
    public GameObject LJ_UI_Puzzle_Mask_Black_3_3_GO;
    public GameObject LJ_UI_Puzzle_Mask_Black_4_1_GO;
    public GameObject LJ_UI_Puzzle_Mask_Black_4_2_GO;
    public GameObject LJ_UI_Puzzle_Mask_Black_4_3_GO;

    /// <summary>
    /// Light covers matching the black ones cell for cell. The puzzle view turns them all off and
    /// picks one pair as the animation target.
    /// </summary>
    public GameObject LJ_UI_Puzzle_Mask_Light_1_1_GO;
    public GameObject LJ_UI_Puzzle_Mask_Light_1_2_GO;
    public GameObject LJ_UI_Puzzle_Mask_Light_1_3_GO;
    public GameObject LJ_UI_Puzzle_Mask_Light_2_1_GO;
    public GameObject LJ_UI_Puzzle_Mask_Light_2_2_GO;
    public GameObject LJ_UI_Puzzle_Mask_Light_2_3_GO;
    public GameObject LJ_UI_Puzzle_Mask_Light_3_1_GO;
    public GameObject LJ_UI_Puzzle_Mask_Light_3_2_GO;
    public GameObject LJ_UI_Puzzle_Mask_Light_3_3_GO;
    public GameObject LJ_UI_Puzzle_Mask_Light_4_1_GO;
    public GameObject LJ_UI_Puzzle_Mask_Light_4_2_GO;
    public GameObject LJ_UI_Puzzle_Mask_Light_4_3_GO;
    public GameObject LJ_UI_Puzzle_Light_GO;

    public GameObject LJ_UI_Puzzle_1_GO;
    public GameObject LJ_UI_Puzzle_2_GO;
    public GameObject LJ_UI_Puzzle_3_GO;

    public GameObject LJ_UI_Puzzle_Star_1_GO;
    public GameObject LJ_UI_Puzzle_Star_2_GO;
    public GameObject LJ_UI_Puzzle_Star_3_GO;
    public TextMesh LJ_UI_Puzzle_Level_TM;
    public GameObject LJ_UI_Puzzle_Enter_BTN_GO;
    public GameObject LJ_UI_Puzzle_Next_Before_MR_GO;
    public GameObject LJ_UI_Puzzle_Close_BTN_MR_GO;

    /// <summary>
    /// 1000 is the idle value that Update tests for. LJ_Show_Puzzle_UI_FUN writes the puzzle count
    /// here, and from then on any value of zero or below makes Update call lj_Puzzle_Animation_FUN
    /// every frame for as long as it stays there.
    /// </summary>
    int lj_Show_Puzzle_Light_Animation = 1000;
    /// <summary>
    /// Step and timer are reset to zero each time the puzzle view opens.
    /// </summary>
    int lj_Puzzle_Animation_Step;
    float lj_Puzzle_Animation_Time;
    /// <summary>
    /// The cover pair of the cell uncovered last, chosen from the puzzle count.
    /// </summary>
    GameObject lj_Puzzle_Animation_Target_Black;
    GameObject lj_Puzzle_Animation_Target_Light;

    public TextMesh LJ_PlayerSkill_DestroyBlackBrick_TM;
    public TextMesh LJ_PlayerSkill_AttackRangeBig_TM;
    public TextMesh LJ_PlayerSkill_AddBallPower_TM;

    #region public function
    /// <summary>
    /// The two wait lists are created here, before the first Update reads their Count.
    /// DontDestroyOnLoad keeps this UI and its lists alive across scene loads, so pages stay open
    /// across a load unless LJ_Change_Scene_Clear_UI_FUN hides them.
    /// </summary>
    void Awake()
    {
        LJ_Explanation_Wait_Open_Page_List = new List<Common_Page>();
        LJ_Reward_Wait_Open_Page_List = new List<lj_Reward_Class>();
        DontDestroyOnLoad(gameObject);

        // GameObject.Find only returns active objects, so an inactive LJ_SaveData or LJ_Music_All
        // leaves its references null.
        if (GameObject.Find("LJ_SaveData"))
        {
            lj_SaveData_Store_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Store>();
            lj_SaveData_Game_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
            lj_SaveData_Player_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>();
        }

        if (GameObject.Find("LJ_Music_All"))
        {
            lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
        }

    }

    /// <summary>
    /// At most one queued explanation and one queued reward are shown per frame, and each only
    /// while its page root is closed.
    /// </summary>
    void Update()
    {
        if (LJ_Explanation_Wait_Open_Page_List.Count > 0 && !LJ_Explanation_Page_GO.activeSelf)
        {
            // Only the first element is used. Removing it and breaking at once means the
            // enumerator never moves on over the changed list, which would throw
            // InvalidOperationException. The replay goes through LJ_Show_Common_Page_FUN, so it
            // plays the button sound and hides the settings and life-warning pages again.
            foreach (Common_Page page in LJ_Explanation_Wait_Open_Page_List)
            {
                LJ_Show_Common_Page_FUN(page);
                LJ_Explanation_Wait_Open_Page_List.Remove(page);
                break;
            }
        }

        // Same pattern for rewards: the stored type and count are passed back to
        // LJ_Show_Reward_Page_FUN. That method shows the reward at once because the reward page is
        // closed.
        if (LJ_Reward_Wait_Open_Page_List.Count > 0 && !LJ_Reward_Page_GO.activeSelf)
        {
            foreach (lj_Reward_Class Reward_Class in LJ_Reward_Wait_Open_Page_List)
            {
                LJ_Show_Reward_Page_FUN(Reward_Class.lj_Common_Page, Reward_Class.lj_Count);
                LJ_Reward_Wait_Open_Page_List.Remove(Reward_Class);
                break;
            }
        }

        // 1000 means no puzzle view has been opened yet. After one opens, a stored count of zero
        // (all cells uncovered) or a negative partial count keeps this branch running each frame;
        // star counts 1 to 3 do not.
        if (lj_Show_Puzzle_Light_Animation != 1000 && lj_Show_Puzzle_Light_Animation <= 0)
        {
            lj_Puzzle_Animation_FUN();
        }
    }

    /// <summary>
    /// Switches on lj_Puzzle_Animation_Step, which LJ_Show_Puzzle_UI_FUN resets to 0. Case 0 leaves
    /// every object as it is.
    /// </summary>
    private void lj_Puzzle_Animation_FUN()
    {
        switch (lj_Puzzle_Animation_Step)
        {
            case 0:
                break;
        }
    }

    /// <summary>
    /// Every call, even one that only queues, plays the button sound, hides the life-warning and
    /// settings pages, and passes this page type to the texture loader. A queued explanation
    /// therefore runs these steps twice: once when requested and once when Update replays it.
    /// </summary>
    public void LJ_Show_Common_Page_FUN(Common_Page lj_common_page_type)
    {

        if (lj_Music_All_CS != null)
        {
            lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
        }

        LJ_Life_Warn_Page_GO.SetActive(false);
        LJ_Setting_Page_GO.SetActive(false);

        // Textures are requested before the switch below enables any page object.
        LJ_Load_Resources_Texture_System_CS.LJ_Load_Resources_Texture_System_FUN(lj_common_page_type);

        switch (lj_common_page_type)
        {

            case Common_Page.Level_Sure:

                // Only counts of 1, 2 or 3 light stars. Zero or any other value leaves all three
                // hidden.
                int Star_Count = lj_SaveData_Game_CS.LJ_Return_Level_Star_Count_FUN();

                // Cleared first so stars from a previously shown level do not remain.
                LJ_Level_Sure_Star_1_Go.SetActive(false);
                LJ_Level_Sure_Star_2_Go.SetActive(false);
                LJ_Level_Sure_Star_3_Go.SetActive(false);

                switch (Star_Count)
                {
                    case 1:
                        LJ_Level_Sure_Star_1_Go.SetActive(true);
                        break; 
                    case 2:
                        LJ_Level_Sure_Star_1_Go.SetActive(true);
                        LJ_Level_Sure_Star_2_Go.SetActive(true);
                        break;
                    case 3:
                        LJ_Level_Sure_Star_1_Go.SetActive(true);
                        LJ_Level_Sure_Star_2_Go.SetActive(true);
                        LJ_Level_Sure_Star_3_Go.SetActive(true);
                        break;
                }


                

                // Runs before the level-specific flag settings below, so a flag set there is not
                // undone by this call.
                lj_SaveData_Player_CS.LJ_Reset_All_PlayerSkill_FUN();

                // Hidden first so only the body chosen below stays on. A character value matching
                // none of the three leaves all hidden.
                LJ_Level_Sure_Page_Body_Role_Blue_GO.SetActive(false);
                LJ_Level_Sure_Page_Body_Role_Pink_GO.SetActive(false);
                LJ_Level_Sure_Page_Body_Role_Black_GO.SetActive(false);

                LJ_Level_Sure_Page_GO.SetActive(true);

                if (lj_SaveData_Store_CS.LJ_Now_Use_Character == BuyCharacter_Type.Blue)
                {
                    LJ_Level_Sure_Page_Body_Role_Blue_GO.SetActive(true);

                    // Blue only: the level used and the skill thresholds shift by one between the
                    // "Game" scene and other scenes. In "Game", LJ_Now_Level 2 sets the
                    // attack-range flag and the map save level becomes 3. Outside "Game", level 3
                    // sets that same flag and the map save level is 3.
                    if (Application.loadedLevelName == "Game")
                    {

                        // Puzzle levels leave LJ_Map_Use_Save_Level unchanged in both branches.
                        if (!lj_SaveData_Game_CS.LJ_Is_Puzzle_Level)
                        {
                            lj_SaveData_Game_CS.LJ_Map_Use_Save_Level = lj_SaveData_Game_CS.LJ_Now_Level + 1;
                        }

                        // Each of these levels sets one skill flag and turns on the renderer of
                        // the matching skill icon; other levels set none. Nothing in this method
                        // turns those renderers back off.
                        if (lj_SaveData_Game_CS.LJ_Now_Level == 2)
                        {
                            lj_SaveData_Player_CS.LJ_PlayerSkill_AttackRangeBig = true;
                            LJ_Level_Sure_PlayerSkill_AttackRangeBig_Go.renderer.enabled = true;
                        }
                        else if (lj_SaveData_Game_CS.LJ_Now_Level == 3)
                        {
                            lj_SaveData_Player_CS.LJ_PlayerSkill_DestroyBlackBrick = true;
                            LJ_Level_Sure_PlayerSkill_DestroyBlackBrick_Go.renderer.enabled = true;
                        }
                        else if (lj_SaveData_Game_CS.LJ_Now_Level == 4)
                        {
                            lj_SaveData_Player_CS.LJ_PlayerSkill_AddBallPower = true;
                            LJ_Level_Sure_PlayerSkill_AddBallPower_Go.renderer.enabled = true;
                        }
                    }
                    else
                    {
                        // Same rule without the +1: the level is used as is, and the thresholds
                        // are 3, 4 and 5 instead of 2, 3 and 4.
                        if (!lj_SaveData_Game_CS.LJ_Is_Puzzle_Level)
                        {
                            lj_SaveData_Game_CS.LJ_Map_Use_Save_Level = lj_SaveData_Game_CS.LJ_Now_Level;
                        }

                        if (lj_SaveData_Game_CS.LJ_Now_Level == 3)
                        {
                            lj_SaveData_Player_CS.LJ_PlayerSkill_AttackRangeBig = true;
                            LJ_Level_Sure_PlayerSkill_AttackRangeBig_Go.renderer.enabled = true;
                        }
                        else if (lj_SaveData_Game_CS.LJ_Now_Level == 4)
                        {
                            lj_SaveData_Player_CS.LJ_PlayerSkill_DestroyBlackBrick = true;
                            LJ_Level_Sure_PlayerSkill_DestroyBlackBrick_Go.renderer.enabled = true;
                        }
                        else if (lj_SaveData_Game_CS.LJ_Now_Level == 5)
                        {
                            lj_SaveData_Player_CS.LJ_PlayerSkill_AddBallPower = true;
                            LJ_Level_Sure_PlayerSkill_AddBallPower_Go.renderer.enabled = true;
                        }

                    }

                }
                else if (lj_SaveData_Store_CS.LJ_Now_Use_Character == BuyCharacter_Type.Pink)
                {
                    LJ_Level_Sure_Page_Body_Role_Pink_GO.SetActive(true);
                }
                else if (lj_SaveData_Store_CS.LJ_Now_Use_Character == BuyCharacter_Type.Black)
                {
                    LJ_Level_Sure_Page_Body_Role_Black_GO.SetActive(true);
                }



                break;
            // Each store case first hides every store sub-page, then enables the store root, the
            // section and its first sub-page, so only one section shows at a time.
            case Common_Page.Store_BackPack_All_Item:

                lj_Close_All_Store_Page_FUN();

                LJ_Store_Page_GO.SetActive(true);
                LJ_Store_Page_BackPack_GO.SetActive(true);
                LJ_Store_Page_BackPack_1_1_All_Item_GO.SetActive(true);
                break;
            case Common_Page.Store_All_Character:
                lj_Close_All_Store_Page_FUN();

                LJ_Store_Page_GO.SetActive(true);
                LJ_Store_Page_Character_GO.SetActive(true);
                LJ_Store_Page_BackPack_1_1_All_Character_GO.SetActive(true);
                break;

            // The money section has no sub-page beneath it.
            case Common_Page.Store_GameMoney:
                lj_Close_All_Store_Page_FUN();

                LJ_Store_Page_GO.SetActive(true);
                LJ_Store_Page_GameMoney_GO.SetActive(true);
                break;
            // Both setting variants are hidden, the sound icons refreshed, and then exactly one
            // variant enabled by scene name. "Game" gets the in-game panel; every other scene gets
            // the other one. The page root was hidden at the top and is shown again here.
            case Common_Page.Setting_Page:

                LJ_SUI_Setting_Page_InGame_GO.SetActive(false);
                LJ_SUI_Setting_Page_No_InGame_GO.SetActive(false);

                LJ_Update_Setting_Music_Button_FUN();

                LJ_Setting_Page_GO.SetActive(true);

                if (Application.loadedLevelName == "Game")
                {
                    LJ_SUI_Setting_Page_InGame_GO.SetActive(true);
                }
                else
                {
                    LJ_SUI_Setting_Page_No_InGame_GO.SetActive(true);
                }
                break;
            // The loading page is only turned on here; LJ_Change_Scene_Clear_UI_FUN turns it off.
            case Common_Page.Loading_Page:
                LJ_Loading_Page_GO.SetActive(true);
                break;
            // Every explanation case follows one pattern. If the explanation root is already open,
            // the request is queued for Update with its own type. Otherwise all explanation
            // children are hidden, and the root plus the one requested child are shown.
            case Common_Page.Explanation_Game_Play:

                if (LJ_Explanation_Page_GO.activeSelf)
                {
                    LJ_Explanation_Wait_Open_Page_List.Add(Common_Page.Explanation_Game_Play);
                }
                else
                {
                    LJ_Clear_All_Explanation_Page_FUN();
                    LJ_Explanation_Page_GO.SetActive(true);
                    LJ_Explanation_Page_GamePlay_Way_GO.SetActive(true);
                }

                break;
            case Common_Page.Explanation_Skill_Item:

                if (LJ_Explanation_Page_GO.activeSelf)
                {
                    LJ_Explanation_Wait_Open_Page_List.Add(Common_Page.Explanation_Skill_Item);
                }
                else
                {
                    LJ_Clear_All_Explanation_Page_FUN();
                    LJ_Explanation_Page_GO.SetActive(true);
                    LJ_Explanation_Page_Skill_Item_GO.SetActive(true);
                }

                break;
            case Common_Page.Explanation_News_Init:

                if (LJ_Explanation_Page_GO.activeSelf)
                {
                    LJ_Explanation_Wait_Open_Page_List.Add(Common_Page.Explanation_News_Init);
                }
                else
                {
                    LJ_Clear_All_Explanation_Page_FUN();
                    LJ_Explanation_Page_GO.SetActive(true);
                    LJ_Explanation_News_Init_GO.SetActive(true);
                }

                break;
            case Common_Page.Explanation_Player_Skill_Show:

                if (LJ_Explanation_Page_GO.activeSelf)
                {
                    LJ_Explanation_Wait_Open_Page_List.Add(Common_Page.Explanation_Player_Skill_Show);
                }
                else
                {
                    LJ_Clear_All_Explanation_Page_FUN();
                    LJ_Explanation_Page_GO.SetActive(true);
                    LJ_Explanation_Player_Skill_Show_GO.SetActive(true);
                }

                break;
            // The three skill-show variants reuse the same panel and move one highlight frame to a
            // different local Y. Ball power uses -0.366, ball range -0.168 and destroy-black
            // 0.023, each with X 0.013 and Z -0.1.
            case Common_Page.Explanation_Player_Skill_Show_BallPower:

                if (LJ_Explanation_Page_GO.activeSelf)
                {
                    LJ_Explanation_Wait_Open_Page_List.Add(Common_Page.Explanation_Player_Skill_Show_BallPower);
                }
                else
                {
                    LJ_Clear_All_Explanation_Page_FUN();
                    LJ_Explanation_Page_GO.SetActive(true);
                    LJ_Explanation_Player_Skill_Show_GO.SetActive(true);
                    LJ_Explanation_Player_Skill_Show_Frame_GO.transform.localPosition = new Vector3(0.013f, -0.366f, -0.1f);
                    LJ_Explanation_Player_Skill_Show_Frame_GO.SetActive(true);
                }

                break;
            case Common_Page.Explanation_Player_Skill_Show_BallRange:

                if (LJ_Explanation_Page_GO.activeSelf)
                {
                    LJ_Explanation_Wait_Open_Page_List.Add(Common_Page.Explanation_Player_Skill_Show_BallRange);
                }
                else
                {
                    LJ_Clear_All_Explanation_Page_FUN();
                    LJ_Explanation_Page_GO.SetActive(true);
                    LJ_Explanation_Player_Skill_Show_GO.SetActive(true);
                    LJ_Explanation_Player_Skill_Show_Frame_GO.transform.localPosition = new Vector3(0.013f, -0.168f, -0.1f);
                    LJ_Explanation_Player_Skill_Show_Frame_GO.SetActive(true);
                }

                break;
            case Common_Page.Explanation_Player_Skill_Show_DestroyBlack:

                if (LJ_Explanation_Page_GO.activeSelf)
                {
                    LJ_Explanation_Wait_Open_Page_List.Add(Common_Page.Explanation_Player_Skill_Show_DestroyBlack);
                }
                else
                {
                    LJ_Clear_All_Explanation_Page_FUN();
                    LJ_Explanation_Page_GO.SetActive(true);
                    LJ_Explanation_Player_Skill_Show_GO.SetActive(true);
                    LJ_Explanation_Player_Skill_Show_Frame_GO.transform.localPosition = new Vector3(0.013f, 0.023f, -0.1f);
                    LJ_Explanation_Player_Skill_Show_Frame_GO.SetActive(true);
                }

                break;
            // The step at the top of the method hid this page; it is shown again here with its
            // extra-ball count selector hidden.
            case Common_Page.Life_Warn:
                LJ_Life_Warn_Page_ExtraBall_Select_Count_GO.SetActive(false);
                LJ_Life_Warn_Page_GO.SetActive(true);
                break;
            // The quit page is only enabled here; nothing in this class hides it.
            case Common_Page.Quit_Page:
                LJ_Quit_Page_GO.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Hides all four icons, then shows one of each open/close pair from the BGM and sound close
    /// flags. Without the music object it returns before hiding anything, so the icons keep their
    /// previous state.
    /// </summary>
    public void LJ_Update_Setting_Music_Button_FUN()
    {
        if (lj_Music_All_CS == null)
        {
            return;
        }

        LJ_BGM_Image_Open_GO.SetActive(false);
        LJ_BGM_Image_Close_GO.SetActive(false);
        LJ_Sound_Image_Open_GO.SetActive(false);
        LJ_Sound_Image_Close_GO.SetActive(false);

        if (!lj_Music_All_CS.LJ_BGM_CS.LJ_BGM_Close)
        {
            LJ_BGM_Image_Open_GO.SetActive(true);
        }
        else
        {
            LJ_BGM_Image_Close_GO.SetActive(true);
        }

        if (!lj_Music_All_CS.LJ_Sound_CS.LJ_Sound_Close)
        {
            LJ_Sound_Image_Open_GO.SetActive(true);
        }
        else
        {
            LJ_Sound_Image_Close_GO.SetActive(true);
        }
    }

    public void LJ_Show_Every_Day_Page_FUN()
    {

    }

    /// <summary>
    /// Shows one reward with its count, or queues both if a reward page is already open. The sound
    /// plays either way, so a queued reward plays it again when Update replays it.
    /// </summary>
    public void LJ_Show_Reward_Page_FUN(Common_Page lj_common_page_type, int lj_count)
    {
        if (lj_Music_All_CS != null)
        {
            lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
        }

        if (LJ_Reward_Page_GO.activeSelf)
        {
            // The count is stored with the type so the replay shows the number passed now.
            LJ_Reward_Wait_Open_Page_List.Add(new lj_Reward_Class(lj_common_page_type, lj_count));
        }
        else
        {
            // All reward icons are hidden first so only the requested one shows. The count text is
            // set and the page opened even for a type with no case below, which then shows no
            // icon.
            LJ_Clear_All_Reward_Page_FUN();
            LJ_Reward_Count_TM.text = lj_count.ToString();
            LJ_Reward_Page_GO.SetActive(true);

            switch (lj_common_page_type)
            {
                case Common_Page.Get_Blue:
                    LJ_Reward_Page_Get_Blue_GO.SetActive(true);
                    break;
                case Common_Page.Get_Pink:
                    LJ_Reward_Page_Get_Pink_GO.SetActive(true);
                    break;
                case Common_Page.Get_Black:
                    LJ_Reward_Page_Get_Black_GO.SetActive(true);
                    break;
                case Common_Page.Get_PlayerSkill_BallPower:
                    LJ_Reward_Page_Get_PlayerSkill_BallPower_GO.SetActive(true);
                    break;
                case Common_Page.Get_PlayerSkill_BallRange:
                    LJ_Reward_Page_Get_PlayerSkill_BallRange_GO.SetActive(true);
                    break;
                case Common_Page.Get_PlayerSkill_DestroyBlack:
                    LJ_Reward_Page_Get_PlayerSkill_DestroyBlack_GO.SetActive(true);
                    break;
                case Common_Page.Get_Life:
                    LJ_Reward_Page_Get_Life_GO.SetActive(true);
                    break;
                case Common_Page.Get_GameMoney:
                    LJ_Reward_Page_Get_GameMoney_GO.SetActive(true);
                    break;
                case Common_Page.Get_ExtraBall:
                    LJ_Reward_Page_Get_ExtraBall_GO.SetActive(true);
                    break;
                case Common_Page.Get_Puzzle:
                    LJ_Reward_Page_Get_Puzzle_GO.SetActive(true);
                    break;
            }
        }
    }

    /// <summary>
    /// Hides all ten reward icons; the reward page root itself is left as it is.
    /// </summary>
    void LJ_Clear_All_Reward_Page_FUN()
    {
        LJ_Reward_Page_Get_Blue_GO.SetActive(false);
        LJ_Reward_Page_Get_Pink_GO.SetActive(false);
        LJ_Reward_Page_Get_Black_GO.SetActive(false);
        LJ_Reward_Page_Get_PlayerSkill_BallPower_GO.SetActive(false);
        LJ_Reward_Page_Get_PlayerSkill_BallRange_GO.SetActive(false);
        LJ_Reward_Page_Get_PlayerSkill_DestroyBlack_GO.SetActive(false);
        LJ_Reward_Page_Get_Life_GO.SetActive(false);
        LJ_Reward_Page_Get_GameMoney_GO.SetActive(false);
        LJ_Reward_Page_Get_ExtraBall_GO.SetActive(false);
        LJ_Reward_Page_Get_Puzzle_GO.SetActive(false);
    }

    /// <summary>
    /// Hides the five explanation children, including the highlight frame. A plain skill-show
    /// request therefore never keeps a frame left from an earlier skill-specific one.
    /// </summary>
    void LJ_Clear_All_Explanation_Page_FUN()
    {
        LJ_Explanation_Page_Skill_Item_GO.SetActive(false);
        LJ_Explanation_Page_GamePlay_Way_GO.SetActive(false);
        LJ_Explanation_News_Init_GO.SetActive(false);
        LJ_Explanation_Player_Skill_Show_GO.SetActive(false);
        LJ_Explanation_Player_Skill_Show_Frame_GO.SetActive(false);
    }

    /// <summary>
    /// 關閉所有商店頁
    /// </summary>
    public void lj_Close_All_Store_Page_FUN()
    {
        // Hides the seven store sub-pages but leaves LJ_Store_Page_GO and LJ_Store_Page_Main_GO as
        // they are; the store cases enable the root again right after this.
        LJ_Store_Page_GameMoney_GO.SetActive(false);
        LJ_Store_Page_BackPack_GO.SetActive(false);
        LJ_Store_Page_BackPack_1_1_All_Item_GO.SetActive(false);
        LJ_Store_Page_BackPack_1_2_Buy_Item_Page_GO.SetActive(false);

        LJ_Store_Page_Character_GO.SetActive(false);
        LJ_Store_Page_BackPack_1_1_All_Character_GO.SetActive(false);
        LJ_Store_Page_BackPack_1_2_Information_Character_Page.SetActive(false);
    }

    /// <summary>
    /// Only writes the number into the level-confirm text; it does not open the page.
    /// </summary>
    public void LJ_Setting_UI_Level_FUN(int lj_level)
    {
        LJ_Level_Sure_Page_Level_TM.text = lj_level.ToString();
    }

    /// <summary>
    /// Levels divisible by 10 use the boss picture, others a resource named after the level: 20
    /// loads "UI/Map_Demo/Boss", 13 loads "UI/Map_Demo/13". Level 0 also takes the boss path, since
    /// 0 % 10 is 0. If Resources.Load finds nothing, the cast yields null and the material gets no
    /// main texture.
    /// </summary>
    public void LJ_Setting_Level_DemoMap_FUN(int lj_level)
    {
        if (lj_level % 10 == 0)
        {
            LJ_Demo_Map_MR.material.mainTexture = Resources.Load("UI/Map_Demo/Boss") as Texture;
        }
        else
        {
            LJ_Demo_Map_MR.material.mainTexture = Resources.Load("UI/Map_Demo/" + lj_level.ToString()) as Texture;
        }
    }

    /// <summary>
    /// Hides the explanation root, two of its children, the level page and the loading page. Store,
    /// settings, reward and other pages are left as they are. The explanation wait list is not
    /// cleared, so any remaining entry is reopened by Update on a following frame.
    /// </summary>
    public void LJ_Change_Scene_Clear_UI_FUN()
    {
        LJ_Explanation_Page_GO.SetActive(false);
        LJ_Explanation_Page_GamePlay_Way_GO.SetActive(false);
        LJ_Explanation_Page_Skill_Item_GO.SetActive(false);
        LJ_Level_Sure_Page_GO.SetActive(false);
        LJ_Loading_Page_GO.SetActive(false);
    }

    /// <summary>
    /// Plays the tip sound, loads textures for this tip, hides all eight tip variants, shows the
    /// tip root, and then enables the variant for the type. A type with no case leaves the root
    /// open with no variant visible.
    /// </summary>
    public void LJ_Open_Tip_Page(Tip_Page lj_tip_type)
    {
        if (lj_Music_All_CS != null)
        {
            lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Tip_Page_Open);
        }

        LJ_Load_Resources_Texture_System_CS.LJ_Load_Resources_Texture_System_Tip_Page_FUN(lj_tip_type);

        LJ_Tip_Page_NoMoney_GO.SetActive(false);
        LJ_Tip_Page_NoLife_GO.SetActive(false);
        LJ_Tip_Page_LoginError_GO.SetActive(false);
        LJ_Tip_Page_NoSkill_GO.SetActive(false);
        LJ_Tip_Page_EveryDay_Item_GO.SetActive(false);
        LJ_Tip_Page_NoSatisfy_Or_AlreadyGet_GO.SetActive(false);
        LJ_Tip_Page_Give_Player_Skill_GO.SetActive(false);
        LJ_Tip_Page_Need_Login_FB_GO.SetActive(false);

        LJ_Tip_Page_GO.SetActive(true);

        switch (lj_tip_type)
        {

            case Tip_Page.Network_Error:
                //網路連線異常
                LJ_Tip_Page_LoginError_GO.SetActive(true);
                break;
            // This tip type uses the object named NoLife.
            case Tip_Page.No_ExtraBall:
                //額外球不足，請至商店補充
                LJ_Tip_Page_NoLife_GO.SetActive(true);
                break;
            case Tip_Page.No_Money:
                //遊戲幣不足
                LJ_Tip_Page_NoMoney_GO.SetActive(true);
                break;
            case Tip_Page.No_Skill:
                //沒有玩家技能
                LJ_Tip_Page_NoSkill_GO.SetActive(true);
                break;
            case Tip_Page.Already_Get_EveryDay_Item:
                //每天登入獲得的道具， 已經領取過了
                LJ_Tip_Page_EveryDay_Item_GO.SetActive(true);
                break;
            case Tip_Page.NoSatisfy_Or_AlreadyGet:
                //很抱歉，您還未有資格獲得此獎勵。
                LJ_Tip_Page_NoSatisfy_Or_AlreadyGet_GO.SetActive(true);
                break;
            case Tip_Page.Give_Player_Skill:
                //您獲得了[ f73d70 ]玩家技能[ffffff]
                LJ_Tip_Page_Give_Player_Skill_GO.SetActive(true);
                break;
            case Tip_Page.Need_Login_FB:
                //此功能需要請先登入facebook
                LJ_Tip_Page_Need_Login_FB_GO.SetActive(true);
                break;

        }
    }

    /// <summary>
    /// 檢查玩家是否可以發射球體
    /// </summary>
    public bool LJ_Check_Player_Can_Shot_FUN()
    {
        // Shooting is blocked while any of these six pages is open. Tip, quit and life-warning
        // pages are not checked, so on their own they do not block it.
        if (LJ_Level_Sure_Page_GO.activeSelf || LJ_Store_Page_GO.activeSelf || LJ_Setting_Page_GO.activeSelf || LJ_Reward_Page_GO.activeSelf || LJ_Loading_Page_GO.activeSelf || LJ_Explanation_Page_GO.activeSelf)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 是否停止遊戲世界時間永久暫停，讓生命與技能不會被消耗(t/f)
    /// </summary>
    public bool LJ_Check_TimeScale_FUN()
    {
        // True only for the settings or explanation page; store, reward and level pages do not
        // count for this check.
        if (LJ_Setting_Page_GO.activeSelf || LJ_Explanation_Page_GO.activeSelf)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Copies life from player save data and owned extra balls from store save data into the
    /// warning page. It does not show the page, and the Life_Warn case of LJ_Show_Common_Page_FUN
    /// does not call it, so callers must refresh the numbers themselves.
    /// </summary>
    public void LJ_Update_Life_Warn_UI_Data_FUN()
    {
        LJ_Life_Warn_Page_Life_TM.text = lj_SaveData_Player_CS.LJ_Life.ToString();
        LJ_Life_Warn_Page_Extra_TM.text = lj_SaveData_Store_CS.LJ_Own_ExtraBall.ToString();
    }

    /// <summary>
    /// Rebuilds the puzzle view on every call. It resets covers and stars, picks the button by
    /// scene, and reads the hidden-level count. It then uncovers cells by that count, shows the
    /// picture for LJ_Now_Puzzle, stores the count and animation target, and finally enables the
    /// view.
    /// </summary>
    public void LJ_Show_Puzzle_UI_FUN()
    {
        if (lj_Music_All_CS != null)
        {
            lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
        }

        // The shown number is one-based: LJ_Now_Puzzle 0 displays "1".
        LJ_UI_Puzzle_Level_TM.text = (lj_SaveData_Game_CS.LJ_Now_Puzzle + 1).ToString();

        LJ_UI_Puzzle_Mask_Black_1_1_GO.SetActive(true);
        LJ_UI_Puzzle_Mask_Black_1_2_GO.SetActive(true);
        LJ_UI_Puzzle_Mask_Black_1_3_GO.SetActive(true);

        LJ_UI_Puzzle_Mask_Black_2_1_GO.SetActive(true);
        LJ_UI_Puzzle_Mask_Black_2_2_GO.SetActive(true);
        LJ_UI_Puzzle_Mask_Black_2_3_GO.SetActive(true);

        LJ_UI_Puzzle_Mask_Black_3_1_GO.SetActive(true);
        LJ_UI_Puzzle_Mask_Black_3_2_GO.SetActive(true);
        LJ_UI_Puzzle_Mask_Black_3_3_GO.SetActive(true);

        LJ_UI_Puzzle_Mask_Black_4_1_GO.SetActive(true);
        LJ_UI_Puzzle_Mask_Black_4_2_GO.SetActive(true);
        LJ_UI_Puzzle_Mask_Black_4_3_GO.SetActive(true);

        LJ_UI_Puzzle_Mask_Light_1_1_GO.SetActive(false);
        LJ_UI_Puzzle_Mask_Light_1_2_GO.SetActive(false);
        LJ_UI_Puzzle_Mask_Light_1_3_GO.SetActive(false);

        LJ_UI_Puzzle_Mask_Light_2_1_GO.SetActive(false);
        LJ_UI_Puzzle_Mask_Light_2_2_GO.SetActive(false);
        LJ_UI_Puzzle_Mask_Light_2_3_GO.SetActive(false);

        LJ_UI_Puzzle_Mask_Light_3_1_GO.SetActive(false);
        LJ_UI_Puzzle_Mask_Light_3_2_GO.SetActive(false);
        LJ_UI_Puzzle_Mask_Light_3_3_GO.SetActive(false);

        LJ_UI_Puzzle_Mask_Light_4_1_GO.SetActive(false);
        LJ_UI_Puzzle_Mask_Light_4_2_GO.SetActive(false);
        LJ_UI_Puzzle_Mask_Light_4_3_GO.SetActive(false);

        // The light overlay starts on and is turned off only when the count is zero or more.
        LJ_UI_Puzzle_Light_GO.SetActive(true);

        LJ_UI_Puzzle_Enter_BTN_GO.SetActive(false);

        LJ_UI_Puzzle_Star_1_GO.SetActive(false);
        LJ_UI_Puzzle_Star_2_GO.SetActive(false);
        LJ_UI_Puzzle_Star_3_GO.SetActive(false);

        LJ_UI_Puzzle_1_GO.SetActive(false);
        LJ_UI_Puzzle_2_GO.SetActive(false);
        LJ_UI_Puzzle_3_GO.SetActive(false);
        LJ_UI_Puzzle_Next_Before_MR_GO.SetActive(false);
        LJ_UI_Puzzle_Close_BTN_MR_GO.SetActive(false);

        // In "Game" only the close button appears; in any other scene only
        // LJ_UI_Puzzle_Next_Before_MR_GO appears.
        if (Application.loadedLevelName == "Game")
        {
            LJ_UI_Puzzle_Close_BTN_MR_GO.SetActive(true);
        }
        else
        {
            LJ_UI_Puzzle_Next_Before_MR_GO.SetActive(true);
        }

        // Zero or more means every cell is uncovered and the value is a star count. A negative
        // value counts how far the picture is from complete.
        int Puzzle_Num = lj_SaveData_Game_CS.LJ_Return_HideLevel_Star_Count_FUN();

        // All twelve black covers are hidden and the enter button appears only in this branch.
        // Counts 1 to 3 light that many stars; 0 or a higher value lights none.
        if (Puzzle_Num >= 0)
        {
            LJ_UI_Puzzle_Enter_BTN_GO.SetActive(true);
            LJ_UI_Puzzle_Mask_Black_1_1_GO.SetActive(false);
            LJ_UI_Puzzle_Mask_Black_1_2_GO.SetActive(false);
            LJ_UI_Puzzle_Mask_Black_1_3_GO.SetActive(false);

            LJ_UI_Puzzle_Mask_Black_2_1_GO.SetActive(false);
            LJ_UI_Puzzle_Mask_Black_2_2_GO.SetActive(false);
            LJ_UI_Puzzle_Mask_Black_2_3_GO.SetActive(false);

            LJ_UI_Puzzle_Mask_Black_3_1_GO.SetActive(false);
            LJ_UI_Puzzle_Mask_Black_3_2_GO.SetActive(false);
            LJ_UI_Puzzle_Mask_Black_3_3_GO.SetActive(false);

            LJ_UI_Puzzle_Mask_Black_4_1_GO.SetActive(false);
            LJ_UI_Puzzle_Mask_Black_4_2_GO.SetActive(false);
            LJ_UI_Puzzle_Mask_Black_4_3_GO.SetActive(false);

            LJ_UI_Puzzle_Light_GO.SetActive(false);    
          

            switch (Puzzle_Num)
            {
                case 0:
                    LJ_UI_Puzzle_Mask_Black_1_1_GO.SetActive(false);
                    break;
                case 1:
                    LJ_UI_Puzzle_Star_1_GO.SetActive(true);
                    break;
                case 2:
                    LJ_UI_Puzzle_Star_1_GO.SetActive(true);
                    LJ_UI_Puzzle_Star_2_GO.SetActive(true);
                    break;
                case 3:
                    LJ_UI_Puzzle_Star_1_GO.SetActive(true);
                    LJ_UI_Puzzle_Star_2_GO.SetActive(true);
                    LJ_UI_Puzzle_Star_3_GO.SetActive(true);
                    break;
            }
        }
        else
        {
            // A negative count k uncovers 12 + k cells in a fixed order: row 1, then row 4, then
            // row 3, then cells 2_1 and 2_3. Cell 2_2 is uncovered only when the count reaches 0.
            // Example: -5 uncovers 7 cells, 1_1 to 1_3, 4_1 to 4_3 and 3_1. Values below -11
            // uncover nothing.
            switch (Puzzle_Num)
            {
                case -11:
                    LJ_UI_Puzzle_Mask_Black_1_1_GO.SetActive(false);
                    break;
                case -10:
                    LJ_UI_Puzzle_Mask_Black_1_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_2_GO.SetActive(false);
                    break;
                case -9:
                    LJ_UI_Puzzle_Mask_Black_1_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_3_GO.SetActive(false);
                    break;

                case -8:
                    LJ_UI_Puzzle_Mask_Black_1_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_1_GO.SetActive(false);
                    break;
                case -7:
                    LJ_UI_Puzzle_Mask_Black_1_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_2_GO.SetActive(false);
                    break;
                case -6:
                    LJ_UI_Puzzle_Mask_Black_1_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_3_GO.SetActive(false);
                    break;

                case -5:
                    LJ_UI_Puzzle_Mask_Black_1_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_3_1_GO.SetActive(false);
                    break;

                case -4:
                    LJ_UI_Puzzle_Mask_Black_1_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_3_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_3_2_GO.SetActive(false);
                    break;

                case -3:
                    LJ_UI_Puzzle_Mask_Black_1_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_3_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_3_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_3_3_GO.SetActive(false);

                    break;

                case -2:
                    LJ_UI_Puzzle_Mask_Black_1_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_3_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_3_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_3_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_2_1_GO.SetActive(false);
                    break;

                case -1:
                    LJ_UI_Puzzle_Mask_Black_1_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_1_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_4_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_3_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_3_2_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_3_3_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_2_1_GO.SetActive(false);
                    LJ_UI_Puzzle_Mask_Black_2_3_GO.SetActive(false);

                    break;
            }


        }

        // Picks one of three pictures and loads its textures; values other than 0, 1 and 2 show no
        // picture.
        switch (lj_SaveData_Game_CS.LJ_Now_Puzzle)
        {
            case 0:
                LJ_UI_Puzzle_1_GO.SetActive(true);
                LJ_Load_Resources_Texture_System_CS.LJ_Load_Resources_Texture_System_FUN(Common_Page.Puzzle_Page_1);
                break;
            case 1:
                LJ_UI_Puzzle_2_GO.SetActive(true);
                LJ_Load_Resources_Texture_System_CS.LJ_Load_Resources_Texture_System_FUN(Common_Page.Puzzle_Page_2);
                break;
            case 2:
                LJ_UI_Puzzle_3_GO.SetActive(true);
                LJ_Load_Resources_Texture_System_CS.LJ_Load_Resources_Texture_System_FUN(Common_Page.Puzzle_Page_3);
                break;
        }


            



        // Stored for Update, which starts calling the animation method on later frames when this
        // is zero or below.
        lj_Show_Puzzle_Light_Animation = Puzzle_Num;


        lj_Puzzle_Animation_Step = 0;
        lj_Puzzle_Animation_Time = 0;

        // Targets the cover pair of the cell uncovered last, in the same order as above: -11 picks
        // 1_1, -1 picks 2_3, 0 picks 2_2. Counts above 0 or below -11 keep the targets from the
        // previous call.
        switch (Puzzle_Num)
        {
            case -11:
                lj_Puzzle_Animation_Target_Black = LJ_UI_Puzzle_Mask_Black_1_1_GO;
                lj_Puzzle_Animation_Target_Light = LJ_UI_Puzzle_Mask_Light_1_1_GO;
                break;
            case -10:
                lj_Puzzle_Animation_Target_Black = LJ_UI_Puzzle_Mask_Black_1_2_GO;
                lj_Puzzle_Animation_Target_Light = LJ_UI_Puzzle_Mask_Light_1_2_GO;
                break;
            case -9:
                lj_Puzzle_Animation_Target_Black = LJ_UI_Puzzle_Mask_Black_1_3_GO;
                lj_Puzzle_Animation_Target_Light = LJ_UI_Puzzle_Mask_Light_1_3_GO;
                break;

            case -8:
                lj_Puzzle_Animation_Target_Black = LJ_UI_Puzzle_Mask_Black_4_1_GO;
                lj_Puzzle_Animation_Target_Light = LJ_UI_Puzzle_Mask_Light_4_1_GO;
                break;
            case -7:
                lj_Puzzle_Animation_Target_Black = LJ_UI_Puzzle_Mask_Black_4_2_GO;
                lj_Puzzle_Animation_Target_Light = LJ_UI_Puzzle_Mask_Light_4_2_GO;
                break;
            case -6:
                lj_Puzzle_Animation_Target_Black = LJ_UI_Puzzle_Mask_Black_4_3_GO;
                lj_Puzzle_Animation_Target_Light = LJ_UI_Puzzle_Mask_Light_4_3_GO;
                break;

            case -5:
                lj_Puzzle_Animation_Target_Black = LJ_UI_Puzzle_Mask_Black_3_1_GO;
                lj_Puzzle_Animation_Target_Light = LJ_UI_Puzzle_Mask_Light_3_1_GO;
                break;
            case -4:
                lj_Puzzle_Animation_Target_Black = LJ_UI_Puzzle_Mask_Black_3_2_GO;
                lj_Puzzle_Animation_Target_Light = LJ_UI_Puzzle_Mask_Light_3_2_GO;
                break;
            case -3:
                lj_Puzzle_Animation_Target_Black = LJ_UI_Puzzle_Mask_Black_3_3_GO;
                lj_Puzzle_Animation_Target_Light = LJ_UI_Puzzle_Mask_Light_3_3_GO;
                break;
            case -2:
                lj_Puzzle_Animation_Target_Black = LJ_UI_Puzzle_Mask_Black_2_1_GO;
                lj_Puzzle_Animation_Target_Light = LJ_UI_Puzzle_Mask_Light_2_1_GO;
                break;
            case -1:
                lj_Puzzle_Animation_Target_Black = LJ_UI_Puzzle_Mask_Black_2_3_GO;
                lj_Puzzle_Animation_Target_Light = LJ_UI_Puzzle_Mask_Light_2_3_GO;
                break;
            case 0:
                lj_Puzzle_Animation_Target_Black = LJ_UI_Puzzle_Mask_Black_2_2_GO;
                lj_Puzzle_Animation_Target_Light = LJ_UI_Puzzle_Mask_Light_2_2_GO;
                break;
        }

     

        // The view root is enabled last, after all its children are set.
        LJ_UI_Puzzle_GO.SetActive(true);
    }

    /// <summary>
    /// The first call opens the game-play explanation. Because the page is then active, the other
    /// two are queued, and Update shows each in turn once the previous one is closed.
    /// </summary>
    public void LJ_Show_All_Explanation_FUN()
    {
        LJ_Show_Common_Page_FUN(Common_Page.Explanation_Game_Play);
        LJ_Show_Common_Page_FUN(Common_Page.Explanation_Skill_Item);
        LJ_Show_Common_Page_FUN(Common_Page.Explanation_Player_Skill_Show);
    }
    #endregion


    #region class or struct

    /// <summary>
    /// One queued reward request, so Update can replay it with the same type and count.
    /// </summary>
    private class lj_Reward_Class
    {
        public Common_Page lj_Common_Page;
        public int lj_Count;

        public lj_Reward_Class(Common_Page lj_set_Page, int lj_set_count)
        {
            lj_Common_Page = lj_set_Page;
            lj_Count = lj_set_count;
        }
    }

    #endregion
}
