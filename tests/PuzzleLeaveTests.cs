/*
 * Covers flows that span the map and a level: the queue of explanation and reward pages with art
 * loaded per page, the puzzle earned by three-star clears and the level it opens, and leaving by
 * quit or pause. Each test builds its start state with Play helpers and saved prefs values, then
 * drives clicks and waits. Results are read from visible pages, save components and PlayerPrefs
 * keys prefixed with the player id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

public class PageTests
{
	[Fact]
	public void Explanation_and_reward_pages_queue_and_a_page_loads_its_art_only_while_open()
	{
		// With Every_Day at 7, the daily claim further down gives the seventh day's three items.
		Game game = Play.AtMap(new Dictionary<string, object> { ["Every_Day"] = 7 });
		Assert.True(Play.Shown("LJ_Explanation_News_Init_GO"));
		// Show All queues the three explanation pages, and each close brings up the next until
		// none is left.
		game.Run("click BTN_Explanation_Show_All");
		game.Run("click BTN_Explanation_Close");
		Assert.True(Play.Shown("LJ_Explanation_Page_GamePlay_Way_GO"));
		game.Run("click BTN_Explanation_Close");
		Assert.True(Play.Shown("LJ_Explanation_Page_Skill_Item_GO"));
		game.Run("click BTN_Explanation_Close");
		Assert.True(Play.Shown("LJ_Explanation_Player_Skill_Show_GO"));
		game.Run("click BTN_Explanation_Close");
		Assert.False(Play.Shown("LJ_Explanation_Page_GO"));

		// the seventh day's three items: one reward page after another
		game.Run("click BTN_Get_EveryDay");
		// One claim with three items shows one reward page per item in this order, each opened by
		// closing the one before.
		Assert.True(Play.Shown("LJ_Reward_Page_Get_PlayerSkill_BallPower_GO"));
		game.Run("click BTN_Reward_Close");
		Assert.True(Play.Shown("LJ_Reward_Page_Get_PlayerSkill_DestroyBlack_GO"));
		game.Run("click BTN_Reward_Close");
		Assert.True(Play.Shown("LJ_Reward_Page_Get_PlayerSkill_BallRange_GO"));
		game.Run("click BTN_Reward_Close");
		Assert.False(Play.Shown("LJ_Reward_Page_GO"));

		// a tip page's art is loaded when it opens and let go when it closes
		MeshRenderer background = GameObject.Find("Common_UI").GetComponent<LJ_Load_Resources_Texture_System>().LJ_Tip_Page_Background_MR;
		// No tip has opened yet, so the tip background holds no texture.
		Assert.Null(background.material.mainTexture);
		game.Run("click BTN_EveryDay");
		game.Run("click BTN_Get_EveryDay");
		Assert.True(Play.Shown("LJ_Tip_Page_EveryDay_Item_GO"));
		// The loaded texture is identified by its asset name.
		Assert.Equal("提示介面底圖", background.material.mainTexture.name);
		game.Run("click BTN_Tip_Close");
		// The texture is released after a short wait following the close, not in the same step.
		game.Run("wait 0.1");
		Assert.Null(background.material.mainTexture);
		Assert.Empty(Engine.Errors);
	}
}

public class PuzzleTests
{
	[Fact]
	public void Three_stars_add_a_puzzle_piece_and_a_whole_puzzle_opens_its_level()
	{
		Game game = Play.AtLevel(1);
		Play.Launch(game);
		game.Run("wait 1");
		LJ_Scene_Control_Center scene_CS = Play.Main<LJ_Scene_Control_Center>();
		// Calling the item and carrot counters by hand meets the two conditions beyond clearing,
		// so the clear earns three stars.
		scene_CS.LJ_Eat_Skill_Item_Count_FUN();
		scene_CS.LJ_Eat_Carrot_Count_FUN();
		game.Run("wait 15");
		Assert.True(Play.Shown("Success_Page"));
		Assert.Equal(3, scene_CS.LJ_LevelPlay_Star);
		Assert.Equal(-11, PlayerPrefs.GetInt(Play.Guest + "PuzzleLevel_0StarBlue"));
		Assert.True(Play.Shown("LJ_UI_Puzzle_GO"));
		Assert.True(Play.Shown("BTN_Puzzle_Close"));
		Assert.False(Play.Shown("BTN_Puzzle_Enter"));
		// A new guest starts with 0 money, so the clear paid 7.
		Assert.Equal(7, Play.Saved<LJ_SaveData_Player>().LJ_Money);

		// on the map the puzzle page moves between the three puzzles
		game = Play.AtMap(new Dictionary<string, object> { ["PuzzleLevel_0StarBlue"] = 0, ["Every_Day"] = 107 });
		game.Run("click BTN_Puzzle");
		Assert.True(Play.Shown("LJ_UI_Puzzle_1_GO"));
		game.Run("click BTN_Puzzle_Next");
		Assert.True(Play.Shown("LJ_UI_Puzzle_2_GO"));
		Assert.False(Play.Shown("BTN_Puzzle_Enter"));
		// Two steps back from puzzle 2 wrap round to puzzle 3, whose level text shows 3; one step
		// forward then returns to puzzle 1.
		game.Run("click BTN_Puzzle_Previous");
		game.Run("click BTN_Puzzle_Previous");
		Assert.StartsWith("LJ_UI_Puzzle_Level_TM active=True text=3 ", Game.Show("LJ_UI_Puzzle_Level_TM"));
		game.Run("click BTN_Puzzle_Next");

		// the first puzzle is whole: its level, a boss, with records of its own
		Assert.True(Play.Shown("BTN_Puzzle_Enter"));
		game.Run("click BTN_Puzzle_Enter");
		game.Run("wait 1");
		Assert.Equal("Game", game.Loaded[^1]);
		// The entered Game scene runs as a puzzle level and spawns a boss instance.
		Assert.True(Play.Saved<LJ_SaveData_Game>().LJ_Is_Puzzle_Level);
		Assert.Contains(Engine.Objects, g => g.name == "Boss_1(Clone)");
		Play.Launch(game);
		game.Run("wait 15");
		Assert.True(Play.Shown("Success_Page"));
		// The clear is stored under the PuzzleLevel_0 keys, while the ordinary Level_0 time is
		// still 999, so the puzzle run did not write the normal level's record.
		Assert.True(PlayerPrefs.GetInt(Play.Guest + "PuzzleLevel_0StarBlue") >= 1);
		Assert.True(PlayerPrefs.GetFloat(Play.Guest + "PuzzleLevel_0UseTimeBlue") < 15);
		Assert.Equal(999f, PlayerPrefs.GetFloat(Play.Guest + "Level_0UseTimeBlue"));
		Assert.Empty(Engine.Errors);
	}
}

public class LeavingTests
{
	[Fact]
	public void Quitting_from_the_map_saves_the_time_and_logs_out_of_Facebook()
	{
		// The saved visit is three days old and stored under the Facebook user's id, so it is the
		// record read after the Facebook sign-in.
		Game game = Game.Start(Play.Prefs(DailyRewardTests.LastVisit(TimeSpan.FromDays(3)), "10000001"), 1);
		game.Run("wait 2");
		game.Run("click BTN_Login_FB");
		game.Run("wait 1");
		Assert.True(FB.IsLoggedIn);
		game.Run("click BTN_Quit");
		Assert.True(Play.Shown("LJ_Quit_Page_GO"));
		game.Run("click BTN_Quit_No");
		Assert.False(Play.Shown("LJ_Quit_Page_GO"));

		// Opening a URL is written to the console, so stdout is redirected to capture it and
		// restored in finally even if a click throws.
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try { game.Run("click BTN_Setting"); game.Run("click BTN_Setting_Appraise"); }
		finally { Console.SetOut(console); }
		Assert.Contains("open url: https://play.google.com/store/apps/details?id=com.DaltaRio.NewArkanoid", output.ToString());

		// Escape closes the setting page so the quit button can be reached.
		game.Run("key escape");
		game.Run("click BTN_Quit");
		game.Run("click BTN_Quit_Yes");
		// Quitting ends the game, logs out of Facebook, and saves today's day under the user's id
		// in place of the three-day-old value.
		Assert.True(game.Ended);
		Assert.False(FB.IsLoggedIn);
		Assert.Equal(DateTime.Now.Day, PlayerPrefs.GetInt("10000001LifeTime_Day"));
	}

	[Fact]
	public void Pause_and_resume_count_the_lives_again()
	{
		Play.AtMap(new Dictionary<string, object> { ["Player_Life"] = 2 });
		// Pausing sets the paused flag; the prefs are then rewritten to a visit 31 minutes ago, so
		// resuming counts one life: 2 + 1 = 3.
		Engine.Broadcast("OnApplicationPause", true);
		Assert.True(Play.Saved<LJ_SaveData_Player>().LJ_ApplicationPause_BOO);
		foreach (KeyValuePair<string, object> saved in DailyRewardTests.LastVisit(TimeSpan.FromMinutes(31)))
		{
			// LastVisit stores ints boxed as object, so the cast unboxes them.
			PlayerPrefs.SetInt(Play.Guest + saved.Key, (int)saved.Value);
		}
		Engine.Broadcast("OnApplicationPause", false);
		Assert.Equal(3, Play.Saved<LJ_SaveData_Player>().LJ_Life);
		Assert.False(Play.Saved<LJ_SaveData_Player>().LJ_ApplicationPause_BOO);

		// the life that came while playing is not counted again at a pause: 5 minutes away, then 25 played
		Game game = Play.AtMap(DailyRewardTests.LastVisit(TimeSpan.FromMinutes(5), new Dictionary<string, object> { ["Player_Life"] = 2 }));
		Time.timeScale = 60;
		// 5 minutes away plus 25.1 played passes 30, so the third life arrives during play.
		game.Run("wait 25.1");
		Assert.Equal(3, Play.Saved<LJ_SaveData_Player>().LJ_Life);
		// the wall clock ran with the play: the time saved at login is 25 minutes old
		foreach (KeyValuePair<string, object> saved in DailyRewardTests.LastVisit(TimeSpan.FromMinutes(25)))
		{
			PlayerPrefs.SetInt(Play.Guest + saved.Key, (int)saved.Value);
		}
		Engine.Broadcast("OnApplicationPause", true);
		// The pause reads a saved time 25 minutes old, under the 30 needed, so the count stays at
		// 3.
		Assert.Equal(3, Play.Saved<LJ_SaveData_Player>().LJ_Life);
	}
}
