// The start's scenes: no .unity or prefab files, the objects that the scripts look up are made here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>
		/// Snapshots the existing objects, adds the camera and the named scene's objects, then lets
		/// Fill give the new objects' unset fields a value; an unlisted name gets only the camera.
		/// </summary>
		public static void Build(string name)
		{
			// Objects left from earlier scenes, such as Common_UI from Logo, are in this set, so
			// Fill does not touch them again.
			HashSet<GameObject> before = new HashSet<GameObject>(Engine.Objects);
			// Cleared on every build, so Fill walks only the prefabs of the scene being built.
			prefabs.Clear();
			// the Game scene's button on Common_UI's Level_Sure page goes with its scene
			foreach (GameObject left in Engine.Objects.Where(g => g.name == "BTN_Start_Again")) { UnityEngine.Object.Destroy(left); }
			// The MainCamera tag is what lets scripts reach it through Camera.main, as
			// playerController does when it turns the finger's screen position into a world
			// position.
			GameObject camera = Make("Main Camera", null, typeof(Camera));
			camera.tag = "MainCamera";
			camera.transform.localPosition = new Vector3(0, 4, 0);
			// The scene-specific builders run after the camera, so Fill's scene-wide search also
			// finds the camera.
			switch (name)
			{
				case "Game": GameScene(camera); break;
				case "Logo": Logo(); break;
				case "Login": Login(); break;
				case "SelectLevel": SelectLevel(); break;
			}
			Fill(before);
		}

		/// <summary>
		/// Builds the objects that the other scenes look up: save data, Common_UI, the touch
		/// effect, music with its BGM and sound children, and LJ_Logo.
		/// </summary>
		static void Logo()
		{
			GameObject save = Make("LJ_SaveData", null, typeof(LJ_SaveData_Game), typeof(LJ_SaveData_Player), typeof(LJ_SaveData_Store),
				typeof(LJ_FB), typeof(LJ_Texture_Center), typeof(LJ_Admob_Banner), typeof(LJ_Admob_Interstitial), typeof(LJ_IAP));
			// SelectLevel makes one level button per level up to this value, so 60 here gives
			// Level_Select_1 through Level_Select_60.
			save.GetComponent<LJ_SaveData_Game>().LJ_Level_Max = 60;
			CommonUI();
			Make("Touch_Effect", null, typeof(LJ_TouchEffecct), typeof(ParticleEmitter));
			GameObject music = Make("LJ_Music_All", null, typeof(LJ_Music_All));
			LJ_Music_All music_CS = music.GetComponent<LJ_Music_All>();
			// The music object and its BGM and sound children are linked in both directions before
			// Fill runs, so the search Fill does for null fields never picks these links.
			music_CS.LJ_BGM_CS = Make("LJ_BGM", music.transform, typeof(LJ_BGM), typeof(AudioSource)).GetComponent<LJ_BGM>();
			music_CS.LJ_BGM_CS.LJ_Music_All_CS = music_CS;
			music_CS.LJ_Sound_CS = Make("LJ_Sound", music.transform, typeof(LJ_Sound), typeof(AudioSource)).GetComponent<LJ_Sound>();
			music_CS.LJ_Sound_CS.LJ_Music_All_CS = music_CS;
			// Enum.GetNames lists the names in value order, so LJ_Sound's lookup by
			// (int)Sound_Enum lands on the clip of the same name when the values run 0, 1, 2 and
			// so on.
			music_CS.LJ_Sound_CS.LJ_Sound_AC = Enum.GetNames(typeof(Sound_Enum)).Select(n => new AudioClip { name = n }).ToArray();
			Make("LJ_Logo", null, typeof(LJ_Logo));
		}

		static void Login()
		{
			Make("LJ_Login", null, typeof(LJ_Login));
			Button<LJ_ButtonEvent_Login>("BTN_Login_Guest");
			// BTN_Login_Guest keeps the flag's default; only the FB button sets it.
			Button<LJ_ButtonEvent_Login>("BTN_Login_FB").LJ_Login_With_FB = true;
		}

		/// <summary>
		/// Builds the level map and the info texts, the hidden everyday page and mask, the ranking
		/// page and the buttons that open the store, setting, quit and puzzle pages.
		/// </summary>
		static void SelectLevel()
		{
			GameObject main = Make("MainScript", null, typeof(LJ_SelectLevel_Information), typeof(LJ_Ranking_Control));
			LJ_SelectLevel_Information info_CS = main.GetComponent<LJ_SelectLevel_Information>();
			info_CS.LJ_Life_TM = Make("Life_Number", null, typeof(TextMesh)).GetComponent<TextMesh>();
			info_CS.LJ_GameMoney_TM = Make("Money_Number", null, typeof(TextMesh)).GetComponent<TextMesh>();
			info_CS.LJ_ExtraBall_Number_TM = Make("ExtraBall_Number", null, typeof(TextMesh)).GetComponent<TextMesh>();
			Make("Life_Time", null, typeof(TextMesh));
			Make("FB_Frame_Name_1", null, typeof(TextMesh));
			Make("FB_Frame_Photo_1", null, typeof(MeshRenderer));
			// Page makes the object inactive, so the everyday page and the mask start hidden until
			// a button opens them.
			info_CS.LJ_EveryDay_Page_GO = Page("EveryDay_Page");
			Make("UI_EveryDay_Page", info_CS.LJ_EveryDay_Page_GO.transform, typeof(MeshRenderer));
			info_CS.LJ_UI_Mask_GO = Page("UI_Mask");
			Ranking(main.GetComponent<LJ_Ranking_Control>(), info_CS.LJ_UI_Mask_GO);

			// The claim button sits on the everyday page and closes both that page and the mask;
			// the close button at the next line also clears the mask.
			LJ_ButtonEvent_Get_EveryDay every_CS = Button<LJ_ButtonEvent_Get_EveryDay>("BTN_Get_EveryDay", info_CS.LJ_EveryDay_Page_GO);
			every_CS.LJ_Close_Target_Page_GO = new[] { info_CS.LJ_EveryDay_Page_GO, info_CS.LJ_UI_Mask_GO };
			Closer("BTN_EveryDay_Close", info_CS.LJ_EveryDay_Page_GO).LJ_Target_UI_Mask_GO = info_CS.LJ_UI_Mask_GO;
			LJ_ButtonEvent_Page_Open every_open_CS = Button<LJ_ButtonEvent_Page_Open>("BTN_EveryDay");
			every_open_CS.LJ_Open_Target_Page_GO = new[] { info_CS.LJ_EveryDay_Page_GO };
			every_open_CS.LJ_Target_UI_Mask_GO = info_CS.LJ_UI_Mask_GO;
			// Each pair is a button name and the common page it opens, for example BTN_Setting and
			// Setting_Page.
			foreach ((string name, Common_Page page) in new[] { ("BTN_Store_Items", Common_Page.Store_BackPack_All_Item), ("BTN_Store_Roles", Common_Page.Store_All_Character),
				("BTN_Store_Coins", Common_Page.Store_GameMoney), ("BTN_Setting", Common_Page.Setting_Page) })
			{
				Button<LJ_ButtonEvent_Common_Page_Open>(name).lj_Common_Page_Type = page;
			}
			Single("BTN_Quit", null, ButtonEvent_SingleEvent.Quit_Page);
			Button<LJ_ButtonEvent_Puzzle_Page_Open>("BTN_Puzzle");

			GameObject map = Make("Map", null, typeof(LJ_Map_Control));
			GameObject all = Make("Map_All", map.transform);
			map.GetComponent<LJ_Map_Control>().LJ_Map_All_GO = all;
			map.GetComponent<LJ_Map_Control>().LJ_UI_Mask_GO = info_CS.LJ_UI_Mask_GO;
			// Needs LJ_SaveData from Logo to still exist; if Find returns null, GetComponent on it
			// throws.
			LJ_SaveData_Game game_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
			// Levels are numbered from 1, and the position lookup takes a zero-based index, so
			// level 1 uses index 0.
			for (int i = 1; i <= game_CS.LJ_Level_Max; i++)
			{
				string name = "Level_Select_" + i;
				LJ_Level_Select level_CS = Make(name, all.transform, typeof(LJ_Level_Select)).GetComponent<LJ_Level_Select>();
				level_CS.LJ_This_Level_Number = i;
				level_CS.transform.localPosition = game_CS.LJ_Get_Level_Position_FUN(i - 1);
				level_CS.LJ_Image_Normal_GO = Make(name + "_Normal", level_CS.transform, typeof(MeshRenderer));
				level_CS.LJ_Image_Close_GO = Page(name + "_Close", level_CS.transform);
				level_CS.LJ_Image_New_GO = Page(name + "_New", level_CS.transform);
				// Three hidden star images named _Star_1 to _Star_3, and three hidden number
				// renderers named _Number_0 to _Number_2.
				level_CS.LJ_Image_Star_GO = Enumerable.Range(1, 3).Select(n => Page(name + "_Star_" + n, level_CS.transform)).ToArray();
				level_CS.LJ_Level_Number_MR = Enumerable.Range(0, 3).Select(n => Page(name + "_Number_" + n, level_CS.transform).GetComponent<MeshRenderer>()).ToArray();
				level_CS.LJ_Condition_NoActive_GO = Page(name + "_NoActive", level_CS.transform);
				level_CS.LJ_Target_UI_Mask_GO = info_CS.LJ_UI_Mask_GO;
			}
		}

		/// <summary>A button of this class on the page (or at the scene's root).</summary>
		static T Button<T>(string name, GameObject page = null) where T : Component
		{
			// Every button gets a MeshRenderer next to its script; with no page given, it sits at
			// the scene's root.
			return Make(name, page == null ? null : page.transform, typeof(T), typeof(MeshRenderer)).GetComponent<T>();
		}

		/// <summary>A button that closes these pages.</summary>
		static LJ_ButtonEvent_Page_Close Closer(string name, GameObject page, params GameObject[] also)
		{
			LJ_ButtonEvent_Page_Close close_CS = Button<LJ_ButtonEvent_Page_Close>(name, page);
			// The page comes first in the close list, followed by any extra pages, so
			// Closer("BTN_Puzzle_Map_Close", next, puzzle) closes both.
			close_CS.LJ_Close_Target_Page_GO = new[] { page }.Concat(also).ToArray();
			return close_CS;
		}

		/// <summary>
		/// Makes a LJ_ButtonEvent_SingleEvent button and sets which single event it runs.
		/// </summary>
		static void Single(string name, GameObject page, ButtonEvent_SingleEvent type)
		{
			Button<LJ_ButtonEvent_SingleEvent>(name, page).LJ_SingleEvent_Type = type;
		}

		static TextMesh Text(string name, GameObject parent)
		{
			// The parent must not be null, since its transform is read directly.
			return Make(name, parent.transform, typeof(TextMesh)).GetComponent<TextMesh>();
		}

		/// <summary>The ranking page: the login-only frame with the user and five ranked players, its buttons.</summary>
		static void Ranking(LJ_Ranking_Control rank_CS, GameObject mask)
		{
			// The ranking page starts hidden; the login frame and the home frame sit under it, and
			// the self entry and the five ranked entries sit under the login frame.
			GameObject ranking = Page("Ranking_Page");
			Make("UI_Ranking_Page", ranking.transform, typeof(MeshRenderer));
			GameObject frame = Make("Ranking_Login_Frame", ranking.transform, typeof(MeshRenderer));
			// Two frames, with the login frame first.
			rank_CS.LJ_FB_Frame_GOS = new[] { frame, Make("Ranking_Home_Frame", ranking.transform, typeof(MeshRenderer)) };
			// The self entry is hidden, and its rank, name, photo and score are made as its
			// children.
			rank_CS.LJ_FB_Frame_Self_GO = Page("Ranking_Self", frame.transform);
			rank_CS.LJ_FB_Frame_Self_Rank_TM = Text("Ranking_Self_Rank", rank_CS.LJ_FB_Frame_Self_GO);
			rank_CS.LJ_FB_Frame_Self_Name_TM = Text("Ranking_Self_Name", rank_CS.LJ_FB_Frame_Self_GO);
			rank_CS.LJ_FB_Frame_Self_Photo_MR = Make("Ranking_Self_Photo", rank_CS.LJ_FB_Frame_Self_GO.transform, typeof(MeshRenderer)).GetComponent<MeshRenderer>();
			rank_CS.LJ_FB_Frame_Self_Score_TM = Text("Ranking_Self_Score", rank_CS.LJ_FB_Frame_Self_GO);
			rank_CS.LJ_FB_Frame_No_GO = Enumerable.Range(1, 5).Select(i => Page("Ranking_No_" + i, frame.transform)).ToArray();
			// Each ranked entry gets children named after it, for example Ranking_No_3_Rank,
			// Ranking_No_3_Name, Ranking_No_3_Photo and Ranking_No_3_Score.
			rank_CS.LJ_FB_Frame_No_Rank_TM = rank_CS.LJ_FB_Frame_No_GO.Select(g => Text(g.name + "_Rank", g)).ToArray();
			rank_CS.LJ_FB_Frame_No_Name_TM = rank_CS.LJ_FB_Frame_No_GO.Select(g => Text(g.name + "_Name", g)).ToArray();
			rank_CS.LJ_FB_Frame_No_Photo_MR = rank_CS.LJ_FB_Frame_No_GO.Select(g => Make(g.name + "_Photo", g.transform, typeof(MeshRenderer)).GetComponent<MeshRenderer>()).ToArray();
			rank_CS.LJ_FB_Frame_No_Score_TM = rank_CS.LJ_FB_Frame_No_GO.Select(g => Text(g.name + "_Score", g)).ToArray();
			rank_CS.LJ_Image_Frame_No_1_GO = Page("Ranking_First_Page_Crown", frame.transform);
			rank_CS.LJ_FB_Total_Friend_Count_TM = Text("Ranking_Friend_Count", frame);
			rank_CS.LJ_FB_Total_Friend_Item_Mask_GO = Page("Ranking_Friend_Item_Mask", frame.transform);

			// One object carries both the generic page opener and the ranking script, so a tap
			// reaches both.
			GameObject open = Make("BTN_Ranking", null, typeof(LJ_ButtonEvent_Page_Open), typeof(LJ_ButtonEvent_RankingPage), typeof(MeshRenderer));
			open.GetComponent<LJ_ButtonEvent_Page_Open>().LJ_Open_Target_Page_GO = new[] { ranking };
			open.GetComponent<LJ_ButtonEvent_Page_Open>().LJ_Target_UI_Mask_GO = mask;
			Closer("BTN_Ranking_Close", ranking).LJ_Target_UI_Mask_GO = mask;
			Button<LJ_ButtonEvent_Change_Rank_Page>("BTN_Ranking_Next", ranking).LJ_Is_Next = true;
			Button<LJ_ButtonEvent_Change_Rank_Page>("BTN_Ranking_Previous", ranking);
			Button<LJ_ButtonEvent_InviteFriend>("BTN_Invite", ranking);
			// An empty array rather than null, so Fill leaves it empty instead of giving it ten
			// hidden children.
			Button<LJ_ButtonEvent_Total_Friend_Item>("BTN_Friend_Reward", frame).LJ_Close_Target_Page_GO = new GameObject[0];
		}

		/// <summary>A hidden object: a page, mask or image that the scripts show when needed.</summary>
		static GameObject Page(string name, Transform parent = null)
		{
			// A MeshRenderer lets the object be tapped or drawn once a script makes it active.
			GameObject go = Make(name, parent, typeof(MeshRenderer));
			go.SetActive(false);
			return go;
		}

		/// <summary>Which page each of LJ_Common_UI's parts sits on, by the start of its field's name.</summary>
		static readonly (string prefix, string page)[] pageParts =
		{
			("LJ_Level_Sure_Page_GO", null), ("LJ_Level_Sure_", "LJ_Level_Sure_Page_GO"),
			("LJ_Store_Page_GO", null), ("LJ_Store_", "LJ_Store_Page_GO"), ("LJ_BackPack_", "LJ_Store_Page_GO"),
			("LJ_Body_Role_", "LJ_Store_Page_GO"), ("LJ_Role_", "LJ_Store_Page_GO"), ("LJ_BTN_Character_", "LJ_Store_Page_GO"),
			("LJ_Character_", "LJ_Store_Page_GO"), ("LJ_Item_Store_", "LJ_Store_Page_GO"), ("LJ_BuyItem_", "LJ_Store_Page_GO"),
			("LJ_BuyMoney_", "LJ_Store_Page_GO"),
			("LJ_Setting_Page_GO", null), ("LJ_SUI_Setting_", "LJ_Setting_Page_GO"), ("LJ_BGM_Image_", "LJ_Setting_Page_GO"),
			("LJ_Sound_Image_", "LJ_Setting_Page_GO"),
			("LJ_Tip_Page_GO", null), ("LJ_Tip_Page_", "LJ_Tip_Page_GO"),
			("LJ_Explanation_Page_GO", null), ("LJ_Explanation_", "LJ_Explanation_Page_GO"),
			("LJ_Reward_Page_GO", null), ("LJ_Reward_", "LJ_Reward_Page_GO"),
			("LJ_Life_Warn_Page_GO", null), ("LJ_Life_Warn_Page_", "LJ_Life_Warn_Page_GO"),
			("LJ_UI_Puzzle_GO", null), ("LJ_UI_Puzzle_", "LJ_UI_Puzzle_GO"), ("LJ_PlayerSkill_", "LJ_Store_Page_GO"),
			("LJ_Quit_Page_GO", null), ("LJ_Loading_Page_GO", null),
		};

		/// <summary>Common_UI's parts named after what they do (the others keep their field's name).</summary>
		static readonly Dictionary<string, string> partNames = new Dictionary<string, string>
		{
			["LJ_Loading_Page_GO"] = "Loading_Page",
			["LJ_BTN_Character_Buy_GO"] = "BTN_Role_Buy",
			["LJ_BTN_Character_Select_GO"] = "BTN_Role_Use",
			["LJ_Level_Sure_PlayerSkill_DestroyBlackBrick_Go"] = "BTN_Skill_DestroyBlack",
			["LJ_Level_Sure_PlayerSkill_AttackRangeBig_Go"] = "BTN_Skill_RangeBig",
			["LJ_Level_Sure_PlayerSkill_AddBallPower_Go"] = "BTN_Skill_BallPower",
			["LJ_UI_Puzzle_Enter_BTN_GO"] = "BTN_Puzzle_Enter",
			["LJ_UI_Puzzle_Close_BTN_MR_GO"] = "BTN_Puzzle_Close",
		};

		/// <summary>Common_UI: its pages (hidden) as children, their parts under them; the loading page is Loading_Page.</summary>
		static void CommonUI()
		{
			// Every public GameObject, TextMesh and MeshRenderer field of LJ_Common_UI gets its
			// own object, placed under the page its name prefix points to in pageParts; then the
			// page-specific buttons are added.
			GameObject ui = Make("Common_UI", null, typeof(LJ_Common_UI), typeof(LJ_Load_Resources_Texture_System));
			LJ_Common_UI ui_CS = ui.GetComponent<LJ_Common_UI>();
			Dictionary<string, GameObject> parts = new Dictionary<string, GameObject>();
			// The lookup parts[page] needs each page's field handled before any field placed on
			// it; otherwise it throws KeyNotFoundException.
			foreach (FieldInfo f in typeof(LJ_Common_UI).GetFields())
			{
				// LJ_Store_Page_Main_GO is skipped here and later pointed at the same object as
				// LJ_Store_Page_GO.
				if (f.FieldType != typeof(GameObject) && f.FieldType != typeof(TextMesh) && f.FieldType != typeof(MeshRenderer) || f.Name == "LJ_Store_Page_Main_GO") { continue; }
				// The first matching prefix wins, so the entry for a page itself, such as
				// ("LJ_Level_Sure_Page_GO", null), must come before its broader prefix; a name
				// with no match gets a null page and goes to the root.
				string page = pageParts.FirstOrDefault(p => f.Name.StartsWith(p.prefix)).page;
				// The object is named from partNames when listed there, so LJ_Loading_Page_GO
				// becomes Loading_Page; otherwise it takes the field's name.
				GameObject go = Make(partNames.TryGetValue(f.Name, out string named) ? named : f.Name, page == null ? ui.transform : parts[page].transform);
				// A GameObject field gets a MeshRenderer so the object can act as a tappable
				// image; TextMesh and MeshRenderer fields get their own component below instead.
				if (f.FieldType == typeof(GameObject)) { go.AddComponent<MeshRenderer>(); }
				parts[f.Name] = go;
				// Objects at the root, which are the pages and any unmatched fields, start hidden
				// except LJ_Demo_Map_MR; parts under a page stay active and show only when their
				// page does.
				if (page == null && f.Name != "LJ_Demo_Map_MR") { go.SetActive(false); }
				// The field receives either the object itself or the component of the field's type
				// added to that object.
				f.SetValue(ui_CS, f.FieldType == typeof(GameObject) ? go : (object)go.AddComponent(f.FieldType));
			}
			ui_CS.LJ_Store_Page_Main_GO = ui_CS.LJ_Store_Page_GO;
			// The texture system points at the same page objects that LJ_Common_UI holds.
			LJ_Load_Resources_Texture_System texture_CS = ui.GetComponent<LJ_Load_Resources_Texture_System>();
			texture_CS.LJ_UI_Level_Sure_Page_Target_GO = ui_CS.LJ_Level_Sure_Page_GO;
			texture_CS.LJ_Store_Page_Target_GO = ui_CS.LJ_Store_Page_GO;
			texture_CS.LJ_Setting_Page_Target_GO = ui_CS.LJ_Setting_Page_GO;
			texture_CS.LJ_Explanation_Page_Target_GO = ui_CS.LJ_Explanation_Page_GO;
			texture_CS.LJ_Life_Warn_Page_Target_GO = ui_CS.LJ_Life_Warn_Page_GO;
			texture_CS.LJ_Puzzle_Page_Target_GO = ui_CS.LJ_UI_Puzzle_GO;
			texture_CS.LJ_Quit_Page_GO = ui_CS.LJ_Quit_Page_GO;
			texture_CS.LJ_Tip_Page_GO = ui_CS.LJ_Tip_Page_GO;
			Button<LJ_ButtonEvent_Enter_Game_Scene>("BTN_Level_Sure_Enter", ui_CS.LJ_Level_Sure_Page_GO);
			Button<LJ_ButtonEvent_Level_Sure_Page_Close>("BTN_Level_Sure_Close", ui_CS.LJ_Level_Sure_Page_GO).LJ_Close_Target_Page_GO = new[] { ui_CS.LJ_Level_Sure_Page_GO };
			StorePages(ui_CS);
			LifeWarnPage(ui_CS);
			// The three skill objects on the Level_Sure page become buttons, each tied to its own
			// BuyItem_Type.
			foreach ((GameObject skill, BuyItem_Type type) in new[] { (ui_CS.LJ_Level_Sure_PlayerSkill_DestroyBlackBrick_Go, BuyItem_Type.PlayerSkill_DestroyBlackBrick),
				(ui_CS.LJ_Level_Sure_PlayerSkill_AttackRangeBig_Go, BuyItem_Type.PlayerSkill_AttackRangeBig), (ui_CS.LJ_Level_Sure_PlayerSkill_AddBallPower_Go, BuyItem_Type.PlayerSkill_AddBallPower) })
			{
				skill.AddComponent<LJ_ButtonEvent_Player_Skill>().LJ_Buy_Type = type;
			}
			ui_CS.LJ_UI_Puzzle_Enter_BTN_GO.AddComponent<LJ_ButtonEvent_Enter_Game_Scene>().LJ_Is_Puzzle = true;
			ui_CS.LJ_UI_Puzzle_Close_BTN_MR_GO.AddComponent<LJ_ButtonEvent_Page_Close>().LJ_Close_Target_Page_GO = new[] { ui_CS.LJ_UI_Puzzle_GO };
			// Next and previous sit on the same object, and only next sets LJ_Is_Add.
			Button<LJ_ButtonEvent_Puzzle_Page_Change>("BTN_Puzzle_Next", ui_CS.LJ_UI_Puzzle_Next_Before_MR_GO).LJ_Is_Add = true;
			Button<LJ_ButtonEvent_Puzzle_Page_Change>("BTN_Puzzle_Previous", ui_CS.LJ_UI_Puzzle_Next_Before_MR_GO);
			Closer("BTN_Puzzle_Map_Close", ui_CS.LJ_UI_Puzzle_Next_Before_MR_GO, ui_CS.LJ_UI_Puzzle_GO);
			// The bodies are fetched by field name; a missing name makes GetField return null and
			// the call throw.
			foreach (string body in new[] { "LJ_Body_Role_Blue_GO", "LJ_Body_Role_Pink_GO", "LJ_Body_Role_Black_GO" })
			{
				((GameObject)typeof(LJ_Common_UI).GetField(body).GetValue(ui_CS)).AddComponent<LJ_Animation>();
			}
			Closer("BTN_Tip_Close", ui_CS.LJ_Tip_Page_GO);
			Closer("BTN_Reward_Close", ui_CS.LJ_Reward_Page_GO);
			Closer("BTN_Explanation_Close", ui_CS.LJ_Explanation_Page_GO);
			Single("BTN_Explanation_Show_All", ui_CS.LJ_Explanation_Page_GO, ButtonEvent_SingleEvent.Show_All_Explanation);
			Closer("BTN_Setting_Close", ui_CS.LJ_Setting_Page_GO);
			Button<LJ_ButtonEvent_Music_Open_Close>("BTN_Setting_Music", ui_CS.LJ_Setting_Page_GO).LJ_Is_BGM = true;
			Button<LJ_ButtonEvent_Music_Open_Close>("BTN_Setting_Sound", ui_CS.LJ_Setting_Page_GO);
			// Quit and appraise sit on the setting part used outside a level, while back-to-map
			// sits on the part used inside one.
			Single("BTN_Setting_Quit", ui_CS.LJ_SUI_Setting_Page_No_InGame_GO, ButtonEvent_SingleEvent.Quit_Page);
			Single("BTN_Setting_Appraise", ui_CS.LJ_SUI_Setting_Page_No_InGame_GO, ButtonEvent_SingleEvent.Goto_Appraise);
			Single("BTN_Setting_Back_To_Map", ui_CS.LJ_SUI_Setting_Page_InGame_GO, ButtonEvent_SingleEvent.Quit_Page);
			Single("BTN_Quit_Yes", ui_CS.LJ_Quit_Page_GO, ButtonEvent_SingleEvent.Application_Quit);
			Closer("BTN_Quit_No", ui_CS.LJ_Quit_Page_GO);
			// These fields of the texture system go into unfilled, so Fill leaves them null for
			// the script to set itself.
			foreach (string name in new[] { "LJ_SelectLevel_EveryDay_GO", "LJ_SelectLevel_UI_EveryDay_Page_GO", "LJ_SelectLevel_Ranking_GO", "LJ_SelectLevel_UI_Ranking_Page_GO" })
			{
				unfilled.Add(typeof(LJ_Load_Resources_Texture_System).GetField(name));
			}
		}

		/// <summary>The store's buttons: items, their count and purchase; roles, their demo, purchase and use; coin packs.</summary>
		static void StorePages(LJ_Common_UI ui_CS)
		{
			// The store's buttons go under its sub-pages; the role buy and use buttons get their
			// scripts on the objects CommonUI already made.
			GameObject store = ui_CS.LJ_Store_Page_GO;
			Closer("BTN_Store_Close", store);
			foreach ((string name, BuyItem_Type type) in new[] { ("ExtraBall", BuyItem_Type.ExtraBall), ("DestroyBlack", BuyItem_Type.PlayerSkill_DestroyBlackBrick),
				("RangeBig", BuyItem_Type.PlayerSkill_AttackRangeBig), ("BallPower", BuyItem_Type.PlayerSkill_AddBallPower) })
			{
				// Four item buttons, BTN_Item_ExtraBall through BTN_Item_BallPower, each tied to
				// its BuyItem_Type.
				Button<LJ_BTN_BuyItem>("BTN_Item_" + name, ui_CS.LJ_Store_Page_BackPack_1_1_All_Item_GO).LJ_Buy_Type = type;
			}
			GameObject buy_page = ui_CS.LJ_Store_Page_BackPack_1_2_Buy_Item_Page_GO;
			Button<LJ_BTN_BuyItem_Add_Sub_Count>("BTN_Item_Count_Add", buy_page).LJ_Is_Add = true;
			Button<LJ_BTN_BuyItem_Add_Sub_Count>("BTN_Item_Count_Sub", buy_page);
			Button<LJ_BTN_BuyItem_Buy>("BTN_Item_Buy", buy_page);
			// The back button closes the buy page and reopens the item list.
			LJ_ButtonEvent_Page_Close_Then_Open back_CS = Button<LJ_ButtonEvent_Page_Close_Then_Open>("BTN_Item_Back", buy_page);
			back_CS.LJ_Close_Target_Page_GO = new[] { buy_page };
			back_CS.LJ_Open_Target_Page_GO = new[] { ui_CS.LJ_Store_Page_BackPack_1_1_All_Item_GO };

			foreach (BuyCharacter_Type role in new[] { BuyCharacter_Type.Blue, BuyCharacter_Type.Pink, BuyCharacter_Type.Black })
			{
				// Names come from the enum values, so the buttons are BTN_Role_Blue, BTN_Role_Pink
				// and BTN_Role_Black.
				Button<LJ_BTN_Character_Select>("BTN_Role_" + role, ui_CS.LJ_Store_Page_BackPack_1_1_All_Character_GO).LJ_BuyCharacter_Type = role;
			}
			foreach (Animation_Type action in new[] { Animation_Type.Idle, Animation_Type.Walk, Animation_Type.Attack, Animation_Type.Hurt })
			{
				// One demo button per action, for example BTN_Role_Demo_Walk.
				Button<LJ_BTN_Character_Demo_Action>("BTN_Role_Demo_" + action, ui_CS.LJ_Store_Page_BackPack_1_2_Information_Character_Page).lj_Animation_Type = action;
			}
			ui_CS.LJ_BTN_Character_Buy_GO.AddComponent<LJ_BTN_Character_Buy>().LJ_Close_Target_Page_GO = new[] { store };
			ui_CS.LJ_BTN_Character_Select_GO.AddComponent<LJ_BTN_Character_Use>().LJ_Close_Target_Page_GO = new[] { store };

			// Names count from 1 and types from 0, so BTN_Buy_Coins_1 has type 0 and
			// BTN_Buy_Coins_4 has type 3.
			for (int i = 0; i < 4; i++)
			{
				Button<LJ_BTN_BuyMoney>("BTN_Buy_Coins_" + (i + 1), ui_CS.LJ_Store_Page_GameMoney_GO).LJ_Buy_Type = i;
			}
		}

		/// <summary>Life_Warn: a life for an ad, or extra balls turned into lives.</summary>
		static void LifeWarnPage(LJ_Common_UI ui_CS)
		{
			GameObject warn = ui_CS.LJ_Life_Warn_Page_GO;
			Closer("BTN_Life_Warn_Close", warn);
			Button<LJ_See_AD_Add_Life>("BTN_Life_Warn_See_AD", warn).LJ_Close_Target_Page_GO = new[] { warn };
			Button<LJ_BTN_Open_ExtraPage_UseExtraBall>("BTN_Life_Warn_Use_ExtraBall", warn).LJ_Open_Target_Page_GO = ui_CS.LJ_Life_Warn_Page_ExtraBall_Select_Count_GO;
			// The single-ball button keeps the script's default LJ_Use_Count, and the next one
			// uses 5.
			Button<LJ_BTN_UseExtraBall>("BTN_Life_Warn_ExtraBall_1", ui_CS.LJ_Life_Warn_Page_ExtraBall_Select_Count_GO);
			Button<LJ_BTN_UseExtraBall>("BTN_Life_Warn_ExtraBall_5", ui_CS.LJ_Life_Warn_Page_ExtraBall_Select_Count_GO).LJ_Use_Count = 5;
		}

		/// <summary>Fields that the scripts find for themselves while null: the generic step leaves them.</summary>
		static readonly HashSet<FieldInfo> unfilled = new HashSet<FieldInfo>();

		/// <summary>A new object with these components, under the parent if one is given.</summary>
		public static GameObject Make(string name, Transform parent, params Type[] components)
		{
			// Components are added in the order given; with no parent, the object sits at the
			// scene's root.
			GameObject go = new GameObject(name);
			if (parent != null) { go.transform.parent = parent; }
			foreach (Type t in components) { go.AddComponent(t); }
			return go;
		}

		/// <summary>
		/// The one generic step for inspector references that no rule sets: a null public field of a
		/// component type gets that component from the object's own hierarchy, else from the scene; a
		/// null GameObject field, or one of an engine component type that nothing provides, gets a new
		/// child named after the field; a null array of such a type or of Texture gets ten elements.
		/// </summary>
		static void Fill(HashSet<GameObject> before)
		{
			// ToArray takes the list first, because Provide makes new objects while it runs;
			// objects made here are not in the list, so they are not filled in this pass.
			foreach (GameObject go in Engine.Objects.Where(g => !before.Contains(g)).Concat(prefabs.SelectMany(Tree)).ToArray())
			{
				// Only the game's own scripts are filled, not components from the engine's
				// assembly.
				foreach (Component c in go_components(go))
				{
					foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					{
						// Only public or [SerializeField], non-readonly fields that are still null
						// are filled, so values set by the scene builders stay; value-type fields
						// are never null and are never changed here.
						if ((f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) && !f.IsInitOnly && !unfilled.Contains(f) && f.GetValue(c) == null)
						{
							f.SetValue(c, Provide(c, f.FieldType, f.Name));
						}
					}
				}
			}
		}

		/// <summary>
		/// Each prefab's whole tree is walked by Fill along with the scene's new objects.
		/// </summary>
		static readonly List<GameObject> prefabs = new List<GameObject>();

		static IEnumerable<Component> go_components(GameObject go)
		{
			// A component counts as the game's own when its type is not in the engine's assembly.
			return Engine.Components(go).Where(c => c.GetType().Assembly != typeof(Engine).Assembly);
		}

		/// <summary>
		/// Lists of Unity objects or primitives get a new empty list; other List types fall through
		/// to the single-value case, which returns null for them.
		/// </summary>
		static object Provide(Component owner, Type type, string name)
		{
			GameObject go = owner.gameObject;
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)
				&& (typeof(UnityEngine.Object).IsAssignableFrom(type.GetGenericArguments()[0]) || type.GetGenericArguments()[0].IsPrimitive))
			{
				return Activator.CreateInstance(type);
			}
			if (type.IsArray)
			{
				Type element = type.GetElementType();
				// A Texture array gets ten Texture2D objects named after the field, for example
				// X_0 through X_9 for a field X.
				if (element == typeof(Texture))
				{
					return Enumerable.Range(0, 10).Select(i => (Texture)new Texture2D { name = name + "_" + i }).ToArray();
				}
				// Arrays of the game's classes, of other Unity objects such as AudioClip, of
				// primitives or of strings become empty; any other element type stays null.
				if (element != typeof(GameObject) && !(typeof(Component).IsAssignableFrom(element) && element.Assembly == typeof(Engine).Assembly))
				{
					// as Unity keeps them: an empty array of the game's classes, values or names
					return typeof(UnityEngine.Object).IsAssignableFrom(element) || element.IsPrimitive || element == typeof(string) ? Array.CreateInstance(element, 0) : null;
				}
				// Arrays of GameObject or of engine components get ten new elements, made fresh
				// with no search, named from the field name plus _0 to _9.
				Array array = Array.CreateInstance(element, 10);
				for (int i = 0; i < 10; i++) { array.SetValue(Provide(owner, element, name + "_" + i, true), i); }
				return array;
			}
			return Provide(owner, type, name, false);
		}

		static object Provide(Component owner, Type type, string name, bool fresh)
		{
			GameObject go = owner.gameObject;
			// A GameObject field gets a new hidden child named after the field.
			if (type == typeof(GameObject)) { return Page(name, go.transform); }
			// Values that are not components, such as strings or structs, get null.
			if (!typeof(Component).IsAssignableFrom(type)) { return null; }
			if (!fresh)
			{
				// an engine part only from the object itself; the game's own classes from its hierarchy, else the scene
				IEnumerable<GameObject> where = type.Assembly == typeof(Engine).Assembly ? new[] { go }
					: Tree(go).Concat(Tree(Engine.Root(go))).Concat(Engine.Objects);
				// The owner is excluded, so a field of its own type never points back at itself;
				// for example, LJ_Sound's LJ_AudioSource finds the AudioSource that Logo put on
				// the same object.
				Component found = where.Select(g => g.GetComponent(type)).FirstOrDefault(x => x != null && x != owner);
				if (found != null) { return found; }
			}
			// Only a concrete engine component type is made as a new child named after the field;
			// a game class that the search did not find stays null.
			return type.Assembly == typeof(Engine).Assembly && !type.IsAbstract ? Make(name, go.transform, type).GetComponent(type) : null;
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			// Yields depth-first, each object before its children, and lazily, so Provide stops at
			// the first match.
			yield return go;
			foreach (Transform child in Engine.Children(go.transform)) { foreach (GameObject g in Tree(child.gameObject)) { yield return g; } }
		}
	}
}
