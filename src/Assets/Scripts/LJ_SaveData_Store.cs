/*
 * Keeps the player's shop state: prices, owned counts of four consumable items and two buyable
 * characters, the chosen character, and the store's quantity and total. Owned counts live in
 * public int fields and are mirrored to PlayerPrefs under keys made of an account prefix plus an
 * item name, so LJ_Set_Load_PlayerSkill_FUN must run before any buy or use, or writes land under
 * the wrong prefix. Purchases are checked against the money held by LJ_SaveData_Player, which then
 * deducts it. LJ_Add_Sub_Skill_Item_FUN is the single place counts change and get saved, while
 * callers refresh the labels in whichever scene is loaded. Every page change goes through
 * LJ_Open_Store_Page_FUN, which hides all store panels before showing one.
 */
using UnityEngine;

public class LJ_SaveData_Store : MonoBehaviour
{
	
	LJ_Music_All lj_Music_All_CS;
	LJ_Common_UI lj_Common_UI_CS;
	public LJ_Admob_Banner LJ_Admob_Banner_CS;
	
	LJ_SelectLevel_Information lj_SelectLevel_Information_CS;
	
	public LJ_SaveData_Player LJ_SaveData_Player_CS;
	
	public LJ_SaveData_Game LJ_SaveData_Game_CS;
	
	/// <summary>
	/// Character in use for play. Awake resets it to Blue, and this class never writes it to
	/// PlayerPrefs, so it holds only until this component is recreated.
	/// </summary>
	public BuyCharacter_Type LJ_Now_Use_Character;
	
	/// <summary>
	/// Item and character the store pages currently show. The buy, refresh and demo methods read
	/// these, not a parameter.
	/// </summary>
	public BuyItem_Type LJ_BuyItem_Type_Now;
	public BuyCharacter_Type LJ_BuyCharacter_Type_Now;
	
	/// <summary>
	/// Prices are assigned here, so they replace any values set in the Inspector. Each UI reference
	/// is looked up only when its GameObject exists; otherwise the field stays null.
	/// </summary>
	void Awake()
	{
		LJ_Now_Use_Character = BuyCharacter_Type.Blue;
		LJ_Sell_Money_ExtraBall = 15;
		LJ_Sell_Money_PlayerSkill_DestroyBlackBrick = 18;
		LJ_Sell_Money_PlayerSkill_AttackRangeBig = 20;
		LJ_Sell_Money_PlayerSkill_AddBallPower = 16;
		LJ_Sell_Money_Role_Pink = 300;
		LJ_Sell_Money_Role_Black = 1500;
		if(GameObject.Find("Common_UI"))lj_Common_UI_CS = GameObject.Find("Common_UI").GetComponent<LJ_Common_UI>();
		if(GameObject.Find("LJ_Music_All"))lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
	}
	
	
	/// <summary>
	/// Prefix for every PlayerPrefs key this class reads or writes. It is stored here so later
	/// saves reach the same account.
	/// </summary>
	string lj_FB_UID = "";
	/// <summary>
	/// Loads the four item counts for an account. With a prefix "u1" the extra ball key is
	/// "u1ExtraBall". A missing key is created with 0 so it exists for later reads, and the field
	/// is assigned only when the key was already present. It ends by loading character ownership
	/// under the same prefix.
	/// </summary>
	public void LJ_Set_Load_PlayerSkill_FUN(string lj_name)
	{
		lj_FB_UID = lj_name;
		
		if(!PlayerPrefs.HasKey(lj_name+"ExtraBall"))
		{
			PlayerPrefs.SetInt(lj_name+"ExtraBall",0);
		}
		else
		{
			LJ_Own_ExtraBall = PlayerPrefs.GetInt(lj_name+"ExtraBall");
		}
		if(!PlayerPrefs.HasKey(lj_name+"PlayerSkill_DestroyBlackBrick"))
		{
			PlayerPrefs.SetInt(lj_name+"PlayerSkill_DestroyBlackBrick",0);
		}
		else
		{
			LJ_Own_PlayerSkill_DestroyBlackBrick = PlayerPrefs.GetInt(lj_name+"PlayerSkill_DestroyBlackBrick");
		}
		if(!PlayerPrefs.HasKey(lj_name+"PlayerSkill_AttackRangeBig"))
		{
			PlayerPrefs.SetInt(lj_name+"PlayerSkill_AttackRangeBig",0);
		}
		else
		{
			LJ_Own_PlayerSkill_AttackRangeBig = PlayerPrefs.GetInt(lj_name+"PlayerSkill_AttackRangeBig");
		}
		if(!PlayerPrefs.HasKey(lj_name+"PlayerSkill_AddBallPower"))
		{
			PlayerPrefs.SetInt(lj_name+"PlayerSkill_AddBallPower",0);
		}
		else
		{
			LJ_Own_PlayerSkill_AddBallPower = PlayerPrefs.GetInt(lj_name+"PlayerSkill_AddBallPower");
		}
		
		LJ_Set_Load_Character_FUN(lj_name);
	}
	
