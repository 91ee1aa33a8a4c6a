/*
 * Tests player skills chosen on the level confirm page, and the setting page on the map and inside
 * a level. Skills owned in the store save can be switched on before entering, and entering spends
 * one of each switched-on skill. The first role gets some skills free on levels three to five. The
 * setting tests cover escape toggling, music and sound switches saved to prefs, game time frozen
 * under the page, and the buttons that move, replay or quit a level.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

public class PlayerSkillTests
{
	[Fact]
	public void Skills_are_switched_on_when_owned_used_up_at_the_start_and_act_in_the_level()
	{
		// Levels 0 to 8 cleared with one star leave map level 9 open, and one of each of the two
		// skills is owned.
		Dictionary<string, object> saved = MapTests.Cleared(9, 1);
		saved["PlayerSkill_AttackRangeBig"] = 1;
		saved["PlayerSkill_DestroyBlackBrick"] = 1;
		Game game = Play.AtMap(saved);
		LJ_SaveData_Player player_CS = Play.Saved<LJ_SaveData_Player>();
		LJ_SaveData_Store store_CS = Play.Saved<LJ_SaveData_Store>();
		game.Run("click BTN_EveryDay_Close");
		// Clicking the open level shows its confirm page with the skill buttons.
		game.Run("click Level_Select_9");

		// none owned: the No_Skill tip and that item's buy page
		game.Run("click BTN_Skill_BallPower");
		// With none owned, the ball power button leaves the skill off and opens both the tip and
		// the store page for that item.
		Assert.False(player_CS.LJ_PlayerSkill_AddBallPower);
		Assert.True(Play.Shown("LJ_Tip_Page_NoSkill_GO"));
		Assert.True(Play.Shown("LJ_BackPack_PlayerSkill_AddBallPower_GO"));
		game.Run("click BTN_Tip_Close");
		game.Run("click BTN_Store_Close");

		game.Run("click Level_Select_9");
		game.Run("click BTN_Skill_RangeBig");
		game.Run("click BTN_Skill_DestroyBlack");
		Assert.True(player_CS.LJ_PlayerSkill_AttackRangeBig);
		// The skill button's renderer shows that it is switched on.
		Assert.True(GameObject.Find("BTN_Skill_RangeBig").renderer.enabled);
		game.Run("click BTN_Level_Sure_Enter");
		game.Run("wait 1");
		// Entering spends one of each chosen skill, taking both owned counts from 1 to 0.
		Assert.Equal(0, store_CS.LJ_Own_PlayerSkill_AttackRangeBig);
		Assert.Equal(0, store_CS.LJ_Own_PlayerSkill_DestroyBlackBrick);

		// in the level: the range ball is on and a black brick breaks
		Assert.True(Play.Shown("PlayerSkill_AttackRangeBig"));
		GameObject black = Engine.Objects.First(g => g.tag == "Brick_Black");
		black.GetComponent<blockScript>().LJ_ReactToCollision_FUN();
		game.Run("wait 1");
		// The black brick's collider tests false once it is destroyed, so the brick broke.
		Assert.False(black.collider);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void The_first_role_gets_its_skills_free_on_levels_three_to_five()
	{
		Game game = Play.AtMap(MapTests.Cleared(4, 1));
		game.Run("click BTN_EveryDay_Close");
		game.Run("click Level_Select_4");
		// On level 4 the destroy-black skill is on before any click, although none is owned.
		Assert.True(Play.Saved<LJ_SaveData_Player>().LJ_PlayerSkill_DestroyBlackBrick);
		game.Run("click BTN_Skill_DestroyBlack");
		// Clicking it shows the free-skill tip and leaves the skill on rather than switching it
		// off.
		Assert.True(Play.Shown("LJ_Tip_Page_Give_Player_Skill_GO"));
		Assert.True(Play.Saved<LJ_SaveData_Player>().LJ_PlayerSkill_DestroyBlackBrick);
		game.Run("click BTN_Tip_Close");
		game.Run("click BTN_Level_Sure_Enter");
		game.Run("wait 1");
		Assert.True(Play.Shown("LJ_Explanation_Player_Skill_Show_GO"));
		// The free skill costs nothing: the owned count stays 0, and the skill explanation opens
		// in the level.
		Assert.Equal(0, Play.Saved<LJ_SaveData_Store>().LJ_Own_PlayerSkill_DestroyBlackBrick);
		Assert.Empty(Engine.Errors);
	}
}

public class SettingTests
{
	[Fact]
	public void The_setting_page_opens_by_button_and_escape_and_switches_music_and_sound()
	{
		Game game = Play.AtMap(new Dictionary<string, object> { ["Every_Day"] = 107 });
		game.Run("click BTN_Setting");
		// On the map the setting page opens in its not-in-game form.
		Assert.True(Play.Shown("LJ_SUI_Setting_Page_No_InGame_GO"));
		// Escape closes the open page, and pressing it again with no page shown opens it.
		game.Run("key escape");
		Assert.False(Play.Shown("LJ_Setting_Page_GO"));
		game.Run("key escape");
		Assert.True(Play.Shown("LJ_Setting_Page_GO"));

		LJ_Music_All music = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
		game.Run("click BTN_Setting_Music");
		Assert.True(music.LJ_BGM_CS.LJ_BGM_Close);
		Assert.True(Play.Shown("LJ_BGM_Image_Close_GO"));
		game.Run("click BTN_Setting_Sound");
		Assert.True(music.LJ_Sound_CS.LJ_Sound_Close);
		Assert.True(Play.Shown("LJ_Sound_Image_Close_GO"));
		// Turning sound off saves 0 under the guest's Sound key.
		Assert.Equal(0, PlayerPrefs.GetInt(Play.Guest + "Sound"));
		// The music button toggles, so a second click turns music back on.
		game.Run("click BTN_Setting_Music");
		Assert.False(music.LJ_BGM_CS.LJ_BGM_Close);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Game_time_stands_still_under_the_setting_page_and_the_level_buttons_work()
	{
		Game game = Play.AtLevel(2);
		Play.Launch(game);
		GameObject ball = Play.Main<gameManager>().LJ_Ball;
		game.Run("click BTN_Pause");
		Assert.True(Play.Shown("LJ_Setting_Page_GO"));
		Vector3 still = ball.transform.position;
		game.Run("wait 1");
		// While the page is open the time scale is 0, so the one-second wait leaves the ball where
		// it was.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(still, ball.transform.position);
		game.Run("key escape");
		game.Run("wait 0.1");
		// Escape closes the page, and the ball moves again within 0.1 seconds.
		Assert.NotEqual(still, ball.transform.position);

		LJ_Scene_Control_Center scene_CS = Play.Main<LJ_Scene_Control_Center>();
		game.Run("click BTN_Next_Level");
		game.Run("wait 0.1");
		// LJ_Level_Now is one below the map's level number: map level 2 was 1, next makes it 2,
		// and previous returns it to 1, each time back before launch.
		Assert.Equal(2, scene_CS.LJ_Level_Now);
		Assert.Equal(GameStates.beforeGame, Play.Main<gameManager>().gameState);
		game.Run("click BTN_Previous_Level");
		game.Run("wait 0.1");
		Assert.Equal(1, scene_CS.LJ_Level_Now);
		game.Run("click BTN_Game_Setting");
		Assert.True(Play.Shown("LJ_SUI_Setting_Page_InGame_GO"));
		// Replay closes the setting page and restarts the same level before launch.
		game.Run("click BTN_Replay_Level");
		Assert.False(Play.Shown("LJ_Setting_Page_GO"));
		game.Run("wait 0.1");
		Assert.Equal(GameStates.beforeGame, Play.Main<gameManager>().gameState);
		Assert.Equal(1, scene_CS.LJ_Level_Now);
		game.Run("click BTN_Quit_Game");
		// Quit from the in-game setting page ends the run.
		Assert.True(game.Ended);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Delete_data_clears_the_saved_data_and_quits()
	{
		Game game = Play.AtLevel(1);
		Assert.True(PlayerPrefs.HasKey(Play.Guest + "Player_Life"));
		game.Run("click BTN_Delete_Data");
		Assert.True(game.Ended);
		// Deleting data ends the game and removes the life key from the prefs file that
		// PlayerPrefs.LJ_Path names.
		Assert.DoesNotContain(Play.Guest + "Player_Life", File.ReadAllText(PlayerPrefs.LJ_Path));
	}
}
