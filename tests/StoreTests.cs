/*
 * Drives the store screens from a map scene seeded with saved values, clicking buttons by name and
 * reading TextMesh labels and saved-data components to check counts, prices, coins and what is
 * shown. The items test and the roles test each pair a purchase that lacks coins with one that
 * goes through. The coin-pack test turns the billing pay switch on only inside a try/finally, so
 * it is off again even if the click throws.
 */
using System.Collections.Generic;
using Billing;
using Host;
using UnityEngine;
using Xunit;

public class StoreTests
{
	static string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }

	[Fact]
	public void Buying_items_takes_the_coins_within_a_count_of_one_to_999()
	{
		Game game = Play.AtMap(new Dictionary<string, object> { ["Player_Money"] = 100 });
		LJ_SaveData_Store store_CS = Play.Saved<LJ_SaveData_Store>();
		game.Run("click BTN_Store_Items");
		game.Run("click BTN_Item_ExtraBall");
		Assert.True(Play.Shown("LJ_BackPack_BackPack_ExtraBall_GO"));
		// Subtracting from the starting count of 1 leaves it at 1, the lower bound.
		game.Run("click BTN_Item_Count_Sub");
		Assert.Equal("1", Text("LJ_Item_Store_Buy_Count_TM"));
		game.Run("click BTN_Item_Count_Add");
		game.Run("click BTN_Item_Count_Add");
		Assert.Equal("3", Text("LJ_Item_Store_Buy_Count_TM"));
		// Three extra balls cost 45, so each is 15 coins.
		Assert.Equal("45", Text("LJ_Item_Store_Buy_TotalMoney_TM"));
		// Sets the count directly, so two adds from 998 stop at the 999 cap instead of reaching
		// 1000.
		store_CS.LJ_Buy_Now_Count = 998;
		game.Run("click BTN_Item_Count_Add");
		game.Run("click BTN_Item_Count_Add");
		Assert.Equal("999", Text("LJ_Item_Store_Buy_Count_TM"));

		// too dear: the No_Money tip and the coin page
		game.Run("click BTN_Item_Buy");
		// 999 × 15 = 14985 coins, far above the 100 held.
		Assert.True(Play.Shown("LJ_Tip_Page_NoMoney_GO"));
		Assert.True(Play.Shown("LJ_Store_Page_GameMoney_GO"));
		Assert.Equal(0, store_CS.LJ_Own_ExtraBall);
		game.Run("click BTN_Tip_Close");

		game.Run("click BTN_Store_Items");
		game.Run("click BTN_Item_BallPower");
		game.Run("click BTN_Item_Count_Add");
		game.Run("click BTN_Item_Buy");
		// One add from 1 gives 2, and at 16 coins each the 100 coins drop to 68, the figure the
		// money label shows.
		Assert.Equal(2, store_CS.LJ_Own_PlayerSkill_AddBallPower);
		Assert.Equal(100 - 2 * 16, Play.Saved<LJ_SaveData_Player>().LJ_Money);
		Assert.True(Play.Shown("LJ_Reward_Page_Get_PlayerSkill_BallPower_GO"));
		Assert.Equal("2", Text("LJ_Reward_Count_TM"));
		Assert.Equal("68", Text("Money_Number"));
		Assert.True(Play.Shown("LJ_Store_Page_BackPack_1_1_All_Item_GO"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Roles_are_bought_with_coins_used_with_their_own_records_and_Pink_comes_with_level_forty()
	{
		Dictionary<string, object> saved = MapTests.Cleared(3, 2);
		saved["Player_Money"] = 400;
		Game game = Play.AtMap(saved);
		LJ_SaveData_Store store_CS = Play.Saved<LJ_SaveData_Store>();
		game.Run("click BTN_Store_Roles");
		game.Run("click BTN_Role_Pink");
		Assert.True(Play.Shown("LJ_Body_Role_Pink_GO"));
		MeshRenderer information = GameObject.Find("Common_UI").GetComponent<LJ_Load_Resources_Texture_System>().LJ_Store_Page_BackPack_1_2_Information_Character_Page_MR;
		Assert.Equal("角色購買說明底圖", information.material.mainTexture.name);
		// Pink costs 300, so the 400 coins fall to 100 after buying.
		Assert.Equal("300", Text("LJ_Character_Sell_Count_TM"));
		game.Run("click BTN_Role_Demo_Attack");
		Assert.Equal(Animation_Type.Attack, GameObject.Find("LJ_Body_Role_Pink_GO").GetComponent<LJ_Animation>().LJ_Animation_Type_Now);
		game.Run("click BTN_Role_Buy");
		game.Run("wait 1");
		Assert.Equal(BuyCharacter_Type.Pink, store_CS.LJ_Now_Use_Character);
		Assert.Equal(100, Play.Saved<LJ_SaveData_Player>().LJ_Money);
		Assert.Equal(new[] { "SelectLevel", "SelectLevel" }, game.Loaded.GetRange(game.Loaded.Count - 2, 2));
		Assert.True(Play.Shown("LJ_Character_Logo_Pink_GO"));
		// Pink keeps its own records: only its first level is open
		Assert.True(Play.Shown("Level_Select_2_Close"));

		game.Run("click BTN_Store_Roles");
		game.Run("click BTN_Role_Black");
		game.Run("click BTN_Role_Buy");
		// The 100 coins left are not enough for Black, so it stays unowned.
		Assert.True(Play.Shown("LJ_Tip_Page_NoMoney_GO"));
		Assert.Equal(0, store_CS.LJ_Own_Role_Black);
		game.Run("click BTN_Tip_Close");

		game.Run("click BTN_Store_Roles");
		game.Run("click BTN_Role_Blue");
		game.Run("click BTN_Role_Use");
		game.Run("wait 1");
		Assert.Equal(BuyCharacter_Type.Blue, store_CS.LJ_Now_Use_Character);
		// Under Blue, level 4 is not closed, unlike level 2 under Pink, because each role reads
		// its own records.
		Assert.False(Play.Shown("Level_Select_4_Close"));

		// clearing level 40 gives Pink
		game = Play.AtLevel(40);
		Play.Launch(game);
		game.Run("wait 15");
		Assert.True(Play.Shown("Success_Page"));
		// A new game was started, so the store data is fetched again instead of read from
		// store_CS.
		Assert.Equal(1, Play.Saved<LJ_SaveData_Store>().LJ_Own_Role_Pink);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Coin_packs_go_through_the_billing_stand_in()
	{
		Game game = Play.AtMap();
		game.Run("click BTN_Store_Coins");
		game.Run("click BTN_Buy_Coins_2");
		// With payment off, the purchase ends on the login error tip and no coins are added.
		Assert.True(Play.Shown("LJ_Tip_Page_LoginError_GO"));
		Assert.Equal(0, Play.Saved<LJ_SaveData_Player>().LJ_Money);
		game.Run("click BTN_Tip_Close");
		try
		{
			BillingStore.PayForTest(true);
			game.Run("click BTN_Buy_Coins_2");
		}
		finally { BillingStore.PayForTest(false); }
		// Both clicks on the second pack are logged as money_pack_1, the failed one and the paid
		// one, and only the paid one brought 300 coins.
		Assert.Equal(300, Play.Saved<LJ_SaveData_Player>().LJ_Money);
		Assert.Equal(new[] { "money_pack_1", "money_pack_1" }, BillingStore.Purchases.GetRange(BillingStore.Purchases.Count - 2, 2));
		Assert.Empty(Engine.Errors);
	}
}
