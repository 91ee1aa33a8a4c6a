using System.Collections.Generic;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

public class MapTests
{
	/// <summary>Saved stars: levels 1 … count cleared with these stars, the next one open.</summary>
	public static Dictionary<string, object> Cleared(int count, int stars)
	{
		// The saved levels start at 0, so count 20 fills Level_0 to Level_19 and sets Level_20 to
		// 0. The map shows that as Level_Select_21_New, one higher than the key.
		Dictionary<string, object> saved = Enumerable.Range(0, count).ToDictionary(i => "Level_" + i + "StarBlue", i => (object)stars);
		saved["Level_" + count + "StarBlue"] = 0;
		return saved;
	}

	[Fact]
	public void The_map_scrolls_to_the_highest_open_level_drags_with_the_finger_and_shows_stars()
	{
		Game game = Play.AtMap(Cleared(20, 3));
		game.Run("wait 3");
		GameObject all = GameObject.Find("Map_All");
		// The map places the highest open level 300 units below its origin. The last argument of
		// Assert.Equal rounds both sides to whole units.
		float expected = 0 - Play.Saved<LJ_SaveData_Game>().LJ_Get_Level_Position_FUN(20).y - 300;
		Assert.Equal(expected, all.transform.localPosition.y, 0);
		Assert.True(Play.Shown("Level_Select_20_Star_3"));
		Assert.True(Play.Shown("Level_Select_21_New"));
		Assert.True(Play.Shown("Level_Select_22_Close"));

		// the daily reward page's mask holds the map still; once it is closed, the map follows the finger
		game.Run("down 360 600");
		game.Run("move 360 650");
		game.Run("up");
		game.Run("wait 3");
		Assert.Equal(expected, all.transform.localPosition.y, 0);
		game.Run("click BTN_EveryDay_Close");
		game.Run("down 360 600");
		game.Run("move 360 650");
		game.Run("up");
		game.Run("wait 3");
		// A 50-pixel drag moves the map by 500 units.
		Assert.Equal(expected + 500, all.transform.localPosition.y, 0);

		// a locked level ignores taps
		game.Run("click Level_Select_22");
		Assert.False(Play.Shown("LJ_Level_Sure_Page_GO"));
		game.Run("click Level_Select_21");
		Assert.True(Play.Shown("LJ_Level_Sure_Page_GO"));
		Assert.Empty(Engine.Errors);
	}
}
