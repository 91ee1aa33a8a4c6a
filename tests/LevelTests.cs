/*
 * Drives the game through scripted commands to a Game object (click a named button, wait some
 * seconds, press down with two numbers, release) and asserts on shown objects, saved prefs and
 * component fields. Each class covers one part: a level played from map to success page, lives
 * lost and won back through an ad, every skill item eaten by the paddle, the special bricks of
 * level nine, replay, start again and continue after a level, and the bosses and angel or demon of
 * later levels. Helpers such as Drop, Shoot and HitUntilDead place objects or the ball directly
 * and then let time run. Every test ends by requiring Engine.Errors to be empty.
 */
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
		// The confirm page shows the level number 1 and no first star yet, since the level has not
		// been played.
		Assert.Equal("LJ_Level_Sure_Page_Level_TM active=True text=1 pos=0,0,0", Game.Show("LJ_Level_Sure_Page_Level_TM"));
		Assert.False(Play.Shown("LJ_Level_Sure_Star_1_Go"));
		game.Run("click BTN_Level_Sure_Enter");
		game.Run("wait 1");
		Assert.Equal("Game", game.Loaded[^1]);
		// Two explanation pages come one after the other, each closed by the same button, before
		// the level can be launched.
		Assert.True(Play.Shown("LJ_Explanation_Page_GamePlay_Way_GO"));
		game.Run("click BTN_Explanation_Close");
		Assert.True(Play.Shown("LJ_Explanation_Page_Skill_Item_GO"));
		game.Run("click BTN_Explanation_Close");
		Assert.False(Play.Shown("LJ_Explanation_Page_GO"));

		Play.Launch(game);
		game.Run("wait 15");
		Assert.True(Play.Shown("Success_Page"));
		LJ_Scene_Control_Center scene_CS = Play.Main<LJ_Scene_Control_Center>();
		Assert.Equal(3, scene_CS.LJ_LevelPlay_Star);
		// Saved keys count levels from zero and carry the player prefix: level one is stored as
		// Play.Guest + "Level_0StarBlue", and its stars must equal the 3 of the scene.
		Assert.Equal(scene_CS.LJ_LevelPlay_Star, PlayerPrefs.GetInt(Play.Guest + "Level_0StarBlue"));
		// The time used must be below the 15 seconds waited, so the level ended within that wait.
		Assert.True(PlayerPrefs.GetFloat(Play.Guest + "Level_0UseTimeBlue") < 15);
		Assert.Equal(0, PlayerPrefs.GetInt(Play.Guest + "Level_0UseBallBlue"));
		Assert.Equal(scene_CS.LJ_LevelPlay_Eat_Skill_Item, PlayerPrefs.GetInt(Play.Guest + "Level_0Eat_Skill_ItemBlue"));

		game.Run("click BTN_Success_Back_To_Map");
		game.Run("wait 1");
		Assert.Equal("SelectLevel", game.Loaded[^1]);
		// Finishing level one unlocks level two (its closed marker hidden, its new marker shown)
		// and gives level one its three-star marker.
		Assert.False(Play.Shown("Level_Select_2_Close"));
		Assert.True(Play.Shown("Level_Select_2_New"));
		Assert.True(Play.Shown("Level_Select_1_Star_3"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void A_lost_ball_costs_a_life_and_with_none_left_the_level_fails()
	{
		// The level starts with two lives, so two lost balls are enough to fail it.
		Game game = Play.AtLevel(1, new Dictionary<string, object> { ["Player_Life"] = 2 });
		gameManager game_CS = Play.Main<gameManager>();
		Play.Launch(game);
		// The press at (700, 60) is held through the five-second wait; the assertions then require
		// one life gone (2 to 1) and the game back in waitforPlayer.
		game.Run("down 700 60");
		game.Run("wait 5");
		Assert.Equal(1, Play.Saved<LJ_SaveData_Player>().LJ_Life);
		Assert.Equal(GameStates.waitforPlayer, game_CS.gameState);
		Assert.False(Play.Shown("LJ_GamePlay_Life_2_Go"));
		// A press and release in the middle does not launch the ball: the state stays
		// waitforPlayer, which is why launching goes through Play.Launch.
		game.Run("down 360 60");
		game.Run("up");
		game.Run("wait 1");
		Assert.Equal(GameStates.waitforPlayer, game_CS.gameState);

		Play.Launch(game);
		Assert.Equal(GameStates.game, game_CS.gameState);
		game.Run("down 700 60");
		game.Run("wait 5");
		// The second lost ball takes the last life (1 to 0) and brings up the fail page.
		Assert.Equal(0, Play.Saved<LJ_SaveData_Player>().LJ_Life);
		Assert.True(Play.Shown("Fail_Page"));

		game.Run("click BTN_Fail_Replay");
		game.Run("click BTN_Level_Sure_Enter");
		game.Run("wait 1");
		Assert.Equal("Game", game.Loaded[^1]);
		// Entering again with no life left shows the life warning instead of play.
		Assert.True(Play.Shown("LJ_Life_Warn_Page_GO"));
		// Watching the ad gives one life back (0 to 1), closes the warning and opens the reward
		// page.
		game.Run("click BTN_Life_Warn_See_AD");
		Assert.False(Play.Shown("LJ_Life_Warn_Page_GO"));
		Assert.True(Play.Shown("LJ_Reward_Page_Get_Life_GO"));
		Assert.True(Play.Shown("LJ_GamePlay_Life_1_Go"));
		Assert.Equal(1, Play.Saved<LJ_SaveData_Player>().LJ_Life);
		// Closes reward pages one click at a time for as long as one is shown, whatever their
		// number.
		while (Play.Shown("LJ_Reward_Page_GO")) { game.Run("click BTN_Reward_Close"); }
		game.Run("click BTN_Level_Sure_Enter");
		game.Run("wait 1");
		// Entering again loads the Game scene a second time, so the last two loaded scenes are
		// both Game.
		Assert.Equal(new[] { "Game", "Game" }, game.Loaded.Skip(game.Loaded.Count - 2));
		Assert.Empty(Engine.Errors);
	}
}

public class SkillItemTests
{
	/// <summary>A skill item of this kind, as a broken brick makes it, falling from just above the paddle.</summary>
	static void Drop(Game game, PowerType type)
	{
		// The item is created 1.5 units above the paddle, set to the given kind and added to the
		// manager's list before time runs; after 0.4 seconds it must be gone, eaten by the paddle.
		GameObject player = GameObject.Find("Player");
		GameObject item = (GameObject)Object.Instantiate(Play.Main<LJ_Scene_Control_Center>().LJ_Skill_Item_GO,
			player.transform.position + new Vector3(0, 1.5f, 0), Quaternion.identity);
		item.GetComponent<LJ_SKill_Item_Controller>().LJ_Setting_SKill_Item_FUN(type);
		Play.Main<gameManager>().LJ_Add_Skill_Item_To_List_FUN(item);
		game.Run("wait 0.4");
		Assert.False(item);
	}

	[Fact]
	public void The_paddle_eats_each_skill_item()
	{
		Game game = Play.AtLevel(2);
		Play.Launch(game);
		game.Run("wait 0.5");
		gameManager game_CS = Play.Main<gameManager>();
		LJ_Ball_Control_Center balls_CS = Play.Main<LJ_Ball_Control_Center>();
		LJ_Scene_Control_Center scene_CS = Play.Main<LJ_Scene_Control_Center>();
		GameObject player = GameObject.Find("Player");
		ballController ball_CS = game_CS.LJ_Ball.GetComponent<ballController>();

		Drop(game, PowerType.laser);
		// The extra 0.6 seconds give the laser time to fire, so a bullet clone exists.
		game.Run("wait 0.6");
		Assert.Contains(Engine.Objects, g => g.name == "Bullet(Clone)");
		Drop(game, PowerType.lengthen);
		// Lengthen gives an x scale of 3 and shorter an x scale of 1.
		Assert.Equal(3, player.transform.localScale.x, 3);
		Drop(game, PowerType.shorter);
		Assert.Equal(1, player.transform.localScale.x, 3);
		float speed = ball_CS.ballSpeed;
		Drop(game, PowerType.ball_fast);
		// Ball_fast doubles the ball speed measured just before it.
		Assert.Equal(2 * speed, ball_CS.ballSpeed, 3);
		Drop(game, PowerType.copy_ball);
		// Copy_ball leaves two ball controllers in the list.
		Assert.Equal(2, balls_CS.LJ_ballController_List_CS.Count);
		Drop(game, PowerType.through);
		Assert.True(player.GetComponent<playerController>().LJ_Skill_Through_BOO);
		Assert.All(Engine.Objects.Where(g => g.tag == "Brick"), g => Assert.True(g.collider.isTrigger));
		Drop(game, PowerType.protection);
		Assert.True(Play.Shown("Protection_Line"));
		// Seven items have been eaten by this point, one for each Drop above.
		Assert.True(scene_CS.LJ_LevelPlay_Eat_Skill_Item >= 7);

		Drop(game, PowerType.ReShoot);
		Assert.Equal(GameStates.waitforPlayer, game_CS.gameState);
		// After ReShoot the x scale must be 2 (2 × 0.5 = 1), the game waits for the player again
		// and no bullet is left.
		Assert.Equal(1, player.transform.localScale.x * 0.5f, 3);
		Assert.DoesNotContain(Engine.Objects, g => g.name == "Bullet(Clone)");
		Assert.Empty(Engine.Errors);
	}
}

public class SpecialBrickTests
{
	/// <summary>The brick clone nearest to this place of the play field.</summary>
	static GameObject At(float x, float y)
	{
		// Picks among brick clones by distance at the play depth z 203.8; First throws when there
		// is none.
		return Engine.Objects.Where(g => g.name.EndsWith("(Clone)") && g.name.StartsWith("Brick"))
			.OrderBy(g => Vector3.Distance(g.transform.position, new Vector3(x, y, 203.8f))).First();
	}

	/// <summary>Sends the ball from this place with this velocity, for a while.</summary>
	static void Shoot(Game game, float x, float y, float vx, float vy, float seconds)
	{
		// The ball is placed and given its velocity directly, without a launch, so each shot
		// starts from a known place.
		GameObject ball = Play.Main<gameManager>().LJ_Ball;
		ball.transform.position = new Vector3(x, y, 203.8f);
		ball.rigidbody.velocity = new Vector3(vx, vy, 0);
		game.Run("wait " + seconds);
	}

	[Fact]
	public void Special_bricks_of_level_nine_do_their_part()
	{
		Game game = Play.AtLevel(9);
		Play.Launch(game);
		// Bricks are picked by their start positions before any time runs, since the moving one
		// leaves its place.
		GameObject moving = At(-4.2f, 10.4f), black = At(-2.8f, 11.2f), bomb = At(0, 11.6f), door = At(1.4f, 10.8f);
		GameObject left = At(-0.7f, 11.6f), right = At(0.7f, 11.6f), portal_in = At(-4.9f, 11.6f), portal_out = At(4.9f, 11.6f);
		game.Run("wait 0.5");
		// After half a second the moving brick's x must differ from -4.2 at two decimal places.
		Assert.NotEqual(-4.2f, moving.transform.position.x, 2);

		// the bomb, hit from below, takes its neighbours with it
		Shoot(game, 0, 10.9f, 0, 10, 1);
		Assert.False(bomb);
		Assert.False(left);
		Assert.False(right);

		// the black brick stays
		Shoot(game, -2.8f, 10.6f, 0, 10, 0.3f);
		Assert.True(black);
		// The black brick survives the hit with a hit count of 9999.
		Assert.Equal(9999, black.GetComponent<blockScript>().hitCount);

		// the key opens the door: the ball passes it
		Shoot(game, -1.4f, 10.2f, 0, 10, 0.2f);
		Assert.True(door.collider.isTrigger);

		// the ball eater sends the ball on at full speed
		ballController ball_CS = Play.Main<gameManager>().LJ_Ball.GetComponent<ballController>();
		Shoot(game, 2.8f, 10.6f, 0, 10, 0.2f);
		// The brick near x 2.8 sets the ball speed to the ball centre's LJ_Max_FastSpeed.
		Assert.Equal(Play.Main<LJ_Ball_Control_Center>().LJ_Max_FastSpeed, ball_CS.ballSpeed);

		// a portal takes the ball in and lets it out at the other one
		Shoot(game, -4.9f, 10.9f, 0, 10, 0.1f);
		// Entering the portal at x -4.9 deactivates the ball; after 0.7 seconds it is active again
		// right of x 2, on the side of the portal at x 4.9.
		Assert.False(ball_CS.gameObject.activeSelf);
		game.Run("wait 0.7");
		Assert.True(ball_CS.gameObject.activeSelf);
		Assert.True(ball_CS.transform.position.x > 2);
		Assert.Empty(Engine.Errors);
	}
}

public class AfterLevelTests
{
	/// <summary>
	/// Only brick clones with an enabled collider count, so bricks already broken but not yet
	/// removed are left out.
	/// </summary>
	static int Bricks() { return Engine.Objects.Count(g => g.name == "Brick(Clone)" && g.collider != null && g.collider.enabled); }

	[Fact]
	public void After_a_level_replay_start_again_and_continue()
	{
		Game game = Play.AtLevel(1);
		Play.Launch(game);
		game.Run("wait 15");
		Assert.True(Play.Shown("Success_Page"));
		while (Play.Shown("LJ_Reward_Page_GO")) { game.Run("click BTN_Reward_Close"); }

		game.Run("click BTN_Replay");
		Assert.False(Play.Shown("Success_Page"));
		Assert.StartsWith("LJ_Level_Sure_Page_Level_TM active=True text=1 ", Game.Show("LJ_Level_Sure_Page_Level_TM"));
		// Closing the confirm page opened by Replay returns to the success page with Start Again
		// still hidden.
		game.Run("click BTN_Level_Sure_Close");
		Assert.True(Play.Shown("Success_Page"));
		Assert.False(Play.Shown("BTN_Start_Again"));

		game.Run("click BTN_Replay");
		// Replay then Start Again restarts the same level: state beforeGame, the three bricks of
		// level one and the explanation page again.
		game.Run("click BTN_Start_Again");
		game.Run("wait 0.1");
		Assert.False(Play.Shown("Success_Page"));
		Assert.False(Play.Shown("LJ_Level_Sure_Page_GO"));
		Assert.Equal(GameStates.beforeGame, Play.Main<gameManager>().gameState);
		Assert.Equal(3, Bricks());
		Assert.True(Play.Shown("LJ_Explanation_Page_GO"));
		Play.CloseExplanations(game);
		Play.Launch(game);
		game.Run("wait 15");
		Assert.True(Play.Shown("Success_Page"));

		// Continue opens the confirm page for level 2; starting it gives LJ_Level_Now 1, the same
		// zero-based count as the Level_0 keys, while the level text shows 2.
		game.Run("click BTN_Continue");
		Assert.StartsWith("LJ_Level_Sure_Page_Level_TM active=True text=2 ", Game.Show("LJ_Level_Sure_Page_Level_TM"));
		game.Run("click BTN_Start_Again");
		game.Run("wait 0.1");
		Assert.False(Play.Shown("LJ_Level_Sure_Page_GO"));
		Assert.Equal(1, Play.Main<LJ_Scene_Control_Center>().LJ_Level_Now);
		Assert.StartsWith("LJ_UI_Level_Text active=True text=2 ", Game.Show("LJ_UI_Level_Text"));
		Assert.True(Bricks() > 3);
		Play.Launch(game);
		Assert.Equal(GameStates.game, Play.Main<gameManager>().gameState);
		Assert.Empty(Engine.Errors);
	}
}

public class BossTests
{
	/// <summary>Hits the boss from below with the ball, every so often, until it is dead.</summary>
	static void HitUntilDead(Game game, GameObject boss, System.Func<bool> dead, float every)
	{
		// Up to 40 shots, each from 1.3 below the boss at the play depth going up at 10, with the
		// given wait between them; at 0.3 seconds this is at most 12 seconds.
		GameObject ball = Play.Main<gameManager>().LJ_Ball;
		for (int i = 0; i < 40 && !dead(); i++)
		{
			ball.transform.position = boss.transform.position + new Vector3(0, -1.3f, 0);
			ball.transform.position = new Vector3(ball.transform.position.x, ball.transform.position.y, 203.8f);
			ball.rigidbody.velocity = new Vector3(0, 10, 0);
			game.Run("wait " + every);
		}
		Assert.True(dead());
	}

	/// <summary>
	/// Takes the first clone of that name; First throws when there is none.
	/// </summary>
	static GameObject Boss(string name) { return Engine.Objects.First(g => g.name == name + "(Clone)"); }

	[Fact]
	public void Boss_one_on_level_ten_dies()
	{
		Game game = Play.AtLevel(10);
		LJ_Scene_Control_Center scene_CS = Play.Main<LJ_Scene_Control_Center>();
		// Level 10 is a boss level with the first background shown and the boss music playing.
		Assert.True(scene_CS.LJ_Is_Boss_Level);
		Assert.True(scene_CS.LJ_Background_GOS[0].activeSelf);
		Assert.Equal(BGM_Enum.InGame_Boss, GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>().LJ_BGM_CS.LJ_BGM_Enum_Now);
		Play.Launch(game);
		GameObject boss = Boss("Boss_1");
		// a boss with only two pieces of equipment dies as well
		LJ_Boss_1_Collision collision_CS = boss.GetComponent<LJ_Boss_1_Collision>();
		// The equipment list is cut to its first two entries; after death the second must be
		// inactive.
		collision_CS.LJ_Equipment_GO = collision_CS.LJ_Equipment_GO.Take(2).ToArray();
		HitUntilDead(game, boss, () => boss.GetComponent<LJ_Boss_1_Action>().LJ_Dead, 0.3f);
		Assert.False(collision_CS.LJ_Equipment_GO[1].activeSelf);
		// The boss object is removed within 2 seconds and the success page shows a second later.
		game.Run("wait 2");
		Assert.False(boss);
		game.Run("wait 1");
		Assert.True(Play.Shown("Success_Page"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void The_angel_or_demon_passes_with_an_item_from_level_forty_on()
	{
		Game game = Play.AtLevel(41);
		Play.Launch(game);
		LJ_Angel_Demon angel_CS = Play.Main<gameManager>().LJ_Angel_Demon_CS;
		// The angel or demon is not acting at 9.5 seconds, is acting by 10.5 seconds and has made
		// its item by 12 seconds.
		game.Run("wait 9.5");
		Assert.False(angel_CS.LJ_Action);
		game.Run("wait 1");
		Assert.True(angel_CS.LJ_Action);
		game.Run("wait 1.5");
		Assert.True(angel_CS.LJ_Create_Item);
		Assert.Contains(Engine.Objects, g => g.name == "Skill_Item(Clone)");
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Boss_two_makes_bricks_and_leaves_three_boss_ones_and_boss_three_shakes_the_camera()
	{
		Game game = Play.AtLevel(50);
		Play.Launch(game);
		GameObject boss = Boss("Boss_2");
		GameObject ball = Play.Main<gameManager>().LJ_Ball;
		ball.rigidbody.isKinematic = true;
		game.Run("wait 12");
		ball.rigidbody.isKinematic = false;
		Assert.Contains(Engine.Objects, g => g.name == "Brick_Create(Clone)" || g.name == "Brick(Clone)");
		HitUntilDead(game, boss, () => boss.GetComponent<LJ_AI_2_Move>().LJ_Dead, 0.2f);
		game.Run("wait 1");
		Assert.False(boss);
		// Once boss two is dead, exactly three boss-one clones must exist.
		Assert.Equal(3, Engine.Objects.Count(g => g.name == "Boss_1(Clone)"));

		// A new game at level 30 follows, again with the ball held still.
		game = Play.AtLevel(30);
		Play.Launch(game);
		Play.Main<gameManager>().LJ_Ball.rigidbody.isKinematic = true;
		GameObject camera = GameObject.Find("Main Camera");
		Vector3 still = camera.transform.position;
		bool attacked = false, shaken = false;
		// At most 6000 steps of 0.02 seconds, 120 seconds in all, until both an attack effect has
		// appeared and the camera has moved; the Vector3 comparison counts moves of 1e-5 or more.
		for (int i = 0; i < 6000 && !(attacked && shaken); i++)
		{
			game.Run("wait 0.02");
			attacked |= Engine.Objects.Any(g => g.name == "Boss_3_Attack_Effect(Clone)");
			shaken |= camera.transform.position != still;
		}
		Assert.True(attacked);
		Assert.True(shaken);
		Play.Main<gameManager>().LJ_Ball.rigidbody.isKinematic = false;
		boss = Boss("Boss_3");
		// Boss three is hit every 1.1 seconds.
		HitUntilDead(game, boss, () => boss.GetComponent<LJ_AI_3_Move>().LJ_Dead, 1.1f);
		// the item it drops at its own depth falls onto a paddle under it
		GameObject item = Engine.Objects.Single(g => g.name == "Skill_Item(Clone)");
		// The paddle is set under the item at y -6 and the play depth, so the falling item is
		// eaten within 4 seconds, making the eaten count 1.
		Play.Main<gameManager>().LJ_Player_GO.transform.position = new Vector3(item.transform.position.x, -6, 203.8f);
		game.Run("wait 4");
		Assert.False(item);
		Assert.Equal(1, Play.Main<LJ_Scene_Control_Center>().LJ_LevelPlay_Eat_Skill_Item);
		// the camera is back in place once the last shake is over
		Assert.Equal(still, camera.transform.position);
		Assert.Empty(Engine.Errors);
	}
}
