/*
 * Loads UI page textures from Resources on demand and drops them again once their pages are
 * hidden. Callers ask for a page through the two public switch methods; each assigns a texture
 * only to a renderer whose mainTexture is still null, so repeated calls do not load it again.
 * Update runs every frame and nulls the textures of each page whose root GameObject is inactive;
 * for grouped pages it checks only one shared background renderer. In the SelectLevel scene,
 * Update also finds the sign-in and ranking pages by name and both loads and clears their
 * textures. Update reads the page fields without null checks, so every field except the four
 * SelectLevel ones must be assigned in the Inspector.
 */
using UnityEngine;

/*
 * (Load_Resources_Texture_System.cs) : 圖片 texture 設置 與 取得
 */
public class LJ_Load_Resources_Texture_System : MonoBehaviour {
	//-----UI-----
	//技能彈選擇頁
	public GameObject LJ_UI_Level_Sure_Page_Target_GO;
	/// <summary>
	/// Gets its texture from the Common_Page.Level_Sure case; Update clears it whenever
	/// LJ_UI_Level_Sure_Page_Target_GO is inactive.
	/// </summary>
	public MeshRenderer LJ_UI_Level_Sure_Page_MR;

	//購買區介面
	public GameObject LJ_Store_Page_Target_GO;
	/// <summary>
	/// Shared background for all five store cases, each of which fills it first, so Update treats a
	/// non-null texture here as the sign that the store page has something loaded.
	/// </summary>
	public MeshRenderer LJ_Store_Page_UI_Background_MR;
	public MeshRenderer LJ_Store_Page_BackPack_1_1_All_Item_MR;
	public MeshRenderer LJ_Store_Page_BackPack_1_1_All_Character_MR;
	public MeshRenderer LJ_Store_Page_BackPack_1_2_Buy_Item_Page_MR;
	public MeshRenderer LJ_Store_Page_BackPack_1_2_Information_Character_Page_MR;
	public MeshRenderer LJ_Store_Page_GameMoney_MR;
	
	//離開遊戲放棄關卡音效
	public GameObject LJ_Setting_Page_Target_GO;
	/// <summary>
	/// Gets its texture from the Setting_Page case and loses it in Update while
	/// LJ_Setting_Page_Target_GO is inactive.
	/// </summary>
	public MeshRenderer LJ_Setting_Page_MR;

	//玩法功能彈說明
	public GameObject LJ_Explanation_Page_Target_GO;
	/// <summary>
	/// Shared background for all seven Explanation enum values handled in
	/// LJ_Load_Resources_Texture_System_FUN; Update uses it as the trigger for clearing all five
	/// explanation renderers.
	/// </summary>
	public MeshRenderer LJ_Explanation_Page_MR;
	public MeshRenderer LJ_Explanation_Page_GamePlay_Way_MR;
	public MeshRenderer LJ_Explanation_Page_Skill_Item_MR;
	public MeshRenderer LJ_Explanation_News_Init_MR;
	public MeshRenderer LJ_Explanation_Player_Skill_Show_MR;
	
	//生命不足提示頁
	public GameObject LJ_Life_Warn_Page_Target_GO;
	/// <summary>
	/// Filled together with LJ_Life_Warn_Page_ExtraPage_MR by the single Life_Warn case, so both
	/// are loaded and cleared as a pair.
	/// </summary>
	public MeshRenderer LJ_Life_Warn_Page_MR;
	public MeshRenderer LJ_Life_Warn_Page_ExtraPage_MR;

	//拼圖頁面
	public GameObject LJ_Puzzle_Page_Target_GO;
	/// <summary>
	/// Background shared by the three puzzle cases; each case adds only its own numbered puzzle
	/// image next to it.
	/// </summary>
	public MeshRenderer LJ_Puzzle_Page_MR;
	public MeshRenderer LJ_UI_Puzzle_1_MR;
	public MeshRenderer LJ_UI_Puzzle_2_MR;
	public MeshRenderer LJ_UI_Puzzle_3_MR;

