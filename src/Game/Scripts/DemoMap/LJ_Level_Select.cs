/*
 * Drives one level button on the map. Start places the button, then sets its closed, new or star
 * images from a PlayerPrefs star count, draws the level number with digit textures and swaps in
 * the current character's images. A tap that is not blocked passes the level to the common UI and
 * save data and opens the level-confirm page.
 */
using UnityEngine;

public class LJ_Level_Select : MonoBehaviour {

	public	int 					LJ_This_Level_Number;						//關卡編號
	private LJ_Common_UI 			lj_Common_UI_CS;
	
	/// <summary>
	/// Index 0 holds the ones digit, 1 the tens and 2 the hundreds, so there must be one entry per
	/// digit the level number has.
	/// </summary>
	public 	MeshRenderer[] 			LJ_Level_Number_MR;							//數字圖片	

	private LJ_Texture_Center		LJ_Texture_Center_CS;

	private LJ_SaveData_Game 		lj_SaveData_Game_CS;
	private LJ_SaveData_Player		lj_SaveData_Player_CS;
	private LJ_SaveData_Store		lj_SaveData_Store_CS;
	
	public 	GameObject 				LJ_Image_Normal_GO;							//一般圖示
	public 	GameObject 				LJ_Image_Close_GO;							//禁用圖示
	public 	GameObject 				LJ_Image_New_GO;							//剛解鎖圖示
	public 	GameObject[] 			LJ_Image_Star_GO;							//星星

	public 	GameObject				LJ_Image_Normal_Blue_GO;	
	public 	GameObject				LJ_Image_Normal_Pink_GO;
	public 	GameObject				LJ_Image_Normal_Black_GO;

	public 	GameObject 				LJ_Image_Close_Blue_GO;
	public 	GameObject				LJ_Image_Close_Pink_GO;
	public 	GameObject				LJ_Image_Close_Black_GO;

	public 	GameObject				LJ_Image_New_Blue_GO;
	public 	GameObject				LJ_Image_New_Pink_GO;
	public 	GameObject				LJ_Image_New_Black_GO;
	
	public 	GameObject 				LJ_Condition_NoActive_GO;					//禁用該按鈕
	public 	GameObject 	LJ_Target_UI_Mask_GO;
	
	/// <summary>
	/// Prefix of the PlayerPrefs star keys. Start replaces it with the player's id or a fixed guest
	/// string.
	/// </summary>
	public string 					LJ_FB_UID = string.Empty;
	
	void Awake(){
		
		if(GameObject.Find("LJ_SaveData")){
			LJ_Texture_Center_CS = GameObject.Find ("LJ_SaveData").GetComponent<LJ_Texture_Center>();
		}
		
		if(GameObject.Find("Common_UI")){
			lj_Common_UI_CS = GameObject.Find ("Common_UI").GetComponent<LJ_Common_UI>();
		}
		
	}
	
