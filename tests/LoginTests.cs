/*
 * Drives the game from its login scene through three login outcomes: guest sign-in, Facebook
 * sign-in, and a Facebook sign-in that cannot complete. Each test starts a fresh game on a new
 * prefs file through StartAtLogin and sends text commands such as click and wait through Game.Run.
 * It then checks the last loaded scene, the state of named UI objects through Game.Show, and that
 * Engine.Errors stayed empty.
 */
using Facebook;
using Host;
using UnityEngine;
using Xunit;

public class LoginTests
{
	/// <summary>
	/// Starts on a new prefs file and waits two seconds so the login scene is up and its buttons
	/// answer clicks; every test here begins from it.
	/// </summary>
	static Game StartAtLogin()
	{
		Game game = Game.Start(StartTests.NewPrefs());
		game.Run("wait 2");
		return game;
	}

	static void AssertShown(string name, string text)
	{
		// Game.Show gives a line starting "name active=... text=... " with more fields after it;
		// the trailing space keeps text "5" from also matching "50".
		Assert.StartsWith(name + " active=True text=" + text + " ", Game.Show(name));
	}

	[Fact]
	public void Guest_login_reaches_the_map_with_a_new_account()
	{
		Game game = StartAtLogin();
		game.Run("click BTN_Login_Guest");
		game.Run("wait 1");
		// Loaded[^1] is the most recently loaded scene, so the guest has landed on the level map.
		Assert.Equal("SelectLevel", game.Loaded[^1]);
		AssertShown("Life_Number", "5");
		AssertShown("Money_Number", "0");
		// Level 1 shows no closed marker while level 2 does, so a new account starts with only the
		// first level open.
		Assert.StartsWith("Level_Select_1_Close active=False", Game.Show("Level_Select_1_Close"));
		AssertShown("Level_Select_2_Close", "");
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Facebook_login_reaches_the_map_as_the_signed_in_user()
	{
		Game game = StartAtLogin();
		game.Run("click BTN_Login_FB");
		game.Run("wait 1");
		Assert.Equal("SelectLevel", game.Loaded[^1]);
		Assert.Equal("10000001", GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>().LJ_FB_UID);
		AssertShown("FB_Frame_Name_1", "Lin Jie");
		Assert.Equal("me", GameObject.Find("FB_Frame_Photo_1").GetComponent<MeshRenderer>().material.mainTexture.name);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Facebook_login_that_cannot_go_through_opens_the_network_tip()
	{
		// the SDK not initialised: its object is gone
		Game game = StartAtLogin();
		// Destroying the plugin object and waiting a short moment leaves FB uninitialised, so the
		// login click cannot reach the SDK.
		Object.Destroy(GameObject.Find("UnityFacebookSDKPlugin"));
		game.Run("wait 0.02");
		Assert.False(FB.IsInitialized);
		game.Run("click BTN_Login_FB");
		// With no SDK the error tip opens at once and the loading page is not left showing.
		AssertShown("LJ_Tip_Page_LoginError_GO", "");
		Assert.StartsWith("Loading_Page active=False", Game.Show("Loading_Page"));

		// the login cancelled at the stand-in
		game = StartAtLogin();
		FBComponentFactory.GetComponent<IOSFacebook>(IfNotExist.ReturnNull).CancelLogin = true;
		game.Run("click BTN_Login_FB");
		game.Run("wait 1");
		// A cancelled login stays on the Login scene instead of loading the map.
		Assert.Equal("Login", game.Loaded[^1]);
		Assert.False(FB.IsLoggedIn);
		AssertShown("LJ_Tip_Page_LoginError_GO", "");
		Assert.StartsWith("Loading_Page active=False", Game.Show("Loading_Page"));
	}
}
