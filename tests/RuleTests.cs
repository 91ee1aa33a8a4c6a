/*
 * Checks level rules by calling the scene controller and brick components directly after entering
 * a level through Play.AtLevel. It covers how stars follow the win conditions, skill item chances
 * read from a level's scene data, brick hit counts, and level 6's carrot with its timed weakening
 * of the last bricks. Bricks finds live brick instances by their clone name.
 */
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

public class RuleTests
{
	/// <summary>
	/// Returns the bricks alive at the moment of the call, so repeated calls see later
	/// destructions.
	/// </summary>
	static GameObject[] Bricks() { return Engine.Objects.Where(g => g.name == "Brick(Clone)").ToArray(); }

	[Fact]
	public void Stars_count_the_cleared_level_then_items_and_carrots_against_the_scene_file()
	{
		Game game = Play.AtLevel(2);
		Play.Launch(game);
		LJ_Scene_Control_Center scene_CS = Play.Main<LJ_Scene_Control_Center>();
		Assert.Equal(new[] { 0, 3, 1 }, scene_CS.LJ_Win_Condition);
		// The first star comes from clearing the level itself.
		scene_CS.LJ_Star_Count_FUN();
		Assert.Equal(1, scene_CS.LJ_LevelPlay_Star);
		scene_CS.LJ_Eat_Carrot_Count_FUN();
		// One carrot gives the second star.
		Assert.Equal(2, scene_CS.LJ_LevelPlay_Star);
		for (int i = 0; i < 2; i++) { scene_CS.LJ_Eat_Skill_Item_Count_FUN(); }
		// Two skill items fall short of the three needed, so the count holds at 2 until the third.
		Assert.Equal(2, scene_CS.LJ_LevelPlay_Star);
		scene_CS.LJ_Eat_Skill_Item_Count_FUN();
		Assert.Equal(3, scene_CS.LJ_LevelPlay_Star);
		Assert.True(Play.Shown("LJ_GamePlay_Star_2_Go"));

		// nothing counts while a page stops the play
		game.Run("key escape");
		// The page opened by escape stops counting: the carrot counted earlier stays the only one,
		// so the total is 1.
		scene_CS.LJ_Eat_Carrot_Count_FUN();
		Assert.Equal(1, scene_CS.LJ_LevelPlay_Eat_Carrot);
	}

	[Fact]
	public void Skill_item_chances_add_up_in_order_from_the_scene_file()
	{
		Play.AtLevel(2);
		LJ_Scene_Control_Center scene_CS = Play.Main<LJ_Scene_Control_Center>();
		// Each entry is a running sum in item order; the second item's own share, for example, is
		// 30 - 15 = 15.
		Assert.Equal(new[] { 15, 30, 45, 55, 70, 80, 90 }, scene_CS.LJ_Skill_Item_Percentage);
		Assert.Equal(0, scene_CS.LJ_Special_Level_Event);

		// Loading level 0's scene data replaces both arrays: all item chances become 0 and the win
		// condition becomes 0, 1, 1.
		scene_CS.LJ_Load_SceneLevel_FUN(0);
		Assert.Equal(new int[7], scene_CS.LJ_Skill_Item_Percentage);
		Assert.Equal(new[] { 0, 1, 1 }, scene_CS.LJ_Win_Condition);
	}

	[Fact]
	public void A_brick_loses_one_hit_a_touch_and_three_with_the_ball_power_skill()
	{
		Play.AtLevel(2);
		// Only bricks needing three hits are picked, so one hit leaves 2 and the collider stays
		// on.
		blockScript[] bricks = Bricks().Select(g => g.GetComponent<blockScript>()).Where(b => b.hitCount == 3).ToArray();
		bricks[0].LJ_ReactToCollision_FUN();
		Assert.Equal(2, bricks[0].hitCount);
		Assert.True(bricks[0].collider.enabled);

		// With the ball power skill on, one collision takes three hits, bringing a 3-hit brick to
		// 0 or below and turning its collider off.
		Play.Saved<LJ_SaveData_Player>().LJ_PlayerSkill_AddBallPower = true;
		bricks[1].LJ_ReactToCollision_FUN();
		Assert.True(bricks[1].hitCount <= 0);
		Assert.False(bricks[1].collider.enabled);
	}

	[Fact]
	public void The_carrot_shows_at_half_and_the_rest_breaks_at_once_after_two_minutes_at_thirty_percent()
	{
		Game game = Play.AtLevel(6);
		Play.Launch(game);
		GameObject ball = Play.Main<gameManager>().LJ_Ball;
		// Making the ball kinematic stops it breaking bricks while the test destroys them by hand.
		ball.rigidbody.isKinematic = true;
		GameObject carrot = Engine.Objects.First(g => g.name == "Brick_Eat_Carrot(Clone)");
		// The top row is the set of bricks above y 11.9; destroying 7 of them keeps the carrot
		// hidden, and the 8th shows it.
		blockScript[] row = Bricks().Where(g => g.transform.position.y > 11.9f).Select(g => g.GetComponent<blockScript>()).ToArray();

		foreach (blockScript brick in row.Take(7)) { brick.LJ_Destroy_Brick_FUN(); }
		game.Run("wait 1");
		Assert.False(carrot.collider.enabled);
		row[7].LJ_Destroy_Brick_FUN();
		game.Run("wait 1");
		Assert.True(carrot.collider.enabled);
		Assert.True(carrot.GetComponent<LJ_Brick_Eat_Carrot>().LJ_Image_MR.enabled);

		foreach (blockScript brick in row.Skip(8).Take(4)) { brick.LJ_Destroy_Brick_FUN(); }
		// After four more are destroyed, 5 bricks remain; at 119 seconds none shows touch marker
		// slot 4, and by 121 all do.
		game.Run("wait 119");
		Assert.Equal(5, Bricks().Length);
		Assert.DoesNotContain(Bricks(), g => g.GetComponent<blockScript>().LJ_Touch_Count_GO[4].activeSelf);
		game.Run("wait 2");
		Assert.All(Bricks(), g => Assert.True(g.GetComponent<blockScript>().LJ_Touch_Count_GO[4].activeSelf));

		// One collision with a marked brick breaks every remaining brick, and the level is
		// cleared.
		Bricks()[0].GetComponent<blockScript>().LJ_ReactToCollision_FUN();
		game.Run("wait 1");
		Assert.Empty(Bricks());
		Assert.True(Play.Shown("Success_Page"));
		Assert.Empty(Engine.Errors);
	}
}