	/// <summary>
	/// Same create-or-load pattern for the two buyable characters. Stored values are 0 or 1,
	/// written by the purchase and gift methods.
	/// </summary>
	void LJ_Set_Load_Character_FUN(string lj_name)
	{
		if(!PlayerPrefs.HasKey(lj_name+"Role_Pink"))
		{
			PlayerPrefs.SetInt(lj_name+"Role_Pink",0);
		}
		else
		{
			LJ_Own_Role_Pink = PlayerPrefs.GetInt(lj_name+"Role_Pink");
		}
		if(!PlayerPrefs.HasKey(lj_name+"Role_Black"))
		{
			PlayerPrefs.SetInt(lj_name+"Role_Black",0);
		}
		else
		{
			LJ_Own_Role_Black = PlayerPrefs.GetInt(lj_name+"Role_Black");
		}
	}
	
	
	#region 角色Store選擇
	/// <summary>
	/// Result of the last LJ_Refresh_Character_Page_FUN. In the SelectLevel scene it decides
	/// whether the info page shows the Buy or the Select button.
	/// </summary>
	public bool LJ_Have_Character;
	/// <summary>
	/// Blue counts as owned with no saved key. Pink and Black count as owned when their stored
	/// value is above 0. The flag must be set before the page opens, because LJ_Open_Store_Page_FUN
	/// reads it.
	/// </summary>
	public void LJ_Refresh_Character_Page_FUN(BuyCharacter_Type lj_character_type)
	{
		LJ_BuyCharacter_Type_Now = lj_character_type;
		LJ_Have_Character = false;
		if(lj_character_type == BuyCharacter_Type.Blue)
		{
			LJ_Have_Character = true;
		}
		else if(lj_character_type == BuyCharacter_Type.Pink&&LJ_Own_Role_Pink>0)
		{
			LJ_Have_Character = true;
		}
		else if(lj_character_type == BuyCharacter_Type.Black&&LJ_Own_Role_Black>0)
		{
			LJ_Have_Character = true;
		}
		LJ_Open_Store_Page_FUN(Store_Page.Page_Character_Information);
	}
	
	/// <summary>
	/// Plays the chosen animation on the preview body of the character the store currently shows,
	/// not the character in use.
	/// </summary>
	public void LJ_Demo_Character_Action_FUN(Animation_Type lj_animation)
	{
		if(lj_Music_All_CS!=null)
		{
			lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		}
		switch(LJ_BuyCharacter_Type_Now)
		{
		case BuyCharacter_Type.Blue:
			lj_Common_UI_CS.LJ_Body_Role_Blue_GO.GetComponent<LJ_Animation>().LJ_Setting_Animation_FUN(lj_animation);
			break;
		case BuyCharacter_Type.Pink:
			lj_Common_UI_CS.LJ_Body_Role_Pink_GO.GetComponent<LJ_Animation>().LJ_Setting_Animation_FUN(lj_animation);
			break;
		case BuyCharacter_Type.Black:
			lj_Common_UI_CS.LJ_Body_Role_Black_GO.GetComponent<LJ_Animation>().LJ_Setting_Animation_FUN(lj_animation);
			break;
		}
	}
	
