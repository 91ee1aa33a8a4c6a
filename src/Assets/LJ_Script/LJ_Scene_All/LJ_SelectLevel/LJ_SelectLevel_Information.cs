/*
 * Drives the level-select screen. Awake finds shared objects that persist across scenes by name,
 * starts the login/select-level music, resets player skills, clears panels left over from the
 * previous scene and calls the banner ad switch with false. Start then refreshes the character
 * logo and copies the saved counts into text meshes. After that it decides whether to open the
 * daily check-in page and the new-player guide. Update turns the device back key into closing or
 * opening panels. Start reads the references that Awake fills, so Awake has to run first.
 */
using UnityEngine; 

public class LJ_SelectLevel_Information : MonoBehaviour 
{
    /// <summary>
    /// Each script reference is found by GameObject.Find in Awake and stays null if its named
    /// object is not in the scene.
    /// </summary>
    LJ_Music_All lj_Music_All_CS;

    LJ_SaveData_Player lj_SaveData_Player_CS;
    LJ_SaveData_Store lj_SaveData_Store_CS;

    LJ_Common_UI lj_Common_UI_CS;


    public TextMesh LJ_Life_TM;
    public TextMesh LJ_ExtraBall_Number_TM;
    public TextMesh LJ_GameMoney_TM;


    public GameObject LJ_Character_Logo_Blue_GO;
    public GameObject LJ_Character_Logo_Pink_GO;
    public GameObject LJ_Character_Logo_Black_GO;


    public GameObject[] LJ_Every_Day_Item_Mask_GOS; 


    LJ_Admob_Banner lj_Admob_Banner_CS;


    public GameObject LJ_EveryDay_Page_GO; 
    
    /// <summary>
    /// Activated together with the daily check-in page.
    /// </summary>
    public GameObject LJ_UI_Mask_GO;


    void Awake()
    {
        //LJ_Music_All.cs
        if( GameObject.Find( "LJ_Music_All" ) )
        {
            lj_Music_All_CS = GameObject.Find( "LJ_Music_All" ).GetComponent<LJ_Music_All>();

            // Music only starts when the persistent music object exists.
            lj_Music_All_CS.LJ_BGM_CS.LJ_Play_FUN( BGM_Enum.Login_SelectLevel );
        }

        //LJ_SaveData.cs
        if( GameObject.Find( "LJ_SaveData" ) )
        {
            //获得LJ_SaveData_Player.cs脚本对象
            lj_SaveData_Player_CS = GameObject.Find( "LJ_SaveData" ).GetComponent<LJ_SaveData_Player>();
            //获得LJ_SaveData_Store.cs脚本对象
            lj_SaveData_Store_CS = GameObject.Find( "LJ_SaveData" ).GetComponent<LJ_SaveData_Store>();


            //复位所有玩家技能
            lj_SaveData_Player_CS.LJ_Reset_All_PlayerSkill_FUN();
        }


        // Clearing here resets panels that kept their state from the scene left behind.
        if( GameObject.Find( "Common_UI" ) )
        {
            //获得LJ_Common_UI.cs脚本对象
            lj_Common_UI_CS = GameObject.Find( "Common_UI" ).GetComponent<LJ_Common_UI>();


            //关闭所有的其他场景面板 ( 修复切换场景后 场景面板重置特性 )
            lj_Common_UI_CS.LJ_Change_Scene_Clear_UI_FUN();
        }


        //LJ_SaveData.cs - 广告横幅
        if( GameObject.Find( "LJ_SaveData" ) )
        {
            // The banner component is on the same LJ_SaveData object as the save scripts.
            lj_Admob_Banner_CS = GameObject.Find( "LJ_SaveData" ).GetComponent<LJ_Admob_Banner>();
        }


        // Runs on every entry to this scene, with the argument false.
        lj_Admob_Banner_CS.LJ_Open_Close_AD_FUN( false );
    }


    void Start () 
    {
        // The logo refresh is the only Start step that checks for a missing store script.
        if( lj_SaveData_Store_CS != null )
        {
            lj_SaveData_Store_CS.LJ_Update_Character_Logo_FUN();   
        }

        // Counts are written before the check-in and guide panels can open over them.
        LJ_Update_UI_FUN();

        //更新每日签到道具面板信息
        lj_SaveData_Player_CS.LJ_Update_UI_EveryDay_Item_FUN();

        //检测是否显示打开每日签到面板
        lj_Check_EveryDay_Show_FUN();

        //检测是否展示新手引导界面
        lj_Check_Explanation_News_Show_FUN();
    }




