using System.Collections.Generic;
using System.Linq;
using Facebook;
using Host;
using UnityEngine;
using Xunit;

public class FacebookTests
{
	const string User = "10000001";

	/// <summary>
	/// Starts the game with the given saved values and user id, then logs in through the Facebook
	/// button; the SelectLevel assertion stops the test here if the login did not lead to the map.
	/// </summary>
	static Game AtMapWithFacebook(Dictionary<string, object> saved = null)
	{
		Game game = Game.Start(Play.Prefs(saved, User), 1);
		game.Run("wait 2");
		game.Run("click BTN_Login_FB");
		game.Run("wait 1");
		Assert.Equal("SelectLevel", game.Loaded[^1]);
		return game;
	}

	static string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }

	[Fact]
	public void The_ranking_shows_the_user_and_five_players_a_page_highest_first()
	{
		// The saved star counts 3 and 2 for the first two levels add up to the self score of 5
		// asserted below.
		Game game = AtMapWithFacebook(new Dictionary<string, object> { ["Level_0StarBlue"] = 3, ["Level_1StarBlue"] = 2 });
		game.Run("click BTN_Ranking");
		Assert.True(Play.Shown("Ranking_Login_Frame"));
		Assert.Equal("Lin Jie", Text("Ranking_Self_Name"));
		Assert.Equal("5", Text("Ranking_Self_Score"));
		Assert.Equal(new[] { "Amy Chen", "Bo Wang", "Chloe Lee", "Dan Wu", "Eva Lin" },
			new[] { 1, 2, 3, 4, 5 }.Select(i => Text("Ranking_No_" + i + "_Name")));
		Assert.Equal("52", Text("Ranking_No_1_Score"));

		// Two Next clicks from ranks 1 to 5 end on a page whose first three ranks are 6, 7 and 8
		// and whose fourth row is hidden, with the user at rank 7.
		game.Run("click BTN_Ranking_Next");
		game.Run("click BTN_Ranking_Next");
		Assert.Equal(new[] { "6", "7", "8" }, new[] { 1, 2, 3 }.Select(i => Text("Ranking_No_" + i + "_Rank")));
		Assert.Equal("Lin Jie", Text("Ranking_No_2_Name"));
		Assert.False(Play.Shown("Ranking_No_4"));
		game.Run("click BTN_Ranking_Previous");
		game.Run("click BTN_Ranking_Previous");
		Assert.Equal("1", Text("Ranking_No_1_Rank"));
		Assert.True(Play.Shown("Ranking_No_5"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Sharing_makes_the_friend_reward_claimable_once()
	{
		Game game = AtMapWithFacebook();
		LJ_SaveData_Player player_CS = Play.Saved<LJ_SaveData_Player>();
		game.Run("click BTN_Ranking");
		// Before any share, claiming the reward must only show the not-satisfied tip.
		game.Run("click BTN_Friend_Reward");
		Assert.True(Play.Shown("LJ_Tip_Page_NoSatisfy_Or_AlreadyGet_GO"));
		game.Run("click BTN_Tip_Close");

		game.Run("click BTN_Invite");
		Assert.Single(FBComponentFactory.GetComponent<IOSFacebook>(IfNotExist.ReturnNull).graph.Posts);
		Assert.Equal(1, player_CS.LJ_Friend_Invite_Item_Count);
		Assert.Equal("1", Text("Ranking_Friend_Count"));
		game.Run("click BTN_Friend_Reward");
		LJ_SaveData_Store store_CS = Play.Saved<LJ_SaveData_Store>();
		Assert.Equal(new[] { 10, 10, 10, 10 }, new[] { store_CS.LJ_Own_ExtraBall, store_CS.LJ_Own_PlayerSkill_AddBallPower,
			store_CS.LJ_Own_PlayerSkill_DestroyBlackBrick, store_CS.LJ_Own_PlayerSkill_AttackRangeBig });
		Assert.False(Play.Shown("LJ_Tip_Page_GO"));
		// A second claim shows the tip again and leaves the extra-ball count at 10.
		game.Run("click BTN_Friend_Reward");
		Assert.True(Play.Shown("LJ_Tip_Page_NoSatisfy_Or_AlreadyGet_GO"));
		Assert.Equal(10, store_CS.LJ_Own_ExtraBall);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Without_a_Facebook_login_sharing_asks_for_one_and_the_ranking_frame_stays_hidden()
	{
		Game game = Play.AtMap();
		game.Run("click BTN_Ranking");
		Assert.True(Play.Shown("Ranking_Page"));
		Assert.False(Play.Shown("Ranking_Login_Frame"));
		game.Run("click BTN_Invite");
		Assert.True(Play.Shown("LJ_Tip_Page_Need_Login_FB_GO"));
		Assert.Empty(Engine.Errors);
	}
}
