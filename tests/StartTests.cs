/*
 * Starts the game on a fresh preferences path, drives it with text commands such as "wait" and
 * "key", and checks loaded scenes, whether the game ended and the saved sound settings. Parallel
 * runs are off for the whole assembly because the tests share global state: objects found with
 * GameObject.Find and the static Engine.Errors.
 */
using System.IO;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	/// <summary>
	/// Only builds a random path under the temp folder and never creates it, so each test starts
	/// with no settings saved by another test.
	/// </summary>
	public static string NewPrefs() { return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()); }

	[Fact]
	public void Logo_moves_on_to_Login_after_one_and_a_half_seconds()
	{
		Game game = Game.Start(NewPrefs());
		game.Run("wait 1.46");
		Assert.Equal(new[] { "Logo" }, game.Loaded);
		// 1.46 s plus 0.06 s makes 1.52 s, so the two checks fall on either side of the 1.5 s
		// switch from Logo to Login.
		game.Run("wait 0.06");
		Assert.Equal(new[] { "Logo", "Login" }, game.Loaded);
		Assert.NotNull(GameObject.Find("LJ_Music_All"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Escape_on_Login_quits()
	{
		Game game = Game.Start(NewPrefs());
		game.Run("wait 2");
		Assert.False(game.Ended);
		game.Run("key escape");
		Assert.True(game.Ended);
	}

	[Fact]
	public void Music_and_sound_closed_are_saved_per_account()
	{
		string prefs = NewPrefs();
		Game.Start(prefs);
		LJ_Music_All music = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
		music.LJ_Init_Setting_FUN("A");
		music.LJ_BGM_CS.LJ_Play_FUN(BGM_Enum.Close_BGM);
		music.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Close_Sound);

		// Starting again on the same path reloads what the first run saved for account A.
		Game.Start(prefs);
		music = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
		music.LJ_Init_Setting_FUN("A");
		Assert.True(music.LJ_BGM_CS.LJ_BGM_Close);
		Assert.True(music.LJ_Sound_CS.LJ_Sound_Close);
		music.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		Assert.False(music.LJ_Sound_CS.LJ_AudioSource.isPlaying);

		music.LJ_Init_Setting_FUN("B");
		Assert.False(music.LJ_BGM_CS.LJ_BGM_Close);
		Assert.False(music.LJ_Sound_CS.LJ_Sound_Close);
		music.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		Assert.True(music.LJ_Sound_CS.LJ_AudioSource.isPlaying);
	}
}
