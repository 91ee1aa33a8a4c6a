using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Host;
using UnityEngine;
using Xunit;

/// <summary>Test helper: a guest on the map or in a level, through the start's scenes.</summary>
static class Play
{
	/// <summary>
	/// Saved keys are the account id followed by the value name, as Prefs builds them.
	/// </summary>
	public const string Guest = "Player123456789123456789123456789123456789";

	/// <summary>A new prefs file holding these saved values of the guest.</summary>
	public static string Prefs(Dictionary<string, object> saved = null, string uid = Guest)
	{
		string path = StartTests.NewPrefs();
		// Each key gets the uid in front, so "Player_Life" is written as Guest + "Player_Life".
		Dictionary<string, object> data = (saved ?? new Dictionary<string, object>()).ToDictionary(p => uid + p.Key, p => p.Value);
		File.WriteAllText(path, JsonSerializer.Serialize(data));
		return path;
	}

	public static Game AtMap(Dictionary<string, object> saved = null)
	{
		Game game = Game.Start(Prefs(saved), 1);
		game.Run("wait 2");
		game.Run("click BTN_Login_Guest");
		game.Run("wait 1");
		return game;
	}

	/// <summary>Opens the level from the map, enters it and closes the explanation pages.</summary>
	public static Game AtLevel(int level, Dictionary<string, object> saved = null)
	{
		saved = saved ?? new Dictionary<string, object>();
		// Saving 0 stars on the level before marks the wanted level as open, so it can be tapped
		// on the map.
		if (level > 1) { saved["Level_" + (level - 1) + "StarBlue"] = 0; }
		Game game = AtMap(saved);
		game.Run("click Level_Select_" + level);
		game.Run("click BTN_Level_Sure_Enter");
		game.Run("wait 1");
		CloseExplanations(game);
		Assert.Equal("Game", game.Loaded[^1]);
		return game;
	}

	public static void CloseExplanations(Game game)
	{
		// Explanation pages can follow one another, so they are closed until none is shown.
		while (Shown("LJ_Explanation_Page_GO")) { game.Run("click BTN_Explanation_Close"); }
	}

	/// <summary>A tap in the play field: launches the ball.</summary>
	public static void Launch(Game game)
	{
		game.Run("down 360 640");
		game.Run("up");
	}

	/// <summary>
	/// Game.Show returns the text "name active=... text=...", and only the active flag is read
	/// here.
	/// </summary>
	public static bool Shown(string name) { return Game.Show(name).StartsWith(name + " active=True"); }

	public static T Main<T>() where T : Component { return GameObject.Find("MainScript").GetComponent<T>(); }
	public static T Saved<T>() where T : Component { return GameObject.Find("LJ_SaveData").GetComponent<T>(); }
}