    /// <summary>
    /// Opens whenever the recorded count is 7 or less. For example, a count of 3 opens the page and
    /// 8 leaves it closed.
    /// </summary>
    void lj_Check_EveryDay_Show_FUN()
    {
        //如果当前已参与的天数不超过7天
        if( lj_SaveData_Player_CS.LJ_EveryDay_Item_Count <= 7 )
        {
            LJ_EveryDay_Page_GO.SetActive( true );


            LJ_UI_Mask_GO.SetActive( true );
        }
    }

    void lj_Check_Explanation_News_Show_FUN()
    {
        // Either condition alone is enough: a Pink value of 0, or an invite item count of 0.
        if( lj_SaveData_Store_CS.LJ_Own_Role_Pink == 0 || lj_SaveData_Player_CS.LJ_Friend_Invite_Item_Count == 0 )
        {
            lj_Common_UI_CS.LJ_Show_Common_Page_FUN( Common_Page.Explanation_News_Init );
        }
    }




    /// <summary>
    /// The back key is ignored while the loading page is active. Each press handles one panel, in
    /// priority order: quit page, then settings, else settings opens. If both panels are open, the
    /// first press closes only the quit page.
    /// </summary>
    void Update()
    {
        //Loading_Page 显示激活的状态下 不允许响应操作
        if( lj_Common_UI_CS.LJ_Loading_Page_GO.activeSelf == false )
        {
            //检测是否按了制定设备的返回按钮 ( 手机端的返回按钮 )
            if( Input.GetKeyDown( "escape" ) )
            {
                //检测是否打开了 Quit_Page
                if( lj_Common_UI_CS.LJ_Quit_Page_GO.activeSelf == true )
                {
                    lj_Common_UI_CS.LJ_Quit_Page_GO.SetActive( false );
                }
                else if( lj_Common_UI_CS.LJ_Setting_Page_GO.activeSelf == true )
                {
                    lj_Common_UI_CS.LJ_Setting_Page_GO.SetActive( false );
                }
                else
                {
                    //显示当前的页面信息 设置
                    lj_Common_UI_CS.LJ_Show_Common_Page_FUN( Common_Page.Setting_Page );
                }
            }
        }
    }




    //更新UI 数据
    public void LJ_Update_UI_FUN()
    {
        // Public so the counts can be refreshed again later. Extra balls, money and each skill
        // count are written to more than one text mesh, so every copy has to be set here.
        LJ_Life_TM.text = lj_SaveData_Player_CS.LJ_Life.ToString();
        LJ_ExtraBall_Number_TM.text = lj_SaveData_Store_CS.LJ_Own_ExtraBall.ToString();
        LJ_GameMoney_TM.text = lj_SaveData_Player_CS.LJ_Money.ToString();
        lj_Common_UI_CS.LJ_PlayerSkill_DestroyBlackBrick_TM.text = lj_SaveData_Store_CS.LJ_Own_PlayerSkill_DestroyBlackBrick.ToString();
        lj_Common_UI_CS.LJ_PlayerSkill_AttackRangeBig_TM.text = lj_SaveData_Store_CS.LJ_Own_PlayerSkill_AttackRangeBig.ToString();
        lj_Common_UI_CS.LJ_PlayerSkill_AddBallPower_TM.text = lj_SaveData_Store_CS.LJ_Own_PlayerSkill_AddBallPower.ToString();

        
        //Store_Page.Page_BackPack_Item
        lj_Common_UI_CS.LJ_BuyItem_ExtraBall_TM.text                = lj_SaveData_Store_CS.LJ_Own_ExtraBall.ToString();
        lj_Common_UI_CS.LJ_BuyMoney_TM.text                         = lj_SaveData_Player_CS.LJ_Money.ToString();


        //Common_Page.Level_Sure
        lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_DestroyBlackBrick_TM.text = lj_SaveData_Store_CS.LJ_Own_PlayerSkill_DestroyBlackBrick.ToString();
        lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_AttackRangeBig_TM.text    = lj_SaveData_Store_CS.LJ_Own_PlayerSkill_AttackRangeBig.ToString();
        lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_AddBallPower_TM.text     = lj_SaveData_Store_CS.LJ_Own_PlayerSkill_AddBallPower.ToString();
    }
}
