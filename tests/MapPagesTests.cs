/*
 * Tests the timed parts of the map: the daily reward, the life counter, and turning extra balls or
 * an ad into lives. LastVisit writes a last-visit time as six LifeTime_ fields. Play.AtMap
 * prefixes those fields with the guest id and stores them in a fresh prefs file before login,
 * where the game compares them with the clock. Some tests set Time.timeScale to 60 so that a wait
 * of one second counts as a minute of game time.
 */
using System;
using System.Collections.Generic;
using Host;
using UnityEngine;
using Xunit;

public class DailyRewardTests
{
	/// <summary>The saved time of the last visit, this long ago.</summary>
	public static Dictionary<string, object> LastVisit(TimeSpan ago, Dictionary<string, object> saved = null)
	{
		// DateTime.Now is local time, so the fields hold a local date and clock time; a one-day
		// span lands on the previous calendar day.
		DateTime then = DateTime.Now - ago;
		// Passing a dictionary adds the six fields to it, so other saved values travel in the same
		// call.
		saved = saved ?? new Dictionary<string, object>();
		saved["LifeTime_Year"] = then.Year;
		saved["LifeTime_Month"] = then.Month;
		saved["LifeTime_Day"] = then.Day;
		saved["LifeTime_Hour"] = then.Hour;
		saved["LifeTime_Minute"] = then.Minute;
		saved["LifeTime_Second"] = then.Second;
		return saved;
	}

	[Fact]
	public void The_daily_reward_gives_that_days_item_once_and_the_next_on_a_new_day()
	{
		Game game = Play.AtMap();
		// A guest with no Every_Day saved sees the daily page right after login.
		Assert.True(Play.Shown("EveryDay_Page"));
		LJ_SaveData_Store store_CS = Play.Saved<LJ_SaveData_Store>();
		game.Run("click BTN_Get_EveryDay");
		Assert.False(Play.Shown("EveryDay_Page"));
		// The first day's item is one extra ball.
		Assert.Equal(1, store_CS.LJ_Own_ExtraBall);
		Assert.True(Play.Shown("LJ_Reward_Page_Get_ExtraBall_GO"));
		game.Run("click BTN_Reward_Close");

		game.Run("click BTN_EveryDay");
		game.Run("click BTN_Get_EveryDay");
		// A second claim on the same day opens a tip instead, and the ball count stays at 1.
		Assert.True(Play.Shown("LJ_Tip_Page_EveryDay_Item_GO"));
		Assert.Equal(1, store_CS.LJ_Own_ExtraBall);

		// a new calendar day: the second day's item
		game = Play.AtMap(LastVisit(TimeSpan.FromDays(1), new Dictionary<string, object> { ["Every_Day"] = 101 }));
		Assert.True(Play.Shown("EveryDay_Page"));
		game.Run("click BTN_Get_EveryDay");
		Assert.Equal(1, Play.Saved<LJ_SaveData_Store>().LJ_Own_PlayerSkill_AddBallPower);
		Assert.Equal(102, PlayerPrefs.GetInt(Play.Guest + "Every_Day"));

		// past the seventh day the page stays shut
		game = Play.AtMap(new Dictionary<string, object> { ["Every_Day"] = 107 });
		// At 107 the page stays shut at login; other tests save this value to keep the daily page
		// out of the way.
		Assert.False(Play.Shown("EveryDay_Page"));
		Assert.Empty(Engine.Errors);
	}
}

public class LivesTests
{
	/// <summary>
	/// Reads the live count from the save component, not from prefs.
	/// </summary>
	static int Life() { return Play.Saved<LJ_SaveData_Player>().LJ_Life; }