	//離開遊戲
	public GameObject LJ_Quit_Page_GO;
	public MeshRenderer LJ_Quit_Page_MR;
	
	//提示
	public GameObject LJ_Tip_Page_GO;
	/// <summary>
	/// Background shared by every Tip_Page case; Update clears it and all eight message renderers
	/// together.
	/// </summary>
	public MeshRenderer LJ_Tip_Page_Background_MR;
	public MeshRenderer LJ_Tip_Page_No_Money_MR;
	public MeshRenderer LJ_Tip_Page_No_ExtraBall_MR;
	public MeshRenderer LJ_Tip_Page_Network_Error_MR;
	public MeshRenderer LJ_Tip_Page_No_Skill_MR;
	public MeshRenderer LJ_Tip_Page_Already_Get_EveryDay_Item_MR;
	public MeshRenderer LJ_Tip_Page_NoSatisfy_Or_AlreadyGet_MR;
	public MeshRenderer LJ_Tip_Page_Give_Player_Skill_MR;
	public MeshRenderer LJ_Tip_Page_Need_Login_FB_MR;

	//SelectLevel ... 簽到拿獎勵, 世界排名
	public GameObject LJ_SelectLevel_EveryDay_GO;
	/// <summary>
	/// These four references may be left empty in the Inspector, because Update fills any that are
	/// null with GameObject.Find while the SelectLevel scene is loaded.
	/// </summary>
	public GameObject LJ_SelectLevel_UI_EveryDay_Page_GO;
	public GameObject LJ_SelectLevel_Ranking_GO;
	public GameObject LJ_SelectLevel_UI_Ranking_Page_GO;


	/* ========================================================================================================================*/


