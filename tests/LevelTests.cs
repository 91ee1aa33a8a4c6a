using System.Collections.Generic;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void Level_one_plays_from_the_map_to_the_success_page()
	{
		Game game = Play.AtMap();
		game.Run("click Level_Select_1");
		Assert.True(Play.Shown("LJ_Level_Sure_Page_GO"));
		Assert.Equal("LJ_Level_Sure_Page_Level_TM active=True text=1 pos=0,0,0", Game.Show("LJ_Level_Sure_Page_Level_TM"));
		Assert.False(Play.Shown("LJ_Level_Sure_Star_1_Go"));
		game.Run("click BTN_Level_Sure_Enter");
		game.Run("wait 1");
		Assert.Equal("Game", game.Loaded[^1]);
		Assert.True(Play.Shown("LJ_Explanation_Page_GamePlay_Way_GO"));
		game.Run("click BTN_Explanation_Close");
		Assert.True(Play.Shown("LJ_Explanation_Page_Skill_Item_GO"));
		game.Run("click BTN_Explanation_Close");
		Assert.False(Play.Shown("LJ_Explanation_Page_GO"));

		Play.Launch(game);
		game.Run("wait 15");
		Assert.True(Play.Shown("Success_Page"));
		LJ_Scene_Control_Center scene_CS = Play.Main<LJ_Scene_Control_Center>();
		Assert.True(scene_CS.LJ_LevelPlay_Star >= 1);
		Assert.Equal(scene_CS.LJ_LevelPlay_Star, PlayerPrefs.GetInt(Play.Guest + "Level_0StarBlue"));
		Assert.True(PlayerPrefs.GetFloat(Play.Guest + "Level_0UseTimeBlue") < 15);
		Assert.Equal(0, PlayerPrefs.GetInt(Play.Guest + "Level_0UseBallBlue"));
		Assert.Equal(scene_CS.LJ_LevelPlay_Eat_Skill_Item, PlayerPrefs.GetInt(Play.Guest + "Level_0Eat_Skill_ItemBlue"));

		game.Run("click BTN_Success_Back_To_Map");
		game.Run("wait 1");
		Assert.Equal("SelectLevel", game.Loaded[^1]);
		Assert.False(Play.Shown("Level_Select_2_Close"));
		Assert.True(Play.Shown("Level_Select_2_New"));
		Assert.True(Play.Shown("Level_Select_1_Star_1"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void A_lost_ball_costs_a_life_and_with_none_left_the_level_fails()
	{
		Game game = Play.AtLevel(1, new Dictionary<string, object> { ["Player_Life"] = 2 });
		gameManager game_CS = Play.Main<gameManager>();
		Play.Launch(game);
		game.Run("down 700 60");
		game.Run("wait 5");
		Assert.Equal(1, Play.Saved<LJ_SaveData_Player>().LJ_Life);
		Assert.Equal(GameStates.waitforPlayer, game_CS.gameState);
		Assert.False(Play.Shown("LJ_GamePlay_Life_2_Go"));
		game.Run("down 360 60");
		game.Run("up");
		game.Run("wait 1");
		Assert.Equal(GameStates.waitforPlayer, game_CS.gameState);

		Play.Launch(game);
		Assert.Equal(GameStates.game, game_CS.gameState);
		game.Run("down 700 60");
		game.Run("wait 5");
		Assert.Equal(0, Play.Saved<LJ_SaveData_Player>().LJ_Life);
		Assert.True(Play.Shown("Fail_Page"));

		game.Run("click BTN_Fail_Back_To_Map");
		game.Run("wait 1");
		game.Run("click Level_Select_1");
		game.Run("click BTN_Level_Sure_Enter");
		game.Run("wait 1");
		Assert.Equal("SelectLevel", game.Loaded[^1]);
		Assert.True(Play.Shown("LJ_Life_Warn_Page_GO"));
		Assert.Empty(Engine.Errors);
	}
}