	[Fact]
	public void A_life_comes_back_every_thirty_minutes_away_or_playing()
	{
		// 65 minutes away with 2 lives: two lives back, 5 minutes towards the next
		Game game = Play.AtMap(DailyRewardTests.LastVisit(TimeSpan.FromMinutes(65), new Dictionary<string, object> { ["Player_Life"] = 2 }));
		// Trace: 65 minutes is two 30-minute steps with 5 left over, so 2 + 2 = 4 lives and about
		// 25 minutes to the next; the pattern accepts 24 or 25 because the clock may tick between
		// saving and checking.
		Assert.Equal(4, Life());
		Assert.Matches("^Life_Time active=True text=2[45]:", Game.Show("Life_Time"));

		// while playing: 25 more minutes of game time
		Time.timeScale = 60;
		// With 5 minutes already counted, 24.9 scaled minutes leaves the next life 0.1 minute
		// short; the extra 0.2 crosses 30.
		game.Run("wait 24.9");
		Assert.Equal(4, Life());
		game.Run("wait 0.2");
		Assert.Equal(5, Life());
		Assert.StartsWith("Life_Number active=True text=5 ", Game.Show("Life_Number"));
		// At the cap of five the countdown reads 0:0.
		Assert.StartsWith("Life_Time active=True text=0:0 ", Game.Show("Life_Time"));

		// away for hours: no more than five
		Play.AtMap(DailyRewardTests.LastVisit(TimeSpan.FromHours(5), new Dictionary<string, object> { ["Player_Life"] = 0 }));
		// Five hours from zero would be ten lives, but the count stops at five.
		Assert.Equal(5, Life());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Extra_balls_and_an_ad_turn_into_lives()
	{
		Game game = Play.AtMap(new Dictionary<string, object> { ["Player_Life"] = 0, ["ExtraBall"] = 6 });
		game.Run("click Level_Select_1");
		game.Run("click BTN_Level_Sure_Enter");
		// Entering a level with no lives opens the warning page instead of the level.
		Assert.True(Play.Shown("LJ_Life_Warn_Page_GO"));
		Assert.StartsWith("LJ_Life_Warn_Page_Extra_TM active=True text=6 ", Game.Show("LJ_Life_Warn_Page_Extra_TM"));
		game.Run("click BTN_Life_Warn_Use_ExtraBall");
		game.Run("click BTN_Life_Warn_ExtraBall_5");
		// Trace: five of the six extra balls buy five lives, leaving one ball.
		Assert.Equal(5, Life());
		Assert.Equal(1, Play.Saved<LJ_SaveData_Store>().LJ_Own_ExtraBall);
		Assert.True(Play.Shown("LJ_Reward_Page_Get_Life_GO"));
		Assert.StartsWith("LJ_Reward_Count_TM active=True text=5 ", Game.Show("LJ_Reward_Count_TM"));
		Assert.False(Play.Shown("LJ_Life_Warn_Page_GO"));
		game.Run("click BTN_Reward_Close");

		// watching an ad: one life, and the interstitial is shown
		game = Play.AtMap(new Dictionary<string, object> { ["Player_Life"] = 0 });
		game.Run("click Level_Select_1");
		game.Run("click BTN_Level_Sure_Enter");
		game.Run("click BTN_Life_Warn_Use_ExtraBall");
		// With no extra balls the use button opens the no-life tip over the store, so both are
		// closed before trying again.
		Assert.True(Play.Shown("LJ_Tip_Page_NoLife_GO"));
		game.Run("click BTN_Tip_Close");
		game.Run("click BTN_Store_Close");
		game.Run("click Level_Select_1");
		game.Run("click BTN_Level_Sure_Enter");
		game.Run("click BTN_Life_Warn_See_AD");
		Assert.Equal(1, Life());
		// The ad gives one life, and the interstitial's counter records one showing.
		Assert.Equal(1, Play.Saved<LJ_Admob_Interstitial>().LJ_InterstitialAd.ShownCount);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void On_the_fail_page_extra_balls_turn_into_lives_and_play_goes_on()
	{
		Game game = Play.AtLevel(1, new Dictionary<string, object> { ["Player_Life"] = 1, ["ExtraBall"] = 2 });
		Play.Launch(game);
		game.Run("down 700 60");
		game.Run("wait 5");
		Assert.True(Play.Shown("Fail_Page"));
		game.Run("click BTN_Fail_Use_ExtraBall");
		game.Run("click BTN_Fail_ExtraBall_1");
		// One life bought here brings the count to 1, so the failure used up the single saved
		// life.
		Assert.Equal(1, Life());
		Assert.False(Play.Shown("Fail_Page"));
		// The fail page closes and the in-level life marker returns, so play goes on in the same
		// level.
		Assert.True(Play.Shown("LJ_GamePlay_Life_1_Go"));
		Assert.Empty(Engine.Errors);
	}
}