	void Update()
	{ 
		//離開遊戲確認頁
		if(!LJ_Quit_Page_GO.activeSelf) {
			// Reading .material gives this renderer its own material instance, so setting
			// mainTexture to null here affects only this renderer and not a shared material asset.
			if(LJ_Quit_Page_MR.material.mainTexture != null) 
				LJ_Quit_Page_MR.material.mainTexture = null;
		}

		//技能彈選擇頁
		if(!LJ_UI_Level_Sure_Page_Target_GO.activeSelf) {
			if(LJ_UI_Level_Sure_Page_MR.material.mainTexture != null) 
				LJ_UI_Level_Sure_Page_MR.material.mainTexture = null;
		}

		//購買頁底圖介面
		if(!LJ_Store_Page_Target_GO.activeSelf) {
			// Only the background is tested, but all six renderers are nulled, including ones
			// never loaded. For example, after Store_GameMoney only the background and the money
			// page are set; hiding the store clears both, and the other four assignments just
			// write null again.
			if(LJ_Store_Page_UI_Background_MR.material.mainTexture != null) {
				LJ_Store_Page_UI_Background_MR.material.mainTexture = null;
				LJ_Store_Page_BackPack_1_1_All_Item_MR.material.mainTexture = null;
				LJ_Store_Page_BackPack_1_1_All_Character_MR.material.mainTexture = null;
				LJ_Store_Page_BackPack_1_2_Buy_Item_Page_MR.material.mainTexture = null;
				LJ_Store_Page_BackPack_1_2_Information_Character_Page_MR.material.mainTexture = null;
				LJ_Store_Page_GameMoney_MR.material.mainTexture = null;
			}
		}

		//離開遊戲放棄關卡音效
		if(!LJ_Setting_Page_Target_GO.activeSelf) {
			if(LJ_Setting_Page_MR.material.mainTexture != null) 
				LJ_Setting_Page_MR.material.mainTexture = null;
		}

		//玩法功能彈說明
		if(!LJ_Explanation_Page_Target_GO.activeSelf) {
			// Same trigger pattern as the store: any Explanation case fills
			// LJ_Explanation_Page_MR, so a non-null texture here means the page group has at least
			// one loaded texture.
			if(LJ_Explanation_Page_MR.material.mainTexture != null) {
				LJ_Explanation_Page_MR.material.mainTexture = null;
				LJ_Explanation_Page_GamePlay_Way_MR.material.mainTexture = null;
				LJ_Explanation_Page_Skill_Item_MR.material.mainTexture = null;
				LJ_Explanation_News_Init_MR.material.mainTexture = null;
				LJ_Explanation_Player_Skill_Show_MR.material.mainTexture = null;
			}
		}

		//生命不足提示頁
		if(!LJ_Life_Warn_Page_Target_GO.activeSelf) {
			if(LJ_Life_Warn_Page_MR.material.mainTexture != null) {
				LJ_Life_Warn_Page_MR.material.mainTexture = null;
				LJ_Life_Warn_Page_ExtraPage_MR.material.mainTexture = null;
			}
		}

		//拼圖頁面
		if(!LJ_Puzzle_Page_Target_GO.activeSelf) {
			// Any of Puzzle_Page_1, _2 or _3 fills the puzzle background, so hiding the page
			// clears all three puzzle images with it.
			if(LJ_Puzzle_Page_MR.material.mainTexture != null) {
				LJ_Puzzle_Page_MR.material.mainTexture = null;
				LJ_UI_Puzzle_1_MR.material.mainTexture = null;
				LJ_UI_Puzzle_2_MR.material.mainTexture = null;
				LJ_UI_Puzzle_3_MR.material.mainTexture = null;
			}
		}

		//提示頁
		if(!LJ_Tip_Page_GO.activeSelf) {
			// Several message textures can be loaded at once (for example No_Money, then No_Skill,
			// while the page stays visible); all of them are dropped here in one pass after the
			// page is hidden.
			if(LJ_Tip_Page_Background_MR.material.mainTexture != null) {
				LJ_Tip_Page_Background_MR.material.mainTexture = null;
				LJ_Tip_Page_No_Money_MR.material.mainTexture = null;
				LJ_Tip_Page_No_ExtraBall_MR.material.mainTexture = null;
				LJ_Tip_Page_Network_Error_MR.material.mainTexture = null;
				LJ_Tip_Page_No_Skill_MR.material.mainTexture = null;
				LJ_Tip_Page_Already_Get_EveryDay_Item_MR.material.mainTexture = null;
				LJ_Tip_Page_NoSatisfy_Or_AlreadyGet_MR.material.mainTexture = null;
				LJ_Tip_Page_Give_Player_Skill_MR.material.mainTexture = null;
				LJ_Tip_Page_Need_Login_FB_MR.material.mainTexture = null;
			}
		}


		/*=========================================================================================================*/

		//判斷是SelectLevel 場景 開啟 簽到拿獎勵, 世界排名
		if(Application.loadedLevelName == "SelectLevel") {
			//簽到拿獎勵
			if(LJ_SelectLevel_EveryDay_GO == null) LJ_SelectLevel_EveryDay_GO = GameObject.Find("EveryDay_Page");
			// GameObject.Find returns only active objects, so each lookup succeeds once the page
			// is shown; the found reference is then kept in the field after the page is
			// deactivated.
			if(LJ_SelectLevel_UI_EveryDay_Page_GO == null) LJ_SelectLevel_UI_EveryDay_Page_GO = GameObject.Find("UI_EveryDay_Page");
			// While EveryDay_Page is active, the background is loaded if missing; once it becomes
			// inactive, the texture is nulled. This repeats every frame, but each branch does work
			// only when the texture state does not match the page state.
			if(LJ_SelectLevel_EveryDay_GO != null) {
				if(LJ_SelectLevel_EveryDay_GO.activeSelf) {
					// Calls the common loader with UI_EveryDay_Page, which repeats this null check
					// and loads the sign-in background onto the cached object's renderer.
					if(LJ_SelectLevel_UI_EveryDay_Page_GO.renderer.material.mainTexture == null)
						LJ_Load_Resources_Texture_System_FUN(Common_Page.UI_EveryDay_Page);
				}
				else if(LJ_SelectLevel_UI_EveryDay_Page_GO.renderer.material.mainTexture != null)
					LJ_SelectLevel_UI_EveryDay_Page_GO.renderer.material.mainTexture = null;
			}

			//世界排名
			if(LJ_SelectLevel_Ranking_GO == null) LJ_SelectLevel_Ranking_GO = GameObject.Find("Ranking_Page");
			// Same lookup and caching pattern as the sign-in page, using the names Ranking_Page
			// and UI_Ranking_Page.
			if(LJ_SelectLevel_UI_Ranking_Page_GO == null) LJ_SelectLevel_UI_Ranking_Page_GO = GameObject.Find("UI_Ranking_Page");
			if(LJ_SelectLevel_Ranking_GO != null) {
				if(LJ_SelectLevel_Ranking_GO.activeSelf) {
					// Loads the ranking background through the UI_Ranking_Page case while
					// Ranking_Page is active; the else branch below clears it once the page is
					// hidden.
					if(LJ_SelectLevel_UI_Ranking_Page_GO.renderer.material.mainTexture == null)
						LJ_Load_Resources_Texture_System_FUN(Common_Page.UI_Ranking_Page);
				}
				else if(LJ_SelectLevel_UI_Ranking_Page_GO.renderer.material.mainTexture != null)
					LJ_SelectLevel_UI_Ranking_Page_GO.renderer.material.mainTexture = null;
			}
		}
	}

	
	//Tip_Page 提示頁
	public void LJ_Load_Resources_Texture_System_Tip_Page_FUN(Tip_Page lj_tip_page_type) {
		// Each case fills the shared tip background and one message renderer, skipping either one
		// if it already has a texture. Resources.Load returns null when nothing exists at the
		// path, so a missing asset leaves the renderer null and a later call tries again.
		switch (lj_tip_page_type) {
			//提示頁 - 金錢不足
			case Tip_Page.No_Money:
				if(LJ_Tip_Page_Background_MR.material.mainTexture == null)
					LJ_Tip_Page_Background_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面底圖") as Texture;
				if(LJ_Tip_Page_No_Money_MR.material.mainTexture == null)
					LJ_Tip_Page_No_Money_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面(遊戲幣不足)") as Texture;
				break;
			//提示頁 - 額外彈珠不足
			case Tip_Page.No_ExtraBall:
				if(LJ_Tip_Page_Background_MR.material.mainTexture == null)
					LJ_Tip_Page_Background_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面底圖") as Texture;
				if(LJ_Tip_Page_No_ExtraBall_MR.material.mainTexture == null)
					LJ_Tip_Page_No_ExtraBall_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面(額外彈珠不足)") as Texture;
				break;
			//提示頁 - 網路錯誤
			case Tip_Page.Network_Error:
				if(LJ_Tip_Page_Background_MR.material.mainTexture == null)
					LJ_Tip_Page_Background_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面底圖") as Texture;
				if(LJ_Tip_Page_Network_Error_MR.material.mainTexture == null)
					LJ_Tip_Page_Network_Error_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面(檢查網路)") as Texture;
				break;
			//提示頁 - 技能彈不足
			case Tip_Page.No_Skill:
				if(LJ_Tip_Page_Background_MR.material.mainTexture == null)
					LJ_Tip_Page_Background_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面底圖") as Texture;
				if(LJ_Tip_Page_No_Skill_MR.material.mainTexture == null)
					LJ_Tip_Page_No_Skill_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面(技能彈不足)") as Texture;
				break;

			//提示頁 - 每日領獎品 - 今日已領取
			case Tip_Page.Already_Get_EveryDay_Item:
				if(LJ_Tip_Page_Background_MR.material.mainTexture == null)
					LJ_Tip_Page_Background_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面底圖") as Texture;
				if(LJ_Tip_Page_Already_Get_EveryDay_Item_MR.material.mainTexture == null)
					LJ_Tip_Page_Already_Get_EveryDay_Item_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面(今日已領取)") as Texture;
				break;

			//截至尚未達成或已領取
			case Tip_Page.NoSatisfy_Or_AlreadyGet:
				if(LJ_Tip_Page_Background_MR.material.mainTexture == null)
					LJ_Tip_Page_Background_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面底圖") as Texture;
				if(LJ_Tip_Page_NoSatisfy_Or_AlreadyGet_MR.material.mainTexture == null)
					LJ_Tip_Page_NoSatisfy_Or_AlreadyGet_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面(尚未達成或已領取)") as Texture;
				break;

			//贈送技能彈, 之前所通関過之關卡
			case Tip_Page.Give_Player_Skill:
				if(LJ_Tip_Page_Background_MR.material.mainTexture == null)
					LJ_Tip_Page_Background_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面底圖") as Texture;
				if(LJ_Tip_Page_Give_Player_Skill_MR.material.mainTexture == null)
					LJ_Tip_Page_Give_Player_Skill_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面(此關贈送技能)") as Texture;
				break;

			//提示頁 - 世界排名 - 必須登入 FB 才可開啟
			case Tip_Page.Need_Login_FB:
				//判斷LJ_Tip_Page_Background_MR圖是否有值
				if(LJ_Tip_Page_Background_MR.material.mainTexture == null)
					LJ_Tip_Page_Background_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面底圖") as Texture;
				//判斷LJ_Tip_Page_Need_Login_FB_MR圖是否有值
				if(LJ_Tip_Page_Need_Login_FB_MR.material.mainTexture == null)
					LJ_Tip_Page_Need_Login_FB_MR.material.mainTexture = Resources.Load("UI/提示介面/提示介面(必須登入fb)") as Texture;
				break;
			// Tip_Page values without a case here leave every renderer unchanged.
			default : break;
		}
	}


	
	//Common Page 一般頁面
	public void LJ_Load_Resources_Texture_System_FUN(Common_Page lj_common_page_type) {
		// Each case sets a page background and, for grouped pages, one sub-page renderer, loading
		// only what is still null. Visible pages keep their textures until Update clears them
		// after their root is deactivated.
		switch (lj_common_page_type) {
			//離開遊戲確認頁
			case Common_Page.Quit_Page:
				//判斷LJ_Quit_Page_MR圖是否有值
				if(LJ_Quit_Page_MR.material.mainTexture == null)
					LJ_Quit_Page_MR.material.mainTexture = Resources.Load("UI/離開遊戲確認頁") as Texture;
				break;
			
			//技能彈選擇頁
			case Common_Page.Level_Sure:
				//判斷LJ_UI_Level_Sure_Page_MR圖是否有值
				if(LJ_UI_Level_Sure_Page_MR.material.mainTexture == null)
					LJ_UI_Level_Sure_Page_MR.material.mainTexture = Resources.Load("UI/技能彈選擇頁面/進入遊戲功能彈選擇底圖") as Texture;
				break;

			//購買區介面 - 背包 - 所有道具
			case Common_Page.Store_BackPack_All_Item:
				//判斷LJ_Store_Page_UI_Background_MR圖是否有值
				if(LJ_Store_Page_UI_Background_MR.material.mainTexture == null) 
					LJ_Store_Page_UI_Background_MR.material.mainTexture = Resources.Load("UI/購買區介面/購買頁底圖") as Texture;
				//判斷LJ_Store_Page_BackPack_1_1_All_Item_MR圖是否有值
				if(LJ_Store_Page_BackPack_1_1_All_Item_MR.material.mainTexture == null) 
					LJ_Store_Page_BackPack_1_1_All_Item_MR.material.mainTexture = Resources.Load("UI/購買區介面/背包欄位") as Texture;
				// Store_BackPack_All_Item adds only the item-slot image; the character, buy-box
				// and money renderers remain as they were.
				break;

			//購買區介面 - 背包 - 所有角色 + 按鈕
			case Common_Page.Store_All_Character:
				//判斷LJ_Store_Page_UI_Background_MR圖是否有值
				if(LJ_Store_Page_UI_Background_MR.material.mainTexture == null) 
					LJ_Store_Page_UI_Background_MR.material.mainTexture = Resources.Load("UI/購買區介面/購買頁底圖") as Texture;
				//判斷LJ_Store_Page_BackPack_1_1_All_Character_MR圖是否有值
				if(LJ_Store_Page_BackPack_1_1_All_Character_MR.material.mainTexture == null) 
					LJ_Store_Page_BackPack_1_1_All_Character_MR.material.mainTexture = Resources.Load("UI/購買區介面/角色欄位") as Texture;
				break;

			//購買區介面 - 背包 - 角色購買說明
			case Common_Page.Store_Character_Information:
				//判斷LJ_Store_Page_UI_Background_MR圖是否有值
				if(LJ_Store_Page_UI_Background_MR.material.mainTexture == null) 
					LJ_Store_Page_UI_Background_MR.material.mainTexture = Resources.Load("UI/購買區介面/購買頁底圖") as Texture;
				//判斷LJ_Store_Page_BackPack_1_2_Information_Character_Page_MR圖是否有值
				if(LJ_Store_Page_BackPack_1_2_Information_Character_Page_MR.material.mainTexture == null) 
					LJ_Store_Page_BackPack_1_2_Information_Character_Page_MR.material.mainTexture = Resources.Load("UI/購買區介面/角色購買說明底圖") as Texture;
				break;
			
			//購買區介面 - 購買 - 小框 buy_item_
			case Common_Page.Store_BackPack_Buy_Item_Page:
				//判斷LJ_Store_Page_UI_Background_MR圖是否有值
				if(LJ_Store_Page_UI_Background_MR.material.mainTexture == null) 
					LJ_Store_Page_UI_Background_MR.material.mainTexture = Resources.Load("UI/購買區介面/購買頁底圖") as Texture;
				//判斷LJ_Store_Page_BackPack_1_2_Buy_Item_Page_MR圖是否有值
				if(LJ_Store_Page_BackPack_1_2_Buy_Item_Page_MR.material.mainTexture == null) 
					LJ_Store_Page_BackPack_1_2_Buy_Item_Page_MR.material.mainTexture = Resources.Load("UI/購買區介面/小框+購買按鍵底圖") as Texture;
				// The buy-box image and the store background are independent null checks, so
				// calling this after another store case reuses the background that is already
				// loaded.
				break;
			
			//購買區介面 - 購買 - 金幣
			case Common_Page.Store_GameMoney:
				//判斷LJ_Store_Page_UI_Background_MR圖是否有值
				if(LJ_Store_Page_UI_Background_MR.material.mainTexture == null) 
					LJ_Store_Page_UI_Background_MR.material.mainTexture = Resources.Load("UI/購買區介面/購買頁底圖") as Texture;
				//判斷LJ_Store_Page_GameMoney_MR圖是否有值
				if(LJ_Store_Page_GameMoney_MR.material.mainTexture == null) 
					LJ_Store_Page_GameMoney_MR.material.mainTexture = Resources.Load("UI/購買區介面/金幣購買頁") as Texture;
				break;
			
			//離開遊戲放棄關卡音效
			case Common_Page.Setting_Page:
				//判斷LJ_Setting_Page_MR圖是否有值
				if(LJ_Setting_Page_MR.material.mainTexture == null) 
					LJ_Setting_Page_MR.material.mainTexture = Resources.Load("UI/離開遊戲放棄關卡音效/遊戲暫停底圖") as Texture;
				// Setting_Page has no separate background; this one renderer is the whole page and
				// is cleared by its own check in Update.
				break;
			
			//玩法功能彈說明 - 遊戲玩法方式 UI_Explanation_Game_Play_status
			case Common_Page.Explanation_Game_Play:
				//判斷LJ_Explanation_Page_MR圖是否有值
				if(LJ_Explanation_Page_MR.material.mainTexture == null)
					LJ_Explanation_Page_MR.material.mainTexture = Resources.Load("UI/玩法功能彈說明/玩法功能彈說明頁底圖") as Texture;
				//判斷LJ_Explanation_Page_GamePlay_Way_MR圖是否有值
				if(LJ_Explanation_Page_GamePlay_Way_MR.material.mainTexture == null) 
					LJ_Explanation_Page_GamePlay_Way_MR.material.mainTexture = Resources.Load("UI/玩法功能彈說明/玩法說明文字") as Texture;
				break;

			//玩法功能彈說明 - 功能彈說明 Explanation_Skill_Item
			case Common_Page.Explanation_Skill_Item:
				//判斷LJ_Explanation_Page_MR圖是否有值
				if(LJ_Explanation_Page_MR.material.mainTexture == null)
					LJ_Explanation_Page_MR.material.mainTexture = Resources.Load("UI/玩法功能彈說明/玩法功能彈說明頁底圖") as Texture;
				//判斷LJ_Explanation_Page_Skill_Item_MR圖是否有值
				if(LJ_Explanation_Page_Skill_Item_MR.material.mainTexture == null) 
					LJ_Explanation_Page_Skill_Item_MR.material.mainTexture = Resources.Load("UI/玩法功能彈說明/功能彈說明文字") as Texture;
				break;

			//玩法功能彈說明 - 活動新聞 Explanation_News_Init
			case Common_Page.Explanation_News_Init:
				//判斷LJ_Explanation_Page_MR圖是否有值
				if(LJ_Explanation_Page_MR.material.mainTexture == null)
					LJ_Explanation_Page_MR.material.mainTexture = Resources.Load("UI/玩法功能彈說明/玩法功能彈說明頁底圖") as Texture;
				//判斷LJ_Explanation_News_Init_MR圖是否有值
				if(LJ_Explanation_News_Init_MR.material.mainTexture == null) 
					LJ_Explanation_News_Init_MR.material.mainTexture = Resources.Load("UI/玩法功能彈說明/活動新聞") as Texture;
				break;

			//玩法功能彈說明 - 技能彈說明 Explanation_Player_Skill_Show
			case Common_Page.Explanation_Player_Skill_Show:
			// The four skill-show values share one body, so each of them shows the same skill
			// explanation text image on LJ_Explanation_Player_Skill_Show_MR.
			case Common_Page.Explanation_Player_Skill_Show_BallPower:
			case Common_Page.Explanation_Player_Skill_Show_BallRange:
			case Common_Page.Explanation_Player_Skill_Show_DestroyBlack:
				//判斷LJ_Explanation_Page_MR圖是否有值
				if(LJ_Explanation_Page_MR.material.mainTexture == null)
					LJ_Explanation_Page_MR.material.mainTexture = Resources.Load("UI/玩法功能彈說明/玩法功能彈說明頁底圖") as Texture;
				//判斷LJ_Explanation_Player_Skill_Show_MR圖是否有值
				if(LJ_Explanation_Player_Skill_Show_MR.material.mainTexture == null) 
					LJ_Explanation_Player_Skill_Show_MR.material.mainTexture = Resources.Load("UI/玩法功能彈說明/技能彈說明文字") as Texture;
				break;

			//生命不足提示頁
			case Common_Page.Life_Warn:
				//判斷LJ_Life_Warn_Page_ExtraPage_MR圖是否有值
				if(LJ_Life_Warn_Page_ExtraPage_MR.material.mainTexture == null) 
					LJ_Life_Warn_Page_ExtraPage_MR.material.mainTexture = Resources.Load("UI/額外彈珠轉換生命壓框") as Texture;
				//判斷LJ_Life_Warn_Page_MR圖是否有值
				if(LJ_Life_Warn_Page_MR.material.mainTexture == null) 
					LJ_Life_Warn_Page_MR.material.mainTexture = Resources.Load("UI/生命不足提示頁") as Texture;
				// Update clears this pair only when LJ_Life_Warn_Page_MR has a texture; this case
				// always tries to fill both, so they stay in step.
				break;

			//拼圖頁面 Puzzle_Page_1
			case Common_Page.Puzzle_Page_1:
				//判斷LJ_Puzzle_Page_MR圖是否有值
				if(LJ_Puzzle_Page_MR.material.mainTexture == null) 
					LJ_Puzzle_Page_MR.material.mainTexture = Resources.Load("UI/拼圖/拼圖介面底圖") as Texture;
				//判斷LJ_UI_Puzzle_1_MR圖是否有值
				if(LJ_UI_Puzzle_1_MR.material.mainTexture == null) 
					LJ_UI_Puzzle_1_MR.material.mainTexture = Resources.Load("UI/拼圖/拼圖1") as Texture;
				// Puzzle_Page_1 adds only the first puzzle image; switching to Puzzle_Page_2 while
				// the page is visible keeps image 1 loaded until the page is hidden.
				break;

			//拼圖頁面 Puzzle_Page_2
			case Common_Page.Puzzle_Page_2:
				//判斷LJ_Puzzle_Page_MR圖是否有值
				if(LJ_Puzzle_Page_MR.material.mainTexture == null) 
					LJ_Puzzle_Page_MR.material.mainTexture = Resources.Load("UI/拼圖/拼圖介面底圖") as Texture;
				//判斷LJ_UI_Puzzle_2_MR圖是否有值
				if(LJ_UI_Puzzle_2_MR.material.mainTexture == null) 
					LJ_UI_Puzzle_2_MR.material.mainTexture = Resources.Load("UI/拼圖/拼圖2") as Texture;
				break;

			//拼圖頁面 Puzzle_Page_3
			case Common_Page.Puzzle_Page_3:
				//判斷LJ_Puzzle_Page_MR圖是否有值
				if(LJ_Puzzle_Page_MR.material.mainTexture == null) 
					LJ_Puzzle_Page_MR.material.mainTexture = Resources.Load("UI/拼圖/拼圖介面底圖") as Texture;
				//判斷LJ_UI_Puzzle_3_MR圖是否有值
				if(LJ_UI_Puzzle_3_MR.material.mainTexture == null) 
					LJ_UI_Puzzle_3_MR.material.mainTexture = Resources.Load("UI/拼圖/拼圖3") as Texture;
				break;

			//簽到拿獎勵頁面
			case Common_Page.UI_EveryDay_Page:
				//判斷LJ_SelectLevel_UI_EveryDay_Page_GO圖是否有值
				if(LJ_SelectLevel_UI_EveryDay_Page_GO.renderer.material.mainTexture == null) 
					LJ_SelectLevel_UI_EveryDay_Page_GO.renderer.material.mainTexture = Resources.Load("UI/SelectLevel/簽到拿獎勵底圖") as Texture;
				// This case reads the cached LJ_SelectLevel_UI_EveryDay_Page_GO, which is filled
				// only by Update's SelectLevel lookup, so that lookup must run before this case is
				// used.
				break;

			//世界排名頁面
			case Common_Page.UI_Ranking_Page:
				//判斷LJ_SelectLevel_UI_Ranking_Page_GO圖是否有值
				if(LJ_SelectLevel_UI_Ranking_Page_GO.renderer.material.mainTexture == null) 
					LJ_SelectLevel_UI_Ranking_Page_GO.renderer.material.mainTexture = Resources.Load("UI/Ranking/fb排名") as Texture;
				// Same precondition as the sign-in case: LJ_SelectLevel_UI_Ranking_Page_GO is set
				// only by Update in the SelectLevel scene.
				break;

			// Common_Page values without a case here, if the enum has any, load nothing and leave
			// all renderers unchanged.
			default : break;
		}
	}
}
