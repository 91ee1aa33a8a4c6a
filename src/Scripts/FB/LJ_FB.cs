/*
 * Wraps the Facebook SDK for the game. Start finds the music and common UI objects and starts SDK
 * initialization; login, invites, feed posts and score calls then check that the SDK is ready. A
 * successful login chains into a profile request whose callback stores the account, starts the
 * avatar download, posts the player's total star count as a score and fetches the app scores into
 * the player save data. The public LJ_Login_* flags let other scripts follow login progress, and
 * most failure paths open the network error tip page. Avatar downloads run on a temporary
 * GameObject that persists across scenes and destroys itself once its coroutine ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using MiniJSON;

public class LJ_FB : MonoBehaviour {
	/// <summary>
	/// Found by name in Start and left null if there is no "LJ_Music_All" object, so sound calls
	/// check it first.
	/// </summary>
	private LJ_Music_All lj_Music_All_CS;
	/// <summary>
	/// Also found by name in Start; the error branches call it without a null check, so a
	/// "Common_UI" object must exist when one of them runs.
	/// </summary>
	private LJ_Common_UI lj_Common_UI_CS;

	/// <summary>
	/// Set in the Inspector; the callbacks write the account id, profile, avatar and score list
	/// into it.
	/// </summary>
	public LJ_SaveData_Player LJ_SaveData_Player_CS;
	public LJ_SaveData_Game LJ_SaveData_Game_CS;

	protected Texture2D lastResponseTexture;
	private Dictionary<string, string[]> FeedProperties = new Dictionary<string, string[]> ();

	/// <summary>
	/// Set true whenever a login request is sent; only the uninitialized-SDK path on the Login
	/// scene clears it here.
	/// </summary>
	public bool LJ_Login_Action = false;
	/// <summary>
	/// True while a login and its profile lookup are pending; every outcome of the login and
	/// profile callbacks sets it back to false.
	/// </summary>
	public bool LJ_Login_Load = false;
	public bool LJ_Login_Success = false;

	void Awake () {
		this.FeedProperties.Add ("key1", new string[] { "valueString1" });
		this.FeedProperties.Add ("key2", new string[] { "valueString2", "http://www.facebook.com" });
	}
	// Use this for initialization
	void Start () {
		if(GameObject.Find("LJ_Music_All")!=null)
		{
			lj_Music_All_CS=GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
		}
		if(GameObject.Find("Common_UI")!=null)
		{
			lj_Common_UI_CS=GameObject.Find ("Common_UI").GetComponent<LJ_Common_UI> ();
		}
		//做FB的初始化
		LJ_CallFBInit();
	}






	// --- Facebook SDK ---


	//Facebook的SDK初始化動作
	public void LJ_CallFBInit()
	{
		// Initialization is asynchronous, so FB.IsInitialized stays false until it finishes, and a
		// LJ_CallFBLogin call made before then takes the error branch.
		FB.Init(this.OnInitComplete, this.OnHideUnity, null);
	}
	//完成初始化的Respone
	private void OnInitComplete()
	{
		Debug.LogError("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
	}
	//當遊戲隱藏FB畫面的Response
	private void OnHideUnity(bool isGameShown)
	{
		Debug.LogError("Is game showing? " + isGameShown);
	}






	//選單Scrp Callback的共同Resopne
	protected void Callback(FBResult result)
	{
		// Cleared first so a texture from an earlier response never survives an error or text
		// response.
		this.lastResponseTexture = null;
		
		// The checks run in the order error, text, texture. A reply with both an error and text
		// counts as an error, and a reply with none of the three also opens the network error tip.
		if (!String.IsNullOrEmpty(result.Error))
		{
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Network_Error);
			Debug.LogError("Error Response: " + result.Error);
		}
		else if (!String.IsNullOrEmpty(result.Text))
		{
			Debug.LogError("Success Response: " + result.Text);
		}
		else if (result.Texture != null)
		{
			this.lastResponseTexture = result.Texture;
			Debug.LogError("Success Response: texture");
		}
		else
		{
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Network_Error);
			Debug.LogError("Empty Response");
		}
	}






	#region FB帳號功能

	//Facebook登入
	public void LJ_CallFBLogin()
	{
		// Both flags are raised before FB.Login, so other scripts see a pending login until
		// LoginCallback or the profile callback clears LJ_Login_Load.
		if (FB.IsInitialized == true) 
		{
			LJ_Login_Load=true;
			LJ_Login_Action=true;
			FB.Login("public_profile,email,user_friends", LoginCallback);
		} 
		else 
		{
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Network_Error);

			// Only on the Login scene are the flags cleared and "Loading_Page" hidden;
			// GameObject.Find returns active objects only, so that page must be showing here.
			if(Application.loadedLevelName == "Login")
			{
				LJ_Login_Action=false;
				LJ_Login_Load=false;
				LJ_Login_Success=false;
				GameObject.Find("Loading_Page").SetActive(false);
			}
		}
	}

	private void LoginCallback(FBResult result) 
	{
		// An error and a cancelled login (no error but not logged in) both end loading with
		// failure. Only a logged-in result goes on to the profile request, and LJ_Login_Success
		// stays unset until that request answers.
		if (result.Error != null) 
		{
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Network_Error);
			LJ_Login_Load=false;
			LJ_Login_Success=false;
			Debug.LogError("Error Response: " + result.Error);
		}
		else if (!FB.IsLoggedIn) 
		{
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Network_Error);
			LJ_Login_Load=false;
			LJ_Login_Success=false;
			Debug.LogError("Login cancelled by Player");
		}
		else 
		{
			LJ_Get_FB_UID_FUN();
			Debug.LogError("Login was successful!");
		}
	}



	//取得FB的ＵＩＤ
	void LJ_Get_FB_UID_FUN()
	{
		// Asks for id, name and a 128x128 picture in one call, so the callback can create the user
		// record and start the avatar download together.
		FB.API("/me?fields=id,name,picture.width(128).height(128)", Facebook.HttpMethod.GET, LJ_Get_FB_UID_Callback);
	}
	//取得FB的ＵＩＤ回應
	protected void LJ_Get_FB_UID_Callback(FBResult result)
	{
		if (!string.IsNullOrEmpty(result.Text)) 
		{
			// MiniJSON returns objects as Dictionary<string, object>, hence the casts; the code
			// expects the keys id, name and picture.data.url.
			Dictionary<string, object> dict = (Dictionary<string, object>)Json.Deserialize(result.Text);
			LJ_SaveData_Player_CS.LJ_Set_Load_Account_FUN((string)dict["id"]);
			LJ_SaveData_Player_CS.LJ_Create_Self_UserData_FUN((string)dict["id"],(string)dict["name"]);

			Dictionary<string, object> picture = (Dictionary<string, object>)dict["picture"];
			Dictionary<string, object> data = (Dictionary<string, object>)picture["data"];
			lj_Load_Photo_FUN((string)dict["id"],(string)data["url"]);
			// Posting the star total also writes it into the self record. Both this call and the
			// score fetch return early unless the SDK is initialized and logged in.
			LJ_FB_Post_Score_FUN(LJ_SaveData_Game_CS.LJ_Get_Total_Star_Count_FUN());
			lj_FB_Get_Score_FUN();


			// The flags change as soon as the requests are sent, without waiting for the photo or
			// score results.
			LJ_Login_Load=false;
			LJ_Login_Success=true;
		} 
		else 
		{
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Network_Error);
			LJ_Login_Load=false;
			LJ_Login_Success=false;
		}
	}


	//Facebook登出
	public void LJ_CallFBLogout()
	{
		// Logout runs only when the SDK is ready and a user is logged in; the login flags are not
		// touched.
		if((FB.IsInitialized==true)&&(FB.IsLoggedIn==true))
		{
			FB.Logout();
		}
	}


	#endregion




	#region FB功能



	//邀請好友
	public void LJ_Invite_Friend_FUN()
	{
		if(lj_Music_All_CS!=null)
		{
			lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Button_Touch);
		}

		if(FB.IsInitialized==false)
		{
			return;
		}
		
		if(FB.IsLoggedIn==false)
		{
			return;
		}
		
		// Nothing is added to suggestedFriends, so the conditional passes null for that argument.
		List<object> suggestedFriends = new List<object>();
		FB.AppRequest("LJ_Invite_Message",
		              null,
		              suggestedFriends.Count > 0 ? suggestedFriends : null,
		              null,
		              null,
		              "{}",
		              "LJ_Invite_Title",
		              Callback
		              );
	}



	//寫邀請的訊息
	public void LJ_Write_Message_FUN()
	{
		if(FB.IsLoggedIn==false)
		{
			return;
		}

		int lj_Total_Star;
		string lj_Star_Message;
		lj_Total_Star=LJ_SaveData_Game_CS.LJ_Get_Total_Star_Count_FUN ();
		// The post description is built from the saved star total; for example, 12 stars gives a
		// message containing "12".
		lj_Star_Message = "我已獲得 "+ lj_Total_Star.ToString ()+" 顆星星，趕快來挑戰我!";

		FB.Feed(
			 toId: "", 
			 link: "https://game.example/",
			 linkName: "新打磚塊(New Brick Blocker)",
			 linkCaption: "",
			 linkDescription: lj_Star_Message,
			 picture:"https://game.example/share.jpg",
			 mediaSource: "",
			 actionName: "",
			 actionLink: "",
			 reference: "",
			 properties: null,
			 callback: LJ_Write_Message_Callback);	
	}
	
	
	
	//寫邀請訊息的response
	protected void LJ_Write_Message_Callback(FBResult result)
	{
		// Same error-then-text order as Callback, but with no texture branch, so a reply that
		// holds only a texture goes to the empty-response error.
		if (!String.IsNullOrEmpty(result.Error))
		{
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Network_Error);
			Debug.LogError("Error Response: " + result.Error);
		}
		else if (!String.IsNullOrEmpty(result.Text))
		{
			// The text branch is the success path. The invite item is granted only while the count
			// is 0, so it goes from 0 to 1 once and is saved, and later posts add nothing.
			Debug.LogError("Success Response: " + result.Text);
			//只有沒有得到道具才能領取
			if(LJ_SaveData_Player_CS.LJ_Friend_Invite_Item_Count==0)
			{
				//領取禮物道具
				LJ_SaveData_Player_CS.LJ_Friend_Invite_Item_Count=1;
				LJ_SaveData_Player_CS.LJ_Save_Friend_Invite_Item_FUN();
				//如果是位於排行榜，就刷新
				if(Application.loadedLevelName == "SelectLevel")
				{
					// On the SelectLevel scene the ranking control redraws the player's own data
					// right away.
					GameObject.Find("MainScript").GetComponent<LJ_Ranking_Control>().LJ_Show_Self_Data_FUN();
				}
			}
			
		}
		else
		{
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Network_Error);
			Debug.LogError("Empty Response");
		}
	}









	//取得FB的好友
	void LJ_Get_FB_Friends_FUN()
	{
		// The callback reads summary.total_count, then sets the login flags the same way the
		// profile callback does.
		FB.API("/me/friends", Facebook.HttpMethod.GET, LJ_Get_FB_Friends_Callback);
	}
	//取得FB的好友回應
	protected void LJ_Get_FB_Friends_Callback(FBResult result)
	{
		if (!string.IsNullOrEmpty(result.Text)) 
		{
			Dictionary<string, object> dict = (Dictionary<string, object>)Json.Deserialize(result.Text);
			Dictionary<string, object> summary = (Dictionary<string, object>)dict["summary"];

			int Friend_Count =Convert.ToInt32( summary["total_count"]);

			LJ_Login_Load=false;
			LJ_Login_Success=true;
		} 
		else 
		{
			lj_Common_UI_CS.LJ_Open_Tip_Page(Tip_Page.Network_Error);
			LJ_Login_Load=false;
			LJ_Login_Success=false;
		}
	}











	#endregion





	#region 取得ＦＢ資料



	//取得FB得分
	void lj_FB_Get_Score_FUN()
	{
		if(FB.IsInitialized==false)
		{
			return;
		}
		
		if(FB.IsLoggedIn==false)
		{
			return;
		}
		
		FB.API("app/scores?fields=score,user", Facebook.HttpMethod.GET, LJ_Get_Score_Callback);
	}



	//取得ＦＢ得分回應
	protected void LJ_Get_Score_Callback(FBResult result)
	{
		if (!string.IsNullOrEmpty(result.Text))
		{
			Dictionary<string, object> dict =(Dictionary<string, object>)Json.Deserialize(result.Text);
			List<object> appScores = (List<object>)dict["data"];
			for (int i = 0; i < appScores.Count; i++) 
			{
				Dictionary<string, object> entry = (Dictionary<string, object>) appScores[i];
				int entryScore=Convert.ToInt32(entry["score"]);
				Dictionary<string, object> user = (Dictionary<string, object>) entry["user"];
				string entryID = (string)user["id"];

				// An entry whose user id differs from element 0 of LJ_All_UserData is added as a
				// new record; the entry that matches element 0 only has its score updated.
				if(entryID!=LJ_SaveData_Player_CS.LJ_All_UserData[0].id)
				{
					Facebook_Data realData=new Facebook_Data();
					realData.id=entryID;
					realData.name=(string)user["name"];
					realData.score=entryScore;
					LJ_SaveData_Player_CS.LJ_All_UserData.Add(realData);
				}
				else
				{
					LJ_SaveData_Player_CS.LJ_Set_FB_Score_UserData(entryID,entryScore);
				}
				

			}
			// Runs once after the loop, so the list is converted to the dictionary with every
			// entry present.
			LJ_SaveData_Player_CS.LJ_Set_FB_Data_List_To_Dictionary_FUN();
		}
		else
		{
			Debug.LogError("ScroeGetError -------- "+result.Error);
		}
	}




	//將資料送到FB
	public void LJ_FB_Post_Score_FUN(int lj_score)
	{
		if(FB.IsInitialized==false)
		{
			return;
		}
		
		if(FB.IsLoggedIn==false)
		{
			return;
		}

		//得分
		WWWForm scoreUpdate = new WWWForm();
		scoreUpdate.AddField("score", lj_score);
		// The score goes as a form field in a POST to me/scores, and the local self record is
		// updated right away without waiting for Callback.
		FB.API("me/scores", Facebook.HttpMethod.POST, Callback, scoreUpdate);
		LJ_SaveData_Player_CS.LJ_Set_Score_To_Self_UserData(lj_score);
	}



	//讀取圖像
	void lj_Load_Photo_FUN(string uid,string photo_url)
	{
		// The texture is stored for this uid only when the download succeeds; on error
		// LoadImgEnumerator logs and never calls back.
		LoadImgFromURL (photo_url, (pictureTexture) => {
			if(pictureTexture != null)
			{
				LJ_SaveData_Player_CS.LJ_Set_Photo_To_UserData(uid,pictureTexture);
			}
		});
	}

	public static  void LoadImgFromURL (string imgURL, System.Action<Texture> callback) {
		// Static, so no LJ_FB instance is needed; the coroutine runs on a new GameObject rather
		// than on this component.
		Coroutiner.StartCoroutine( LoadImgEnumerator(imgURL, callback));
	}
	
	public static IEnumerator LoadImgEnumerator (string imgURL, System.Action<Texture> callback) {
		
		
		WWW www = new WWW (imgURL);
		yield return www;
		if (www.error != null) {
			Debug.LogError (www.error);
			yield break;
		}
		callback.Invoke (www.texture);
	}
	
	
	public class Coroutiner
	{
		public static Coroutine StartCoroutine(IEnumerator iterationResult)
		{
			
			// Each call creates its own "Coroutiner" GameObject, so concurrent downloads never
			// share a host.
			GameObject coroutinerGO = new GameObject("Coroutiner");
			CoroutinerInstance mb = coroutinerGO.AddComponent(typeof(CoroutinerInstance)) as CoroutinerInstance;
			return mb.ProcessWork(iterationResult);
		}
	}
	public class CoroutinerInstance : MonoBehaviour
	{
		
		
		void Awake()
		{
			// Keeps the host alive across scene loads, so a download started before LoadLevel
			// still completes.
			DontDestroyOnLoad(this);
		}
		
		public Coroutine ProcessWork(IEnumerator iterationResult)
		{
			return StartCoroutine(DestroyWhenComplete(iterationResult));  
		}
		
		public IEnumerator DestroyWhenComplete(IEnumerator iterationResult)
		{
			// Waits for the wrapped coroutine to finish, including an early yield break, then
			// destroys the host GameObject.
			yield return StartCoroutine(iterationResult);
			Destroy(this.gameObject);
			
		}
	}
	#endregion
}
