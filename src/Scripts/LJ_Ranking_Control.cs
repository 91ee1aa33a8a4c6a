/*
 * Shows a friend ranking of five rows per page plus the player's own row. LJ_Show_Self_Data_FUN
 * computes the page count, resets to page 1, fills the own row and invite display, then draws the
 * page. LJ_Change_Page_FUN steps within 1 to that count and redraws. Both filling methods return
 * early when FB.IsLoggedIn is false.
 */
using UnityEngine;

public class LJ_Ranking_Control : MonoBehaviour {

	private LJ_SaveData_Player lj_SaveData_Player_CS;
	private LJ_SaveData_Game lj_SaveData_Game_CS;
	
	
	public GameObject 	LJ_FB_Frame_Self_GO;
	public TextMesh 	LJ_FB_Frame_Self_Rank_TM;
	public TextMesh 	LJ_FB_Frame_Self_Name_TM;
	public MeshRenderer LJ_FB_Frame_Self_Photo_MR;
	public TextMesh		LJ_FB_Frame_Self_Score_TM;
	
	
	public GameObject[] 	LJ_FB_Frame_No_GO;
	public TextMesh[] 		LJ_FB_Frame_No_Rank_TM;
	public TextMesh[]		LJ_FB_Frame_No_Name_TM;
	public MeshRenderer[] 	LJ_FB_Frame_No_Photo_MR;
	public TextMesh[]		LJ_FB_Frame_No_Score_TM;

	
	public GameObject		LJ_Image_Frame_No_1_GO;
	public GameObject[]		LJ_FB_Frame_GOS;				//0.必須登入 1.首頁
	
	public  TextMesh		LJ_FB_Total_Friend_Count_TM;
	public  GameObject		LJ_FB_Total_Friend_Item_Mask_GO;

	public	int				LJ_Now_Page = 1;

	/// <summary>
	/// Set by LJ_Show_Self_Data_FUN; it caps how far LJ_Change_Page_FUN can go forward.
	/// </summary>
	private int 			lj_Total_Page_Save		= 1;
	
	// Use this for initialization
	void Start () {
		
		if(GameObject.Find("LJ_SaveData")){
			
			lj_SaveData_Player_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>();
			lj_SaveData_Game_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
		}

		lj_Show_Player_Picture_FUN();
	}

	//若無登入  禁用本人資訊
	private void lj_Show_Player_Picture_FUN(){
		
		if(!FB.IsLoggedIn){
			
			LJ_FB_Frame_GOS[0].SetActive(false);			
		}else{
			
			LJ_FB_Frame_GOS[0].SetActive(true);
		}

	}	
 
	//顯示自己名次
	public void LJ_Show_Self_Data_FUN(){

		if(!FB.IsLoggedIn){
	
			return;
	
		}

		//計算總頁數
		int lj_rank_count = (lj_SaveData_Player_CS.LJ_All_UserData.Count-1);
		
		int lj_total_page_use = lj_rank_count/5;
		
		if((lj_rank_count%5) != 0){
			
			lj_total_page_use += 1;
		}
		
		lj_Total_Page_Save = lj_total_page_use;
		LJ_Now_Page = 1;

		//取得我的Fb資料
		Facebook_Data lj_get_self_all_data = lj_SaveData_Player_CS.LJ_Get_Self_UserData();
		
		//顯示名次
		LJ_FB_Frame_Self_Rank_TM.text		= string.Empty;
			
		//顯示名稱
		LJ_FB_Frame_Self_Name_TM.text		= lj_get_self_all_data.name;
		
		//顯示圖片
		LJ_FB_Frame_Self_Photo_MR.material.mainTexture	= lj_get_self_all_data.picture;
		
		//顯示分數
		LJ_FB_Frame_Self_Score_TM.text		= lj_SaveData_Game_CS.LJ_Get_Total_Star_Count_FUN().ToString();
		
		// The count text shows only 1 or 0, however many items are held.
		if(lj_SaveData_Player_CS.LJ_Friend_Invite_Item_Count > 0){
			LJ_FB_Total_Friend_Count_TM.text = "1";
		}
		else{
			LJ_FB_Total_Friend_Count_TM.text = "0";
		}

		//mask set
		if(lj_SaveData_Player_CS.LJ_Friend_Invite_Item_Count <= 1){
			LJ_FB_Total_Friend_Item_Mask_GO.SetActive(false);
		}else{
			LJ_FB_Total_Friend_Item_Mask_GO.SetActive(true);
		}
		
		
		LJ_FB_Frame_Self_GO.SetActive(true);
		LJ_Show_Page_Data_FUN();
	}
	
	//實際顯示資料  
	private void LJ_Show_Page_Data_FUN(){
		
		if(!FB.IsLoggedIn){
			
			return;
			
		}

		if(LJ_Now_Page == 1){
			LJ_Image_Frame_No_1_GO.SetActive(true);
		}else{
			LJ_Image_Frame_No_1_GO.SetActive(false);
		}

		// Clearing first hides rows from a fuller page, so a last page with two entries shows only
		// two rows.
		LJ_Clear_All_Rank_UI_FUN();
		
		int this_i = 0;
		
		// Page p starts at index 1 + (p - 1) * 5, so page 2 shows entries 6 to 10, and each row's
		// rank text is its index.
		for(int i = (1+((LJ_Now_Page-1)*5)); i < lj_SaveData_Player_CS.LJ_All_UserData.Count; i++){

			if(this_i >= 5){
				break;
			}
			
			LJ_FB_Frame_No_Rank_TM[this_i].text 	= i.ToString();
			
			LJ_FB_Frame_No_Name_TM[this_i].text 	= lj_SaveData_Player_CS.LJ_All_UserData[i].name;

			LJ_FB_Frame_No_Photo_MR[this_i].material.mainTexture 	= lj_SaveData_Player_CS.LJ_All_UserData[i].picture;
			
			LJ_FB_Frame_No_Score_TM[this_i].text 	= lj_SaveData_Player_CS.LJ_All_UserData[i].score.ToString();
			
			LJ_FB_Frame_No_GO[this_i].SetActive(true);
			
			this_i += 1;
			
		}
		
	}
	
	//淨空資料
	public void LJ_Clear_All_Rank_UI_FUN(){
		
		// Each frame array must hold at least five entries.
		for(int i = 0; i < 5; i++){
			
			LJ_FB_Frame_No_GO[i].SetActive(false);
			
			LJ_FB_Frame_No_Rank_TM[i].text 	= string.Empty;
			
			LJ_FB_Frame_No_Name_TM[i].text 	= string.Empty;

			LJ_FB_Frame_No_Photo_MR[i].material.mainTexture 	= null;
			
			LJ_FB_Frame_No_Score_TM[i].text	= string.Empty;

		}

	}

	//換頁
	public void LJ_Change_Page_FUN(bool lj_is_next){
		// A request past either end leaves the page unchanged but still redraws it.
		if(lj_is_next && LJ_Now_Page < lj_Total_Page_Save){
			LJ_Now_Page += 1;
		}else if(!lj_is_next && LJ_Now_Page > 1){
			LJ_Now_Page -= 1;
		}
		LJ_Show_Page_Data_FUN();
	}
}