	/// <summary>
	/// Makes the previewed character the one in use, hides the banner, and shows the loading page.
	/// </summary>
	public void LJ_Use_Character_FUN()
	{
		LJ_Now_Use_Character = LJ_BuyCharacter_Type_Now;
		LJ_Admob_Banner_CS.LJ_Open_Close_AD_FUN(false);
		lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Loading_Page);
	}
	
	
	/// <summary>
	/// Buys the previewed character. The price starts at 9999999 and only Pink and Black replace
	/// it, so any other type passes only with that much money. It returns true on a purchase and
	/// false when money is short. Money is deducted before ownership is saved. The call to
	/// LJ_Use_Character_FUN at the end also switches to the new character at once.
	/// </summary>
	public bool LJ_Buy_Character_FUN()
	{
		// The SelectLevel info script is found lazily and cached. The success branch needs it when
		// that scene is loaded.
		if(Application.loadedLevelName == "SelectLevel"&&lj_SelectLevel_Information_CS==null)
		{
			lj_SelectLevel_Information_CS = GameObject.Find("MainScript").GetComponent<LJ_SelectLevel_Information>();
		}
		
		bool return_value = false;
		int lj_role_money = 9999999;
		switch(LJ_BuyCharacter_Type_Now)
		{
		case BuyCharacter_Type.Pink:
			lj_role_money = LJ_Sell_Money_Role_Pink;
			break;
		case BuyCharacter_Type.Black:
			lj_role_money = LJ_Sell_Money_Role_Black;
			break;
		}
		
		
		// The price may equal the balance. For example, 300 money buys Pink and leaves 0.
		if(lj_role_money<=LJ_SaveData_Player_CS.LJ_Money)
		{
			return_value = true;
			LJ_SaveData_Player_CS.lj_Sub_Game_Money_FUN(lj_role_money);
			
			// In SelectLevel the info script redraws its own UI. In other scenes the shared
			// labels, including the level-confirm counts, are written here.
			if(Application.loadedLevelName == "SelectLevel")
			{
				lj_SelectLevel_Information_CS.LJ_Update_UI_FUN();
			}
			else
			{
				lj_Common_UI_CS.LJ_PlayerSkill_DestroyBlackBrick_TM.text = 
					LJ_Own_PlayerSkill_DestroyBlackBrick.ToString();
				lj_Common_UI_CS.LJ_PlayerSkill_AttackRangeBig_TM.text = 
					LJ_Own_PlayerSkill_AttackRangeBig.ToString();
				lj_Common_UI_CS.LJ_PlayerSkill_AddBallPower_TM.text = 
					LJ_Own_PlayerSkill_AddBallPower.ToString();
				lj_Common_UI_CS.LJ_BuyItem_ExtraBall_TM.text = LJ_Own_ExtraBall.ToString(); 
				lj_Common_UI_CS.LJ_BuyMoney_TM.text = LJ_SaveData_Player_CS.LJ_Money.ToString();
				
				
				lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_DestroyBlackBrick_TM.text =
					LJ_Own_PlayerSkill_DestroyBlackBrick.ToString();
				lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_AttackRangeBig_TM.text =
					LJ_Own_PlayerSkill_AttackRangeBig.ToString();
				lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_AddBallPower_TM.text = 
					LJ_Own_PlayerSkill_AddBallPower.ToString();
			}
			
			switch(LJ_BuyCharacter_Type_Now)
			{
			case BuyCharacter_Type.Pink:
				lj_Common_UI_CS.LJ_Show_Reward_Page_FUN(Common_Page.Get_Pink,1);
				break;
			case BuyCharacter_Type.Black:
				lj_Common_UI_CS.LJ_Show_Reward_Page_FUN(Common_Page.Get_Black,1);
				break;
			}
			
			
			// Ownership is written both to PlayerPrefs and to the field, so
			// LJ_Refresh_Character_Page_FUN sees it without a reload.
			switch(LJ_BuyCharacter_Type_Now)
			{
			case BuyCharacter_Type.Pink:
				PlayerPrefs.SetInt(lj_FB_UID+"Role_Pink",1);
				LJ_Own_Role_Pink = 1;
				break;
			case BuyCharacter_Type.Black:
				PlayerPrefs.SetInt(lj_FB_UID+"Role_Black",1);
				LJ_Own_Role_Black = 1;
				break;
			}
			
			
			
			LJ_Admob_Banner_CS.LJ_Open_Close_AD_FUN(false);
			
			LJ_Use_Character_FUN();
		}
		else
		{
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.No_Money);
			return_value = false;
			lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Store_GameMoney);
		}
		return return_value;
	}
	
	
	GameObject lj_Character_Logo_Blue_GO;
	GameObject lj_Character_Logo_Pink_GO;
	GameObject lj_Character_Logo_Black_GO;
	/// <summary>
	/// Shows only the logo of the character in use. In SelectLevel each logo reference is fetched
	/// from MainScript the first time it is null. In other scenes the fields keep whatever was
	/// cached before.
	/// </summary>
	public void LJ_Update_Character_Logo_FUN()
	{
		
		if(Application.loadedLevelName == "SelectLevel")
		{
			if(lj_Character_Logo_Blue_GO==null)
			{
				lj_Character_Logo_Blue_GO = GameObject.Find("MainScript").GetComponent<LJ_SelectLevel_Information>().LJ_Character_Logo_Blue_GO;
			}
			if(lj_Character_Logo_Pink_GO==null)
			{
				lj_Character_Logo_Pink_GO = GameObject.Find("MainScript").GetComponent<LJ_SelectLevel_Information>().LJ_Character_Logo_Pink_GO;
			}
			if(lj_Character_Logo_Black_GO==null)
			{
				lj_Character_Logo_Black_GO = GameObject.Find("MainScript").GetComponent<LJ_SelectLevel_Information>().LJ_Character_Logo_Black_GO;
			}
		}
		
		
		// All three logos are hidden first, so switching characters never leaves two shown.
		lj_Character_Logo_Blue_GO.SetActive(false);
		lj_Character_Logo_Pink_GO.SetActive(false);
		lj_Character_Logo_Black_GO.SetActive(false);
		switch(LJ_Now_Use_Character)
		{
		case BuyCharacter_Type.Blue:
			lj_Character_Logo_Blue_GO.SetActive(true);
			break;
		case BuyCharacter_Type.Pink:
			lj_Character_Logo_Pink_GO.SetActive(true);
			break;
		case BuyCharacter_Type.Black:
			lj_Character_Logo_Black_GO.SetActive(true);
			break;
		}
	}
	
	
	/// <summary>
	/// Run for a level start. Blue on levels 3, 4 and 5 first gets an explanation page for one
	/// skill: 3 for attack range, 4 for destroy black, 5 for ball power.
	/// </summary>
	public void LJ_Check_Use_Skill_FUN()
	{
		if(LJ_Now_Use_Character == BuyCharacter_Type.Blue)
		{
			if(LJ_SaveData_Game_CS.LJ_Now_Level == 3||
				LJ_SaveData_Game_CS.LJ_Now_Level == 4||
				LJ_SaveData_Game_CS.LJ_Now_Level == 5)
				{
					switch(LJ_SaveData_Game_CS.LJ_Now_Level)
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
		// Each skill enabled in the player save data costs one item, except the skill Blue is
		// shown on that level. For example, Blue on level 4 with DestroyBlackBrick enabled spends
		// nothing, while Pink on level 4 spends one. Counts are clamped at 0 inside
		// LJ_Add_Sub_Skill_Item_FUN.
		if(LJ_SaveData_Player_CS.LJ_PlayerSkill_DestroyBlackBrick&&
			(LJ_Now_Use_Character != BuyCharacter_Type.Blue||LJ_SaveData_Game_CS.LJ_Now_Level != 4))
		{
			LJ_Add_Sub_Skill_Item_FUN(BuyItem_Type.PlayerSkill_DestroyBlackBrick,false,1);
		}
		if(LJ_SaveData_Player_CS.LJ_PlayerSkill_AttackRangeBig&&
			(LJ_Now_Use_Character != BuyCharacter_Type.Blue||LJ_SaveData_Game_CS.LJ_Now_Level != 3))
		{
			LJ_Add_Sub_Skill_Item_FUN(BuyItem_Type.PlayerSkill_AttackRangeBig,false,1);
		}
		if(LJ_SaveData_Player_CS.LJ_PlayerSkill_AddBallPower&&
			(LJ_Now_Use_Character != BuyCharacter_Type.Blue||LJ_SaveData_Game_CS.LJ_Now_Level != 5))
		{
			LJ_Add_Sub_Skill_Item_FUN(BuyItem_Type.PlayerSkill_AddBallPower,false,1);
		}
		
		
		// LJ_Add_Sub_Skill_Item_FUN does not update skill labels, so both label sets are refreshed
		// here.
		lj_Common_UI_CS.LJ_PlayerSkill_DestroyBlackBrick_TM.text = LJ_Own_PlayerSkill_DestroyBlackBrick.ToString();
		lj_Common_UI_CS.LJ_PlayerSkill_AttackRangeBig_TM.text = LJ_Own_PlayerSkill_AttackRangeBig.ToString();
		lj_Common_UI_CS.LJ_PlayerSkill_AddBallPower_TM.text = LJ_Own_PlayerSkill_AddBallPower.ToString();
		
		lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_DestroyBlackBrick_TM.text = LJ_Own_PlayerSkill_DestroyBlackBrick.ToString();
		lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_AttackRangeBig_TM.text = LJ_Own_PlayerSkill_AttackRangeBig.ToString();
		lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_AddBallPower_TM.text = LJ_Own_PlayerSkill_AddBallPower.ToString();
	}
	
	
	/// <summary>
	/// Returns the enum member name, for example "Blue".
	/// </summary>
	public string LJ_Check_Now_Use_Role_Name_FUN()
	{
		return LJ_Now_Use_Character.ToString();
	}
	
	
	/// <summary>
	/// Sets the map save level to -1, reloads the account under the stored prefix, then loads
	/// SelectLevel. The prefix must already be set, because it is passed straight through.
	/// </summary>
	public void LJ_ReLoading_With_Change_Role_FUN()
	{
		LJ_SaveData_Game_CS.LJ_Map_Use_Save_Level = -1;
		LJ_SaveData_Player_CS.LJ_Set_Load_Account_FUN(lj_FB_UID);
		Application.LoadLevel("SelectLevel");
	}
	
	/// <summary>
	/// Gives Pink for free at most once. When it is already owned, it returns early, so no reward
	/// page repeats.
	/// </summary>
	public void LJ_Get_Role_Pink_FUN()
	{
		if(LJ_Own_Role_Pink>0)return;
		lj_Common_UI_CS.LJ_Show_Reward_Page_FUN(Common_Page.Get_Pink,1);
		PlayerPrefs.SetInt(lj_FB_UID+"Role_Pink",1);
		LJ_Own_Role_Pink = 1;
	}
	#endregion
	
	#region 道具購買、將道具數據傳輸到Save Data、數據加成或減少功能處理
	
	
	
	/// <summary>
	/// Opens the buy page for one item and resets the quantity to 1. Both success and failure of
	/// LJ_Buy_Item_FUN call this, so the quantity always returns to 1 after a purchase attempt.
	/// </summary>
	public void LJ_Refresh_Item_Store_FUN(BuyItem_Type lj_buyItem_type)
	{
		LJ_Open_Store_Page_FUN(Store_Page.Page_BackPack_Buy_Item_Page);
		LJ_BuyItem_Type_Now = lj_buyItem_type;
		LJ_Buy_Now_Count = 1;
		lj_Common_UI_CS.LJ_Item_Store_Buy_Count_TM.text = LJ_Buy_Now_Count.ToString();
		lj_Buy_Now_Update_FUN();
	}
	
	/// <summary>
	/// Shows only the chosen item's icon and its owned count, and recomputes the total as price
	/// times quantity. For example, 3 extra balls at 15 each give 45. A type with no case leaves
	/// the previous total in place.
	/// </summary>
	void lj_Buy_Now_Update_FUN()
	{
		lj_Common_UI_CS.LJ_BackPack_BackPack_ExtraBall_GO.SetActive(false);
		lj_Common_UI_CS.LJ_BackPack_PlayerSkill_DestroyBlackBrick_GO.SetActive(false);
		lj_Common_UI_CS.LJ_BackPack_PlayerSkill_AttackRangeBig_GO.SetActive(false);
		lj_Common_UI_CS.LJ_BackPack_PlayerSkill_AddBallPower_GO.SetActive(false);
		
		switch(LJ_BuyItem_Type_Now)
		{
			case BuyItem_Type.ExtraBall:
			lj_Common_UI_CS.LJ_BackPack_BackPack_ExtraBall_GO.SetActive(true);
			lj_Common_UI_CS.LJ_Item_Store_Own_Count_TM.text = LJ_Own_ExtraBall.ToString();
			LJ_Buy_Now_Total_Money = LJ_Sell_Money_ExtraBall*LJ_Buy_Now_Count;
			break;
			case BuyItem_Type.PlayerSkill_AddBallPower:
			lj_Common_UI_CS.LJ_BackPack_PlayerSkill_AddBallPower_GO.SetActive(true);
			lj_Common_UI_CS.LJ_Item_Store_Own_Count_TM.text = LJ_Own_PlayerSkill_AddBallPower.ToString();
			LJ_Buy_Now_Total_Money = LJ_Sell_Money_PlayerSkill_AddBallPower*LJ_Buy_Now_Count;
			break;
			case BuyItem_Type.PlayerSkill_AttackRangeBig:
			lj_Common_UI_CS.LJ_BackPack_PlayerSkill_AttackRangeBig_GO.SetActive(true);
			lj_Common_UI_CS.LJ_Item_Store_Own_Count_TM.text = LJ_Own_PlayerSkill_AttackRangeBig.ToString();
			LJ_Buy_Now_Total_Money = LJ_Sell_Money_PlayerSkill_AttackRangeBig*LJ_Buy_Now_Count;
			break;
			case BuyItem_Type.PlayerSkill_DestroyBlackBrick:
			lj_Common_UI_CS.LJ_BackPack_PlayerSkill_DestroyBlackBrick_GO.SetActive(true);
			lj_Common_UI_CS.LJ_Item_Store_Own_Count_TM.text = LJ_Own_PlayerSkill_DestroyBlackBrick.ToString();
			LJ_Buy_Now_Total_Money = LJ_Sell_Money_PlayerSkill_DestroyBlackBrick*LJ_Buy_Now_Count;
			break;
		}
		
		lj_Common_UI_CS.LJ_Item_Store_Buy_Count_TM.text = LJ_Buy_Now_Count.ToString();
		lj_Common_UI_CS.LJ_Item_Store_Buy_TotalMoney_TM.text = LJ_Buy_Now_Total_Money.ToString();
	}
	
	/// <summary>
	/// Steps the quantity by one and clamps it to 1..999. At most 999 × 20 = 19980, so the total
	/// stays well inside int range.
	/// </summary>
	public void LJ_Add_Sub_Buy_Item_Count_FUN(bool lj_is_add)
	{
		if(lj_Music_All_CS!=null)
		{
			lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		}
		
		if(lj_is_add)
		{
			LJ_Buy_Now_Count ++;
			if(LJ_Buy_Now_Count>999)
			{
				LJ_Buy_Now_Count = 999;
			}
		}
		else
		{
			LJ_Buy_Now_Count --;
			if(LJ_Buy_Now_Count<1)
			{
				LJ_Buy_Now_Count = 1;
			}
		}
		
		lj_Buy_Now_Update_FUN();
	}
	
	/// <summary>
	/// Spends the current total and grants the current quantity. Money is deducted and items are
	/// added before LJ_Refresh_Item_Store_FUN, because the refresh resets the quantity to 1.
	/// </summary>
	public void LJ_Buy_Item_FUN()
	{
		if(Application.loadedLevelName == "SelectLevel"&&lj_SelectLevel_Information_CS==null)
		{
			lj_SelectLevel_Information_CS = GameObject.Find("MainScript").GetComponent<LJ_SelectLevel_Information>();
		}
		
		if(LJ_Buy_Now_Total_Money<=LJ_SaveData_Player_CS.LJ_Money)
		{
			LJ_SaveData_Player_CS.lj_Sub_Game_Money_FUN(LJ_Buy_Now_Total_Money);
			LJ_Get_Item_FUN(LJ_BuyItem_Type_Now,LJ_Buy_Now_Count);
			LJ_Refresh_Item_Store_FUN(LJ_BuyItem_Type_Now);
			
			// After buying extra balls the whole store page closes. Other items return to the
			// backpack list.
			if(LJ_BuyItem_Type_Now == BuyItem_Type.ExtraBall)
			{
				lj_Common_UI_CS.LJ_Store_Page_GO.SetActive(false);
			}
			else
			{
				lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Store_BackPack_All_Item);
			}
			
		}
		else
		{
			LJ_Refresh_Item_Store_FUN(LJ_BuyItem_Type_Now);
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.No_Money);
			lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Store_GameMoney);
		}
	}
	
	
	/// <summary>
	/// Adds items through LJ_Add_Sub_Skill_Item_FUN, refreshes the scene's labels, then shows the
	/// reward page for that item with the granted count. It is also used by purchases, so each
	/// purchase ends on a reward page.
	/// </summary>
	public void LJ_Get_Item_FUN(BuyItem_Type lj_item_type,int lj_get_count)
	{
		if(Application.loadedLevelName == "SelectLevel"&&lj_SelectLevel_Information_CS==null)
		{
			lj_SelectLevel_Information_CS = GameObject.Find("MainScript").GetComponent<LJ_SelectLevel_Information>();
		}
		
		LJ_Add_Sub_Skill_Item_FUN(lj_item_type,true,lj_get_count);
		
		if(Application.loadedLevelName == "SelectLevel")
		{
			lj_SelectLevel_Information_CS.LJ_Update_UI_FUN();
		}
		else
		{
			lj_Common_UI_CS.LJ_PlayerSkill_DestroyBlackBrick_TM.text = 
				LJ_Own_PlayerSkill_DestroyBlackBrick.ToString();
			lj_Common_UI_CS.LJ_PlayerSkill_AttackRangeBig_TM.text = 
				LJ_Own_PlayerSkill_AttackRangeBig.ToString();
			lj_Common_UI_CS.LJ_PlayerSkill_AddBallPower_TM.text = 
				LJ_Own_PlayerSkill_AddBallPower.ToString();
			lj_Common_UI_CS.LJ_BuyItem_ExtraBall_TM.text = LJ_Own_ExtraBall.ToString(); 
			lj_Common_UI_CS.LJ_BuyMoney_TM.text = LJ_SaveData_Player_CS.LJ_Money.ToString();
			
			
			lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_DestroyBlackBrick_TM.text =
				LJ_Own_PlayerSkill_DestroyBlackBrick.ToString();
			lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_AttackRangeBig_TM.text =
				LJ_Own_PlayerSkill_AttackRangeBig.ToString();
			lj_Common_UI_CS.LJ_Level_Sure_PlayerSkill_AddBallPower_TM.text = 
				LJ_Own_PlayerSkill_AddBallPower.ToString();
		}
		
		switch(lj_item_type)
		{
			case BuyItem_Type.ExtraBall:
			lj_Common_UI_CS.LJ_Show_Reward_Page_FUN(Common_Page.Get_ExtraBall,lj_get_count);
			break;
			case BuyItem_Type.PlayerSkill_DestroyBlackBrick:
			lj_Common_UI_CS.LJ_Show_Reward_Page_FUN(Common_Page.Get_PlayerSkill_DestroyBlack,lj_get_count);
			break;
			case BuyItem_Type.PlayerSkill_AttackRangeBig:
			lj_Common_UI_CS.LJ_Show_Reward_Page_FUN(Common_Page.Get_PlayerSkill_BallRange,lj_get_count);
			break;
			case BuyItem_Type.PlayerSkill_AddBallPower:
			lj_Common_UI_CS.LJ_Show_Reward_Page_FUN(Common_Page.Get_PlayerSkill_BallPower,lj_get_count);
			break;
		}
	}
	
	/// <summary>
	/// The only method that changes item counts and saves them. Subtraction clamps at 0: owning 2
	/// and removing 5 stores 0. Additions have no upper clamp.
	/// </summary>
	public void LJ_Add_Sub_Skill_Item_FUN(BuyItem_Type lj_skill_item_type,bool lj_is_add,int lj_count)
	{
		switch(lj_skill_item_type)
		{
			case BuyItem_Type.ExtraBall:
			if(lj_is_add)
			{
				LJ_Own_ExtraBall+=lj_count;
			}
			else
			{
				LJ_Own_ExtraBall-=lj_count;
				if(LJ_Own_ExtraBall<0)
				{
					LJ_Own_ExtraBall=0;
				}
			}
			// Extra balls also update their label and the life-warning UI, and in the Game scene
			// the MainScript fail screen. The skill cases only save, so their callers refresh the
			// labels.
			PlayerPrefs.SetInt(lj_FB_UID+"ExtraBall",LJ_Own_ExtraBall);
			lj_Common_UI_CS.LJ_BuyItem_ExtraBall_TM.text = LJ_Own_ExtraBall.ToString();
		
			lj_Common_UI_CS.LJ_Update_Life_Warn_UI_Data_FUN();
			
			if(Application.loadedLevelName == "Game")
			{
				GameObject.Find("MainScript").GetComponent<LJ_Scene_Control_Center>().LJ_Update_Fail_UI_Data_FUN();
			}
			break;
			
			case BuyItem_Type.PlayerSkill_AddBallPower:
			if(lj_is_add)
			{
				LJ_Own_PlayerSkill_AddBallPower+=lj_count;
			}
			else
			{
				LJ_Own_PlayerSkill_AddBallPower-=lj_count;
				if(LJ_Own_PlayerSkill_AddBallPower<0)
				{
					LJ_Own_PlayerSkill_AddBallPower=0;
				}
			}
			PlayerPrefs.SetInt(lj_FB_UID+"PlayerSkill_AddBallPower",LJ_Own_PlayerSkill_AddBallPower);
			break;
			
			case BuyItem_Type.PlayerSkill_AttackRangeBig:
			if(lj_is_add)
			{
				LJ_Own_PlayerSkill_AttackRangeBig+=lj_count;
			}
			else
			{
				LJ_Own_PlayerSkill_AttackRangeBig-=lj_count;
				if(LJ_Own_PlayerSkill_AttackRangeBig<0)
				{
					LJ_Own_PlayerSkill_AttackRangeBig=0;
				}
			}
			PlayerPrefs.SetInt(lj_FB_UID+"PlayerSkill_AttackRangeBig",LJ_Own_PlayerSkill_AttackRangeBig);
			break;
			
			case BuyItem_Type.PlayerSkill_DestroyBlackBrick:
			if(lj_is_add)
			{
				LJ_Own_PlayerSkill_DestroyBlackBrick+=lj_count;
			}
			else
			{
				LJ_Own_PlayerSkill_DestroyBlackBrick-=lj_count;
				if(LJ_Own_PlayerSkill_DestroyBlackBrick<0)
				{
					LJ_Own_PlayerSkill_DestroyBlackBrick=0;
				}
			}
			PlayerPrefs.SetInt(lj_FB_UID+"PlayerSkill_DestroyBlackBrick",LJ_Own_PlayerSkill_DestroyBlackBrick);
			break;
		}
	}
	
	/// <summary>
	/// Plays the button sound when music exists, shows the store root, then hides every sub-panel,
	/// preview body, name, button and the life-warning page before enabling the requested page.
	/// That way no earlier page stays visible.
	/// </summary>
	public void LJ_Open_Store_Page_FUN(Store_Page lj_store_page_type)
	{
		if(lj_Music_All_CS!=null)
		{
			lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		}
		
		lj_Common_UI_CS.LJ_Store_Page_Main_GO.SetActive(true);
		
		lj_Common_UI_CS.LJ_Store_Page_Character_GO.SetActive(false);
		lj_Common_UI_CS.LJ_Store_Page_BackPack_GO.SetActive(false);
		lj_Common_UI_CS.LJ_Store_Page_GameMoney_GO.SetActive(false);
		
		lj_Common_UI_CS.LJ_Store_Page_BackPack_1_1_All_Item_GO.SetActive(false);
		lj_Common_UI_CS.LJ_Store_Page_BackPack_1_2_Buy_Item_Page_GO.SetActive(false);
		
		lj_Common_UI_CS.LJ_Store_Page_BackPack_1_1_All_Character_GO.SetActive(false);
		lj_Common_UI_CS.LJ_Store_Page_BackPack_1_2_Information_Character_Page.SetActive(false);
		
		lj_Common_UI_CS.LJ_Body_Role_Blue_GO.SetActive(false);
		lj_Common_UI_CS.LJ_Body_Role_Pink_GO.SetActive(false);
		lj_Common_UI_CS.LJ_Body_Role_Black_GO.SetActive(false);
		
		lj_Common_UI_CS.LJ_Role_Blue_Word_GO.SetActive(false);
		lj_Common_UI_CS.LJ_Role_Pink_Word_GO.SetActive(false);
		lj_Common_UI_CS.LJ_Role_Black_Word_GO.SetActive(false);
		
		lj_Common_UI_CS.LJ_BTN_Character_Buy_GO.SetActive(false);
		lj_Common_UI_CS.LJ_BTN_Character_Select_GO.SetActive(false);
		
		lj_Common_UI_CS.LJ_Life_Warn_Page_GO.SetActive(false);
		
		switch(lj_store_page_type)
		{
			case Store_Page.Page_Character_Information:
				// Textures for the page are loaded through the shared resource loader before its
				// panel is shown.
				lj_Common_UI_CS.LJ_Load_Resources_Texture_System_CS.LJ_Load_Resources_Texture_System_FUN(Common_Page.Store_Character_Information);
				lj_Common_UI_CS.LJ_Store_Page_Character_GO.SetActive(true);
				
				lj_Common_UI_CS.LJ_Store_Page_BackPack_1_2_Information_Character_Page.SetActive(true);
				// Buy and Select buttons appear only in SelectLevel. In other scenes both stay
				// hidden after the reset above.
				if(Application.loadedLevelName == "SelectLevel")
				{
					if(!LJ_Have_Character)
					{
						lj_Common_UI_CS.LJ_BTN_Character_Buy_GO.SetActive(true);
					}
					else
					{
						lj_Common_UI_CS.LJ_BTN_Character_Select_GO.SetActive(true);
					}
				}
				
				// Blue has no price, so the price label is written only for Pink and Black.
				if(LJ_BuyCharacter_Type_Now == BuyCharacter_Type.Blue)
				{
					lj_Common_UI_CS.LJ_Body_Role_Blue_GO.SetActive(true);
					lj_Common_UI_CS.LJ_Body_Role_Blue_GO.GetComponent<LJ_Animation>().LJ_Setting_Animation_FUN(
						Animation_Type.Idle									);
					lj_Common_UI_CS.LJ_Role_Blue_Word_GO.SetActive(true);
				}
				else if(LJ_BuyCharacter_Type_Now == BuyCharacter_Type.Pink)
				{
					lj_Common_UI_CS.LJ_Body_Role_Pink_GO.SetActive(true);
					lj_Common_UI_CS.LJ_Body_Role_Pink_GO.GetComponent<LJ_Animation>().LJ_Setting_Animation_FUN(
						Animation_Type.Idle									);
					lj_Common_UI_CS.LJ_Role_Pink_Word_GO.SetActive(true);
					lj_Common_UI_CS.LJ_Character_Sell_Count_TM.text = LJ_Sell_Money_Role_Pink.ToString();
				}
				else if(LJ_BuyCharacter_Type_Now == BuyCharacter_Type.Black)
				{
					lj_Common_UI_CS.LJ_Body_Role_Black_GO.SetActive(true);
					lj_Common_UI_CS.LJ_Body_Role_Black_GO.GetComponent<LJ_Animation>().LJ_Setting_Animation_FUN(
						Animation_Type.Idle									);
					lj_Common_UI_CS.LJ_Role_Black_Word_GO.SetActive(true);
					lj_Common_UI_CS.LJ_Character_Sell_Count_TM.text = LJ_Sell_Money_Role_Black.ToString();
				}
			break;
			
			case Store_Page.Page_BackPack_All_Item:
				lj_Common_UI_CS.LJ_Load_Resources_Texture_System_CS.LJ_Load_Resources_Texture_System_FUN(Common_Page.Store_BackPack_All_Item);
				lj_Common_UI_CS.LJ_Store_Page_BackPack_GO.SetActive(true);
				lj_Common_UI_CS.LJ_Store_Page_BackPack_1_1_All_Item_GO.SetActive(true);
			break;
			
			case Store_Page.Page_BackPack_Buy_Item_Page:
				lj_Common_UI_CS.LJ_Load_Resources_Texture_System_CS.LJ_Load_Resources_Texture_System_FUN(Common_Page.Store_BackPack_Buy_Item_Page);
				lj_Common_UI_CS.LJ_Store_Page_BackPack_GO.SetActive(true);
				lj_Common_UI_CS.LJ_Store_Page_BackPack_1_2_Buy_Item_Page_GO.SetActive(true);
			break;
			
			// Game money leaves only the store root active, since all sub-panels were hidden
			// above.
			case Store_Page.Page_GameMoney:
			break;
		}
	}

	#endregion
	
	#region Store購買數量、金錢
	
	/// <summary>
	/// Quantity on the buy page, kept within 1..999 by the methods above. The total is recomputed
	/// only in lj_Buy_Now_Update_FUN.
	/// </summary>
	public int LJ_Buy_Now_Count;
	public int LJ_Buy_Now_Total_Money;

	public int LJ_Sell_Money_ExtraBall;
	public int LJ_Sell_Money_PlayerSkill_DestroyBlackBrick;
	public int LJ_Sell_Money_PlayerSkill_AttackRangeBig;
	public int LJ_Sell_Money_PlayerSkill_AddBallPower;
	/// <summary>
	/// Owned item counts, mirrored to PlayerPrefs under the account prefix each time they change.
	/// </summary>
	public int LJ_Own_ExtraBall;
	public int LJ_Own_PlayerSkill_DestroyBlackBrick;
	public int LJ_Own_PlayerSkill_AttackRangeBig;
	public int LJ_Own_PlayerSkill_AddBallPower;
	
	public int LJ_Sell_Money_Role_Pink;
	public int LJ_Sell_Money_Role_Black;
	/// <summary>
	/// Character ownership, 0 or 1 in practice. Checks test for a value above 0.
	/// </summary>
	public int LJ_Own_Role_Pink;
	public int LJ_Own_Role_Black;
	#endregion
}