	// Use this for initialization
	void Start () {
		
		if(GameObject.Find("LJ_SaveData") != null){
			lj_SaveData_Game_CS = GameObject.Find ("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
			lj_SaveData_Player_CS = GameObject.Find ("LJ_SaveData").GetComponent<LJ_SaveData_Player>();
			lj_SaveData_Store_CS = GameObject.Find ("LJ_SaveData").GetComponent<LJ_SaveData_Store>();
			LJ_FB_UID = lj_SaveData_Player_CS.LJ_FB_UID;

			// Uses index LJ_This_Level_Number - 1, so level 1 reads entry 0.
			this.transform.localPosition = lj_SaveData_Game_CS.LJ_Get_Level_Position_FUN((LJ_This_Level_Number-1));

		}else{

			LJ_FB_UID = "Guest123456789123456789123456789123456789";
		}

		// Must run before lj_Set_Number_Image_FUN, which checks whether this step activated the
		// closed image.
		lj_Set_Level_Status_FUN();	//refresh star and lock status

		lj_Set_Number_Image_FUN();

		lj_Change_Role_Road_FUN();
		
	}

	//Change Role and Change Road
	private void lj_Change_Role_Road_FUN(){

		// Only Pink and Black change images. Any other value leaves the active images as they are.
		switch(lj_SaveData_Store_CS.LJ_Now_Use_Character){

			case BuyCharacter_Type.Pink :
				LJ_Image_Normal_Blue_GO.SetActive(false);
				LJ_Image_Normal_Pink_GO.SetActive(true);
				
				LJ_Image_Close_Blue_GO.SetActive(false);
				LJ_Image_Close_Pink_GO.SetActive(true);
				
				LJ_Image_New_Blue_GO.SetActive(false);
				LJ_Image_New_Pink_GO.SetActive(true);
				break;
			
			case BuyCharacter_Type.Black :
				LJ_Image_Normal_Blue_GO.SetActive(false);
				LJ_Image_Normal_Black_GO.SetActive(true);
				
				LJ_Image_Close_Blue_GO.SetActive(false);
				LJ_Image_Close_Black_GO.SetActive(true);
				
				LJ_Image_New_Blue_GO.SetActive(false);
				LJ_Image_New_Black_GO.SetActive(true);
				break;

		}
	}

	//refresh star and lock status
	private void lj_Set_Level_Status_FUN(){
	
		string get_now_use_Name = lj_SaveData_Store_CS.LJ_Check_Now_Use_Role_Name_FUN();
		
		// The key is the prefix + "Level_" + (level - 1) + "Star" + the current character's name,
		// so each character keeps its own stars; level 5 reads "...Level_4Star...". A missing key
		// gives 0 from GetInt, which shows the new image.
		int this_level_star_count = PlayerPrefs.GetInt(LJ_FB_UID+"Level_"+(LJ_This_Level_Number-1).ToString()+"Star"+get_now_use_Name);

		// -1 shows the closed image, which later blocks taps and the number. 0 shows the new
		// image, and 1 to 3 light that many stars. Other values change nothing.
		if(this_level_star_count == -1){
			
			LJ_Image_Normal_GO.SetActive(false);
			
			LJ_Image_Close_GO.SetActive(true);
			
		}
		else if(this_level_star_count == 0){
			
			LJ_Image_Normal_GO.SetActive(false);
			
			LJ_Image_New_GO.SetActive(true);
			
			
		}else if(this_level_star_count == 1){
			
			LJ_Image_Star_GO[0].SetActive(true);
			
		}else if(this_level_star_count == 2){

			LJ_Image_Star_GO[0].SetActive(true);
			
			LJ_Image_Star_GO[1].SetActive(true);
			
		}else if(this_level_star_count == 3){

			LJ_Image_Star_GO[0].SetActive(true);
			
			LJ_Image_Star_GO[1].SetActive(true);
			
			LJ_Image_Star_GO[2].SetActive(true);
		}
	}

	//設定數字圖片of數字
	void 	lj_Set_Number_Image_FUN(){

		if(LJ_Image_Close_GO.activeSelf)	return;
	
		// Level 7 shows texture 7 on renderer 0 alone.
		if(LJ_This_Level_Number <= 9){
			
			LJ_Level_Number_MR[0].transform.localPosition = new Vector3(-11.0f, -37.3f, -1.0f);
			
			LJ_Level_Number_MR[0].material.mainTexture = LJ_Texture_Center_CS.LJ_Level_Number_Textures[LJ_This_Level_Number];
			
			LJ_Level_Number_MR[0].gameObject.SetActive(true);
			
		}
		else if(LJ_This_Level_Number <= 99){
			
			// For 47, rel_tens = 4 and rel_ones = 47 - 40 = 7. Renderer 1 takes the tens at the
			// smaller x offset, and renderer 0 takes the ones.
			int rel_tens = LJ_This_Level_Number/10;
			
			int rel_ones = LJ_This_Level_Number - (rel_tens * 10);
			
			LJ_Level_Number_MR[1].transform.localPosition = new Vector3(-25.8f, -37.3f, -1.0f);
			
			LJ_Level_Number_MR[0].transform.localPosition = new Vector3(2.2f, -37.3f, -1.0f);
			
			LJ_Level_Number_MR[1].material.mainTexture = LJ_Texture_Center_CS.LJ_Level_Number_Textures[rel_tens];
			
			LJ_Level_Number_MR[1].gameObject.SetActive(true);
			
			LJ_Level_Number_MR[0].material.mainTexture = LJ_Texture_Center_CS.LJ_Level_Number_Textures[rel_ones];
			
			LJ_Level_Number_MR[0].gameObject.SetActive(true);
			
		}
		else if(LJ_This_Level_Number <= 999){
			
			// For 305, rel_hundreds = 3, rel_tens = 5/10 = 0 and rel_ones = 5. Levels of 1000 or
			// more draw no digits.
			int rel_hundreds = LJ_This_Level_Number/100;
			
			int rel_tens = (LJ_This_Level_Number - (rel_hundreds*100))/10;
			
			int rel_ones = LJ_This_Level_Number - (rel_hundreds*100) - (rel_tens*10);
			
			LJ_Level_Number_MR[2].transform.localPosition = new Vector3(-39.0f, -37.3f, -1.0f);
			
			LJ_Level_Number_MR[1].transform.localPosition = new Vector3(-11.0f, -37.3f, -1.0f);
			
			LJ_Level_Number_MR[0].transform.localPosition = new Vector3(17.0f, -37.3f, -1.0f);
			
			LJ_Level_Number_MR[2].material.mainTexture = LJ_Texture_Center_CS.LJ_Level_Number_Textures[rel_hundreds];
			
			LJ_Level_Number_MR[2].gameObject.SetActive(true);
			
			LJ_Level_Number_MR[1].material.mainTexture = LJ_Texture_Center_CS.LJ_Level_Number_Textures[rel_tens];
			
			LJ_Level_Number_MR[1].gameObject.SetActive(true);
			
			LJ_Level_Number_MR[0].material.mainTexture = LJ_Texture_Center_CS.LJ_Level_Number_Textures[rel_ones];
			
			LJ_Level_Number_MR[0].gameObject.SetActive(true);
			
		}
		
	}
	
	//關卡按鈕事件
	void OnMouseUpAsButton(){

		// If either the blocking object or the closed image is active, the tap does nothing.
		if(LJ_Condition_NoActive_GO.activeSelf){
			
			return;
		}
		
		if(LJ_Image_Close_GO.activeSelf){
			
			return;
		}

		//設定UI顯示按鈕
		lj_Common_UI_CS.LJ_Setting_UI_Level_FUN(LJ_This_Level_Number);

		//設定實際關卡場景
		lj_Common_UI_CS.LJ_Setting_Level_DemoMap_FUN(LJ_This_Level_Number);

		// Stored one-based here, while the position lookup and star keys use LJ_This_Level_Number
		// - 1.
		lj_SaveData_Game_CS.LJ_Now_Level = LJ_This_Level_Number;
		
		lj_Common_UI_CS.LJ_Show_Common_Page_FUN(Common_Page.Level_Sure);


	}
	
}
