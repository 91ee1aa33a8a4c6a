/// <summary>
/// Members are numbered implicitly from 0, so none is also the default value; inserting a member
/// shifts every later value.
/// </summary>
public enum Animation_Type 
{
    none , //无动画 
    Idle , //空闲动画
    Walk , //行走动画
    Hurt , //受伤动画
    Dead , //死亡动画
    Attack , //攻击动画
    Defense , //防御动画
}

//背景音乐类型
public enum BGM_Enum
{
    //全局背景音乐
    Open_BGM , 
    Close_BGM ,


    //场景背景音乐
    Login_SelectLevel , //登录-选择关卡场景共用背景音乐
    InGame , //进入游戏场景背景音乐
    InGame_Boss , //进入游戏内的Boss关卡背景音乐
}

/// <summary>
/// Values are explicit and not in declaration order: 5 to 7 sit between number types 3 and 4.
/// Changing a number changes which member an existing integer maps to, so a new member needs an
/// unused value.
/// </summary>
public enum BlockType
{
    None = 0, // 0 无

    TouchCount_X = 1, // 1 点击多次
    TouchCount_Number_1 = 2, //2 点击多次并记录次数 - 1号类型
    TouchCount_Number_2 = 3, //3 点击多次并记录次数 - 2号类型
    TouchCount_Number_3 = 4, //4 点击多次并记录次数 - 3号类型
    TouchCount_Number_4 = 8, //8 点击多次并记录次数 - 4号类型
    TouchCount_Number_5 = 9, //9 点击多次并记录次数 - 5号类型
    TouchCount_Number_6 = 10, //10 点击多次并记录次数 - 6号类型
    TouchCount_Number_7 = 11, //11 点击多次并记录次数 - 7号类型
    TouchCount_Number_8 = 12, //12 点击多次并记录次数 - 8号类型

    Boom = 5, //5 点击爆炸

    EatBall = 6, //6 吃球
    Eat_Carrot = 7, // 7 吃萝卜

    Portal_AB = 100, //100 传送门 - A B

    Button_Key = 120, //120 机关-按钮-钥匙
    Button_Door = 121 //121 机关-按钮-门

}

public enum Block_Move_Mode
{
    None , //无
    Move_X_CanBack_Right , //水平移动 可返回 往右移动
    Move_X_CanBack_Left , //水平移动 可返回 往左移动
    Move_X_Right , //水平移动 不能返回 往右移动
    Move_X_Left , //水平移动 不能返回 往左移动
    Move_Y_CanBack_Right , //垂直移动 可返回 往右移动
    Move_Y_CanBack_Left , //垂直移动 可返回 往左移动
}

//单次按钮事件类型
public enum ButtonEvent_SingleEvent
{
    Quit_Page ,       //点击关闭面板
    Application_Quit ,     //点击退出游戏
    Goto_Appraise , //点击返回评价功能
    Show_All_Explanation , //点击引导页面的了解更多页面
}


//购买角色方式类型
public enum BuyCharacter_Type
{
    Blue ,
    Pink ,
    Black
}
//购买道具方式类型
public enum BuyItem_Type
{
    ExtraBall , 
    PlayerSkill_DestroyBlackBrick , 
    PlayerSkill_AttackRangeBig ,
    PlayerSkill_AddBallPower ,
}



//主UI下的页面 Common_Page
public enum Common_Page 
{
    Level_Sure ,
    Store_All_Character ,
    Store_Character_Information ,
    Store_BackPack_All_Item ,
    Store_BackPack_Buy_Item_Page , 
    Store_GameMoney ,
    Setting_Page ,
    Loading_Page ,
    Explanation_Game_Play ,
    Explanation_Skill_Item ,
    Explanation_News_Init ,
    Explanation_Player_Skill_Show ,
    Explanation_Player_Skill_Show_BallPower , 
    Explanation_Player_Skill_Show_BallRange ,
    Explanation_Player_Skill_Show_DestroyBlack , 
    Life_Warn , 
    Puzzle_Page_1 ,
    Puzzle_Page_2 , 
    Puzzle_Page_3 , 
    Get_Blue , 
    Get_Pink , 
    Get_Black , 
    Get_PlayerSkill_BallPower , 
    Get_PlayerSkill_BallRange , 
    Get_PlayerSkill_DestroyBlack ,
    Get_Life ,
    Get_GameMoney ,
    Get_ExtraBall ,
    Get_Puzzle ,
    UI_EveryDay_Page ,
    UI_Ranking_Page ,
    Quit_Page ,
}

//游戏状态类型
public enum GameStates
{
	beforeGame , 
	waitforPlayer , 
	game , 
	levelComplete , 
	game_finish , 
	game_stop , 
}




public enum LJ_FB_Get_Type
{
    Name,
    Pictrue,
}



public enum Load_Texture 
{
    Blue_Animation,
    Pink_Animation,
    Black_Animation,
}


//Android平台获取分享信息类型定义
namespace NativeDialogModes
{
	public enum eModes
	{
		WEBVIEW_DIALOG_MODE,
		FAST_APP_SWITCH_SHARE_DIALOG
	}
}

/// <summary>
/// none is 0, the default when no power is set.
/// </summary>
public enum PowerType {
	none , 
	laser ,
	ball_fast ,
	lengthen ,
	shorter ,
	copy_ball ,
	through ,
	protection ,
	ReShoot ,
}

/// <summary>
/// Numbered by position; keep new sounds at the end so existing values stay the same.
/// </summary>
public enum Sound_Enum 
{
    Open_Sound , 
    Close_Sound , 
    Button_Touch , 
    Tip_Page_Open , 
    Brick_Collision , 
    Player_InGame_Eat , 
    Paddle_Collision , 
    Boss_1_Dead , 
    Boss_2_Collision , 
    Boss_2_Brick_Create , 
    Boss_3_Attack , 

    Brick_Key , 
    Brick_Portal_AB , 

    Game_Win , 
    Game_Lose , 
    Bullut_Shot , 
}
 

//商店页面类型名称定义
public enum Store_Page
{
	Page_All_Character ,
    Page_Character_Information ,
	Page_BackPack_All_Item ,
	Page_BackPack_Buy_Item_Page ,
	Page_GameMoney ,
}



//提示面板类型的定义
public enum Tip_Page
{
	No_Money , //没有 游戏币
	No_ExtraBall , //没有额外的球
	Network_Error , //网络错误
	No_Skill , //没有USE道具
	Already_Get_EveryDay_Item , //已经领取的每日签到道具
	NoSatisfy_Or_AlreadyGet , //记忆方块类型提示文本
	Give_Player_Skill , //赠送玩家技能道具 次数集合
	Need_Login_FB , //需要登录FB 获取领取好友邀请赠送的道具
}
