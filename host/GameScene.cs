// The start's Game scene: the play field, MainScript's controllers and the prefabs they clone.
using System;
using System.Linq;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>Where the ball, paddle, walls, bricks and items meet (gameManager.LJ_Born_Z).</summary>
		const float Z = 203.8f;

		/// <summary>A box of this size at this place, with a collider (and a body, if one is asked for).</summary>
		static GameObject Box(string name, Transform parent, float x, float y, float w, float h, string tag, params Type[] components)
		{
			// The caller's types come first and BoxCollider and MeshRenderer are appended, so
			// every box has a collider and a renderer.
			GameObject go = Make(name, parent, components.Concat(new[] { typeof(BoxCollider), typeof(MeshRenderer) }).ToArray());
			// Only a root box is put at depth Z; a child gets z = 0, in its parent's plane.
			go.transform.localPosition = new Vector3(x, y, parent == null ? Z : 0);
			// Depth is 1 here; the bottom, the paddle and the bosses overwrite localScale
			// afterwards.
			go.transform.localScale = new Vector3(w, h, 1);
			if (tag != null) { go.tag = tag; }
			return go;
		}

		/// <summary>
		/// Engine.MakePrefab sets isPrefab on this same object and returns it, and Engine's scene
		/// checks test the root's isPrefab, so the object and its children stay out of Update,
		/// physics and LJ_Find and serve only as clone sources.
		/// </summary>
		static GameObject Prefab(GameObject go)
		{
			prefabs.Add(Engine.MakePrefab(go));
			return go;
		}

		/// <summary>
		/// Later steps read what earlier ones made (pages before their buttons, the brick and boss
		/// arrays before the lines that index them), so the order of these steps matters.
		/// </summary>
		static void GameScene(GameObject camera)
		{
			camera.AddComponent<LJ_Game_MainCamera>().LJ_Target_Camera_GO = camera;
			GameObject main = Make("MainScript", null, typeof(gameManager), typeof(LJ_Scene_Control_Center), typeof(LJ_Ball_Control_Center),
				typeof(LJ_Player_Control_Center), typeof(LJ_Angel_Demon_Control));
			gameManager game_CS = main.GetComponent<gameManager>();
			LJ_Scene_Control_Center scene_CS = main.GetComponent<LJ_Scene_Control_Center>();
			LJ_Ball_Control_Center balls_CS = main.GetComponent<LJ_Ball_Control_Center>();
			Make("Brick_All", null, typeof(Brick_All));
			Make("NowLife_Number_Text", null, typeof(TextMesh));

			// the pages after a level and their buttons
			game_CS.ChallengeSuccess_Page_GO = Page("Success_Page");
			game_CS.LJ_ChallengeFails_Page_GO = Page("Fail_Page");
			// Page 0 of this one-page array is also closed by the see-ad and start-again buttons.
			game_CS.LJ_CanShot_Mask_GOS = new[] { Page("Page_Mask") };
			Button<LJ_ButtonEvent_Continue>("BTN_Continue", game_CS.ChallengeSuccess_Page_GO);
			Button<LJ_ButtonEvent_Replay>("BTN_Replay", game_CS.ChallengeSuccess_Page_GO);
			Button<LJ_ButtonEvent_LoadLevel>("BTN_Success_Back_To_Map", game_CS.ChallengeSuccess_Page_GO).LJ_LoadLevel_Name = "SelectLevel";
			Button<LJ_ButtonEvent_Replay>("BTN_Fail_Replay", game_CS.LJ_ChallengeFails_Page_GO);
			Button<LJ_ButtonEvent_LoadLevel>("BTN_Fail_Back_To_Map", game_CS.LJ_ChallengeFails_Page_GO).LJ_LoadLevel_Name = "SelectLevel";
			Button<LJ_See_AD_Add_Life>("BTN_Fail_See_AD", game_CS.LJ_ChallengeFails_Page_GO).LJ_Close_Target_Page_GO = new[] { game_CS.LJ_ChallengeFails_Page_GO, game_CS.LJ_CanShot_Mask_GOS[0] };
			// The extra-ball page must exist before the use-extra-ball button below is given it as
			// the page to open.
			game_CS.LJ_ChallengeFails_Page_ExtraPage_GO = Page("Fail_ExtraBall_Page", game_CS.LJ_ChallengeFails_Page_GO.transform);
			Button<LJ_BTN_Open_ExtraPage_UseExtraBall>("BTN_Fail_Use_ExtraBall", game_CS.LJ_ChallengeFails_Page_GO).LJ_Open_Target_Page_GO = game_CS.LJ_ChallengeFails_Page_ExtraPage_GO;
			Button<LJ_BTN_UseExtraBall>("BTN_Fail_ExtraBall_1", game_CS.LJ_ChallengeFails_Page_ExtraPage_GO);

			// the setting page's buttons in a level: LJ_Button's events, called as Unity's UI buttons call them
			LJ_Common_UI ui_CS = GameObject.Find("Common_UI").GetComponent<LJ_Common_UI>();
			// ui_CS comes from GameObject.Find, so an active Common_UI must exist when this scene
			// is built; otherwise Find gives null and GetComponent throws.
			Button<LJ_Open_Game_Setting>("BTN_Game_Setting").LJ_Open_Target_Page_GO = new[] { ui_CS.LJ_Setting_Page_GO, ui_CS.LJ_SUI_Setting_Page_InGame_GO };
			LJ_Button buttons_CS = Make("Game_Buttons", null, typeof(LJ_Button)).GetComponent<LJ_Button>();
			buttons_CS.LJ_Setting_UI_GO = ui_CS.LJ_Setting_Page_GO;
			// UIButton looks each method up with GetMethod only when tapped, so it must be a
			// public method of LJ_Button, and a misspelled name fails only at that tap.
			foreach ((string name, string method) in new[] { ("BTN_Next_Level", "LJ_NextLevel_Button_Event"), ("BTN_Previous_Level", "LJ_PreviousLevel_Button_Event"),
				("BTN_Replay_Level", "LJ_RePlayer_Button_Event"), ("BTN_Pause", "LJ_Pause_Button_Event"), ("BTN_Quit_Game", "LJ_Quit_Button_Event"), ("BTN_Delete_Data", "LJ_DeleteData_Button_Event") })
			{
				UIButton click = Button<UIButton>(name);
				click.Target = buttons_CS;
				click.Method = method;
			}
			// on the Level_Sure page that Continue / Replay open: the chosen level, started without reloading the scene
			Button<LJ_ButtonEvent_InGame_Start_Game>("BTN_Start_Again", ui_CS.LJ_Level_Sure_Page_GO).LJ_Close_Target_Page_GO =
				new[] { game_CS.ChallengeSuccess_Page_GO, game_CS.LJ_ChallengeFails_Page_GO, game_CS.LJ_CanShot_Mask_GOS[0], ui_CS.LJ_Level_Sure_Page_GO };
			// Common_UI's buttons that act on the level join this scene's control center
			foreach (Component c in Tree(ui_CS.gameObject).SelectMany(go_components))
			{
				// GetFields() returns public fields only and the type must match exactly, so only
				// the public LJ_Scene_Control_Center fields of Common_UI's components get this
				// scene's control center.
				foreach (System.Reflection.FieldInfo f in c.GetType().GetFields().Where(f => f.FieldType == typeof(LJ_Scene_Control_Center))) { f.SetValue(c, scene_CS); }
			}

			// the play field: walls with inner faces at x = ±7.5 and y = 12.5, the bottom below the paddle
			Box("Wall_Left", null, -8, 3, 1, 40, "Wall");
			Box("Wall_Right", null, 8, 3, 1, 40, "Wall");
			// The side walls are 40 high at y = 3, so they span y = -17 to 23; the 17-wide top
			// spans x = -8.5 to 8.5, which closes the corners.
			Box("Wall_Top", null, 0, 13, 17, 1, "Wall");
			// the bottom and the paddle deep enough to meet what bosses 2 and 3 drop at their own depth (up to Z + 6.5)
			Box("Bottom", null, 0, -8.5f, 17, 1, "BallLost").transform.localScale = new Vector3(17, 1, 14);
			// It spans x = -7.5 to 7.5, between the walls' inner faces, at y = -7, between the
			// paddle (lowest at -6.2) and the bottom (-8).
			game_CS.LJ_Protection_Line_GO = Box("Protection_Line", null, 0, -7, 15, 0.2f, null, typeof(LJ_Protection_Line));
			game_CS.LJ_Protection_Line_GO.SetActive(false);

			GameObject player = Box("Player", null, 0, -6, 2, 0.4f, "Player", typeof(playerController));
			player.transform.localScale = new Vector3(2, 0.4f, 14);
			playerController player_CS = player.GetComponent<playerController>();
			game_CS.LJ_Player_GO = player;
			player_CS.LJ_Bullet_GO = Prefab(Box("Bullet", null, 0, 0, 0.2f, 0.4f, null, typeof(Rigidbody), typeof(LJ_Bullet)));
			player_CS.LJ_Bullet_GO.collider.isTrigger = true;

			LJ_Player_Control_Center player_control_CS = main.GetComponent<LJ_Player_Control_Center>();
			player_control_CS.LJ_Role_Body_Blue_GO = Make("Role_Body_Blue", player.transform, typeof(LJ_Animation), typeof(LJ_Animation_LoadTexture), typeof(MeshRenderer));
			player_control_CS.LJ_Role_Body_Pink_GO = Page("Role_Body_Pink", player.transform);
			player_control_CS.LJ_Role_Body_Black_GO = Page("Role_Body_Black", player.transform);
			foreach (GameObject body in new[] { player_control_CS.LJ_Role_Body_Pink_GO, player_control_CS.LJ_Role_Body_Black_GO })
			{
				body.AddComponent<LJ_Animation>();
				body.AddComponent<LJ_Animation_LoadTexture>();
			}
			player_CS.LJ_Animation_CS = player_control_CS.LJ_Role_Body_Blue_GO.GetComponent<LJ_Animation>();

			game_CS.LJ_Ball = Ball("Ball");
			// Extra_Ball is built by the same Ball method but as a prefab, so a change to Ball
			// shapes both kinds of ball.
			balls_CS.LJ_ballController_List_CS = new System.Collections.Generic.List<ballController> { game_CS.LJ_Ball.GetComponent<ballController>() };
			balls_CS.LJ_Ball_GO = Prefab(Ball("Extra_Ball"));

			GameObject skill_item = Prefab(Box("Skill_Item", null, 0, 0, 0.8f, 0.8f, null, typeof(Rigidbody), typeof(LJ_SKill_Item_Controller)));
			// Kinematic, so gravity and collisions do not move it; the scene control center and
			// the angel share this one prefab.
			skill_item.rigidbody.isKinematic = true;
			skill_item.collider.isTrigger = true;
			scene_CS.LJ_Skill_Item_GO = skill_item;
			GameObject angel = Make("Angel_Demon", null, typeof(LJ_Angel_Demon));
			angel.transform.localPosition = new Vector3(10, 9, Z);
			angel.GetComponent<LJ_Angel_Demon>().LJ_Skill_Item_GO = skill_item;

			// The lines below pick bricks by index (0 Brick, 1 Portal, 2 Key, 3 Door, 4 Boom, 5
			// EatBall, 6 Eat_Carrot), so this order must stay.
			game_CS.LJ_Brick_All_GO = new[]
			{
				Brick("Brick", "Brick", typeof(blockScript)),
				Brick("Brick_Portal", null, typeof(LJ_Brick_Portal_AB)),
				Brick("Brick_Key", "Button_Key", typeof(LJ_Brick_Key)),
				Brick("Brick_Door", null, typeof(LJ_Brick_Door)),
				Brick("Brick_Boom", "Brick_Boom", typeof(Rigidbody), typeof(LJ_Brick_Boom)),
				Brick("Brick_EatBall", null, typeof(LJ_Brick_EatBall)),
				Brick("Brick_Eat_Carrot", null, typeof(LJ_Brick_Eat_Carrot)),
			};
			game_CS.LJ_Brick_All_GO[1].transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
			// The portal becomes a 0.7 cube, and LJ_Originate_Scale is given the same value.
			game_CS.LJ_Brick_All_GO[1].GetComponent<LJ_Brick_Portal_AB>().LJ_Originate_Scale = new Vector3(0.7f, 0.7f, 0.7f);
			// Portal, Key, EatBall and Eat_Carrot become triggers; Brick, Door and Boom stay
			// solid.
			foreach (int trigger in new[] { 1, 2, 5, 6 }) { game_CS.LJ_Brick_All_GO[trigger].collider.isTrigger = true; }
			game_CS.LJ_Brick_All_GO[4].rigidbody.isKinematic = true;
			// As a child of the boom brick prefab, the inactive effect is cloned with each boom
			// brick, and Engine's clone remaps a copied reference to it onto that clone's own
			// effect.
			GameObject boom_effect = Make("Boom_Effect", game_CS.LJ_Brick_All_GO[4].transform, typeof(explosion), typeof(MeshRenderer));
			boom_effect.SetActive(false);
			// The particle is a separate root prefab, so every effect refers to that one prefab.
			boom_effect.GetComponent<explosion>().explosionParticle = Prefab(Make("Explosion_Particle", null, typeof(explosionParticle), typeof(MeshRenderer)));
			game_CS.LJ_Brick_All_GO[4].GetComponent<LJ_Brick_Boom>().LJ_Boom_Effect_GO = boom_effect;

			GameObject maker = Prefab(Box("Brick_Create", null, 0, 0, 0.7f, 0.4f, null, typeof(Rigidbody), typeof(LJ_Brick_Create)));
			maker.rigidbody.isKinematic = true;
			maker.collider.isTrigger = true;
			game_CS.LJ_Brick_Create_GO = maker;
			game_CS.LJ_Boss_All_GO = new[]
			{
				Prefab(Box("Boss_1", null, 0, 0, 3, 2, null, typeof(LJ_Boss_1_Action), typeof(LJ_Boss_1_Collision))),
				Prefab(Box("Boss_2", null, 0, 0, 3, 2, null, typeof(LJ_AI_2_Move), typeof(LJ_AI_2_Collision), typeof(LJ_Animation))),
				Prefab(Box("Boss_3", null, 0, 0, 3, 2, null, typeof(LJ_AI_3_Move), typeof(LJ_AI_3_Collision), typeof(LJ_Animation))),
			};
			foreach (GameObject boss in game_CS.LJ_Boss_All_GO)
			{
				boss.transform.localScale = new Vector3(3, 2, 20);
			}
			LJ_AI_2_Move boss_2_CS = game_CS.LJ_Boss_All_GO[1].GetComponent<LJ_AI_2_Move>();
			boss_2_CS.LJ_Max_Left = -3;
			boss_2_CS.LJ_Max_Right = 3;
			game_CS.LJ_Boss_All_GO[1].GetComponent<LJ_AI_2_Collision>().hitCount = 25;
			LJ_AI_3_Move boss_3_CS = game_CS.LJ_Boss_All_GO[2].GetComponent<LJ_AI_3_Move>();
			boss_3_CS.LJ_Max_Left = -3;
			boss_3_CS.LJ_Max_Right = 3;
			boss_3_CS.LJ_Max_Up = 1;
			boss_3_CS.LJ_Max_Down = -1;
			game_CS.LJ_Boss_All_GO[2].GetComponent<LJ_AI_3_Collision>().hitCount = 11;
			game_CS.LJ_Boss_All_GO[2].GetComponent<LJ_AI_3_Move>().LJ_Attack_Effect_GO =
				Prefab(Make("Boss_3_Attack_Effect", null, typeof(LJ_Boss_3_Attack_Effect), typeof(MeshRenderer)));
		}

		/// <summary>A brick prefab: a 0.7 x 0.4 box that the ball meets.</summary>
		static GameObject Brick(string name, string tag, params Type[] components)
		{
			return Prefab(Box(name, null, 0, 0, 0.7f, 0.4f, tag, components));
		}

		/// <summary>A ball: a body with its skill children (the range one is a bigger trigger box).</summary>
		static GameObject Ball(string name)
		{
			// At y = -5.3 the ball's lower face, at -5.5, is 0.3 above the paddle's top face at
			// -5.8.
			GameObject ball = Box(name, null, 0, -5.3f, 0.4f, 0.4f, "Ball", typeof(Rigidbody), typeof(ballController));
			ballController ball_CS = ball.GetComponent<ballController>();
			// Its size is in the ball's local space; with Unity's scale inheritance it covers 1.6
			// x 0.4 = 0.64 units.
			GameObject range = Box("PlayerSkill_AttackRangeBig", ball.transform, 0, 0, 1.6f, 1.6f, "PlayerSkill_AttackRangeBig", typeof(LJ_PlayerSkill_AttackRangeBig));
			range.collider.isTrigger = true;
			range.SetActive(false);
			ball_CS.LJ_PlayerSkill_AttackRangeBig_GO = range;
			foreach (string effect in new[] { "LJ_Pink_Ball_Touch_Effect_GO", "LJ_Black_Ball_Touch_Effect_GO" })
			{
				GameObject touch = Prefab(Make(effect, null, typeof(LJ_Once_Animation), typeof(MeshRenderer)));
				// GetField(string) finds only public fields, so a name that is not one of
				// ballController's gives null and SetValue throws; each Ball call makes its own
				// two effect prefabs.
				typeof(ballController).GetField(effect).SetValue(ball_CS, touch);
			}
			return ball;
		}
	}
}
