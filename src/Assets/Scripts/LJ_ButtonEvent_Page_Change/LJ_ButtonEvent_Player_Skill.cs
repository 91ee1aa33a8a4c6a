/*
 * Toggles one of three player skills on or off when its button is released, chosen by LJ_Buy_Type,
 * and shows or hides this object's renderer to match. A skill can be switched on only while the
 * store data holds a positive owned count for it. Otherwise the store is refreshed for that item
 * and a No_Skill tip opens. For the Blue character, certain levels block the button with a
 * Give_Player_Skill tip instead. Player flags are in LJ_SaveData_Player, owned counts in
 * LJ_SaveData_Store and the current level in LJ_SaveData_Game, all found on the LJ_SaveData object
 * in Start.
 */
using UnityEngine;

public class LJ_ButtonEvent_Player_Skill : MonoBehaviour
{
	private LJ_Music_All lj_Music_All_CS;

	/// <summary>
	/// Assigned in the Inspector, unlike the other references, which are found by name.
	/// </summary>
	public LJ_Common_UI LJ_Common_UI_CS;

	public BuyItem_Type LJ_Buy_Type;

	private LJ_SaveData_Player lj_SaveData_Player_CS;

	private LJ_SaveData_Store lj_SaveData_Store_CS;

	private LJ_SaveData_Game lj_SaveData_Game_CS;

	/// <summary>
	/// Holds the skill flag as it stands after the switch. It keeps its previous value if
	/// LJ_Buy_Type matches none of the three cases.
	/// </summary>
	private bool lj_Switch_BOO;

	private void Start()
	{
		if (GameObject.Find("LJ_Music_All"))
		{
			this.lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
		}
		if (GameObject.Find("LJ_SaveData"))
		{
			this.lj_SaveData_Player_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>();
			this.lj_SaveData_Store_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Store>();
			this.lj_SaveData_Game_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
		}
	}

	private void OnMouseUpAsButton()
	{
		if (this.lj_Music_All_CS != null)
		{
			this.lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		}
		// Blue-character lock: each skill has one level where pressing it only shows the
		// Give_Player_Skill tip and returns, leaving the flags and the renderer unchanged.
		if (this.lj_SaveData_Store_CS.LJ_Now_Use_Character == BuyCharacter_Type.Blue)
		{
			// Inside the Game scene the locked level is one lower than elsewhere. For example,
			// AttackRangeBig locks at level 2 in Game but at level 3 in other scenes, and
			// AddBallPower at 4 versus 5.
			if (Application.loadedLevelName == "Game")
			{
				if (this.LJ_Buy_Type == BuyItem_Type.PlayerSkill_AttackRangeBig && this.lj_SaveData_Game_CS.LJ_Now_Level == 2)
				{
					this.LJ_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Give_Player_Skill);
					return;
				}
				if (this.LJ_Buy_Type == BuyItem_Type.PlayerSkill_DestroyBlackBrick && this.lj_SaveData_Game_CS.LJ_Now_Level == 3)
				{
					this.LJ_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Give_Player_Skill);
					return;
				}
				if (this.LJ_Buy_Type == BuyItem_Type.PlayerSkill_AddBallPower && this.lj_SaveData_Game_CS.LJ_Now_Level == 4)
				{
					this.LJ_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Give_Player_Skill);
					return;
				}
			}
			else
			{
				if (this.LJ_Buy_Type == BuyItem_Type.PlayerSkill_AttackRangeBig && this.lj_SaveData_Game_CS.LJ_Now_Level == 3)
				{
					this.LJ_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Give_Player_Skill);
					return;
				}
				if (this.LJ_Buy_Type == BuyItem_Type.PlayerSkill_DestroyBlackBrick && this.lj_SaveData_Game_CS.LJ_Now_Level == 4)
				{
					this.LJ_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Give_Player_Skill);
					return;
				}
				if (this.LJ_Buy_Type == BuyItem_Type.PlayerSkill_AddBallPower && this.lj_SaveData_Game_CS.LJ_Now_Level == 5)
				{
					this.LJ_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Give_Player_Skill);
					return;
				}
			}
		}
		switch (this.LJ_Buy_Type)
		{
		case BuyItem_Type.PlayerSkill_AttackRangeBig:
			// All three cases follow one rule. A skill that is off turns on only if its owned
			// count is above 0; a skill that is on always turns off, with no count check. Example:
			// owned count 0 and flag false leaves the flag false, refreshes the store for that
			// item and shows No_Skill.
			if (!this.lj_SaveData_Player_CS.LJ_PlayerSkill_AttackRangeBig)
			{
				if (this.lj_SaveData_Store_CS.LJ_Own_PlayerSkill_AttackRangeBig > 0)
				{
					this.lj_SaveData_Player_CS.LJ_PlayerSkill_AttackRangeBig = true;
				}
				else
				{
					this.lj_SaveData_Store_CS.LJ_Refresh_Item_Store_FUN(this.LJ_Buy_Type);
					this.LJ_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.No_Skill);
				}
			}
			else
			{
				this.lj_SaveData_Player_CS.LJ_PlayerSkill_AttackRangeBig = false;
			}
			this.lj_Switch_BOO = this.lj_SaveData_Player_CS.LJ_PlayerSkill_AttackRangeBig;
			break;
		case BuyItem_Type.PlayerSkill_DestroyBlackBrick:
			if (!this.lj_SaveData_Player_CS.LJ_PlayerSkill_DestroyBlackBrick)
			{
				if (this.lj_SaveData_Store_CS.LJ_Own_PlayerSkill_DestroyBlackBrick > 0)
				{
					this.lj_SaveData_Player_CS.LJ_PlayerSkill_DestroyBlackBrick = true;
				}
				else
				{
					this.lj_SaveData_Store_CS.LJ_Refresh_Item_Store_FUN(this.LJ_Buy_Type);
					this.LJ_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.No_Skill);
				}
			}
			else
			{
				this.lj_SaveData_Player_CS.LJ_PlayerSkill_DestroyBlackBrick = false;
			}
			this.lj_Switch_BOO = this.lj_SaveData_Player_CS.LJ_PlayerSkill_DestroyBlackBrick;
			break;
		case BuyItem_Type.PlayerSkill_AddBallPower:
			if (!this.lj_SaveData_Player_CS.LJ_PlayerSkill_AddBallPower)
			{
				if (this.lj_SaveData_Store_CS.LJ_Own_PlayerSkill_AddBallPower > 0)
				{
					this.lj_SaveData_Player_CS.LJ_PlayerSkill_AddBallPower = true;
				}
				else
				{
					this.lj_SaveData_Store_CS.LJ_Refresh_Item_Store_FUN(this.LJ_Buy_Type);
					this.LJ_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.No_Skill);
				}
			}
			else
			{
				this.lj_SaveData_Player_CS.LJ_PlayerSkill_AddBallPower = false;
			}
			this.lj_Switch_BOO = this.lj_SaveData_Player_CS.LJ_PlayerSkill_AddBallPower;
			break;
		}
		// The renderer mirrors the resulting flag, so a failed attempt to switch on leaves this
		// object's renderer disabled.
		if (this.lj_Switch_BOO)
		{
			base.gameObject.renderer.enabled = true;
		}
		else
		{
			base.gameObject.renderer.enabled = false;
		}
	}
}
