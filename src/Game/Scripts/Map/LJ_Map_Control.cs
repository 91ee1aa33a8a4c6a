/*
 * Scrolls the level map vertically. Each Update eases the map's local position toward
 * lj_End_Marker and keeps y within -5196 to 0. A drag that starts while the UI mask is inactive
 * keeps moving that target by the pointer movement times LJ_Drag_Speed.
 */
using UnityEngine;

public class LJ_Map_Control : MonoBehaviour {
	
	private LJ_SaveData_Game lj_SaveData_Game_CS;
	public  GameObject LJ_Map_All_GO;
	
	public 	GameObject LJ_UI_Mask_GO;
	
	//手指拖移速度
	public  float LJ_Drag_Speed = 10.0f;
	
	//程式使用移動地圖數據
	private Vector3 lj_End_Marker;
	
	//拖移判斷
	private bool lj_Drag_BOO = false;
	
	private float lj_Save_Drag_Y 					= 0.0f;
	
	private float lj_Smooth_Move_Position_Y_Save 	= 0.0f; 
	private Vector3 lj_Start_Marker; 
	
	// Use this for initialization
	void Start () {
		
		Time.timeScale = 1.0f;
		
		if(GameObject.Find("LJ_SaveData") != null){
			
			lj_SaveData_Game_CS = GameObject.Find ("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
			
		}
		
		
		
		lj_End_Marker = LJ_Map_All_GO.transform.localPosition;
		lj_Move_To_Now_High_Level_FUN();
		
	}
	
	//載入移到已完成關卡
	void lj_Move_To_Now_High_Level_FUN(){
		
		// Defaults to the level after the highest one reached, unless the save data holds a level
		// other than -1.
		int lj_now_level = (lj_SaveData_Game_CS.LJ_Check_Now_High_Level_FUN()+1);
		
		//開啓時 移至同關卡位置	
		if(lj_SaveData_Game_CS.LJ_Map_Use_Save_Level != -1){
			lj_now_level = lj_SaveData_Game_CS.LJ_Map_Use_Save_Level;
		}
		
		GameObject this_target_go = GameObject.Find("Level_Select_"+lj_now_level.ToString());
		
		// If no object is named "Level_Select_" plus that number, the target stays at the map's
		// starting position.
		if(this_target_go != null){
			
			// With the map at y 0 and the button at y 1000, this gives (0 - 1000) - 300 = -1300,
			// which the next lines keep within -5196 to 0.
			float this_position = (LJ_Map_All_GO.transform.localPosition.y - this_target_go.transform.localPosition.y) - 300.0f;
			
			if(this_position > 0.0f){
				
				this_position = 0.0f;
				
			}else if(this_position < (-5196f)){
				
				this_position = -5196f;
				
			}
			
			lj_End_Marker = new Vector3(0.0f, this_position, 0.0f);
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		
		//手指按下
		if(Input.GetMouseButtonDown(0)){
			
			if(!LJ_UI_Mask_GO.activeSelf){
				
				lj_Smooth_Move_Position_Y_Save = 0.0f;
				
				//已 目前座標為基準
				lj_Start_Marker = LJ_Map_All_GO.transform.localPosition;
				
				lj_Save_Drag_Y = Input.mousePosition.y;
				
				lj_Drag_BOO = true;
			}
		}
		else if(Input.GetMouseButtonUp(0)){
			
			lj_Drag_BOO = false;
			
		}
		
		//// 地圖移動
		//檢查是否移動位置
		if(LJ_Map_All_GO.transform.localPosition != lj_End_Marker){
			
			if(Vector3.Distance(LJ_Map_All_GO.transform.localPosition, lj_End_Marker) > 0.1f){
				
				// Each frame covers 5 * deltaTime of the remaining gap, so the motion slows near
				// the target. Within 0.1 units it snaps exactly.
				LJ_Map_All_GO.transform.localPosition = Vector3.Lerp(LJ_Map_All_GO.transform.localPosition, lj_End_Marker, 5.0f * Time.deltaTime);
				
				//地圖最底部停置點計算
				if(LJ_Map_All_GO.transform.localPosition.y > 0.0f){
					
					LJ_Map_All_GO.transform.localPosition = new Vector3(LJ_Map_All_GO.transform.localPosition.x, 0.0f, LJ_Map_All_GO.transform.localPosition.z);
					
					// Moving the target to the clamped point stops the easing there.
					lj_End_Marker = LJ_Map_All_GO.transform.localPosition;
					
				}else if(LJ_Map_All_GO.transform.localPosition.y < (-5196.0f)){
					
					LJ_Map_All_GO.transform.localPosition = new Vector3(LJ_Map_All_GO.transform.localPosition.x, -5196.0f, LJ_Map_All_GO.transform.localPosition.z);
					
					lj_End_Marker = LJ_Map_All_GO.transform.localPosition;
					
				}
				
			}else{
				
				LJ_Map_All_GO.transform.localPosition = lj_End_Marker;
				
			}
		}	
		
		
		// 拖移判斷
		if(lj_Drag_BOO){
			
			//每次都會儲存最後的位置
			float this_value = (Input.mousePosition.y - lj_Save_Drag_Y)*LJ_Drag_Speed;
			
			lj_Save_Drag_Y = Input.mousePosition.y;
			
			//用來 計算拖移終點的方法
			lj_Smooth_Move_Position_Y_Save += this_value;
			
			//設定最終要移動的終點座標==>這坐標會交給  地圖移動方法 去計算  並同時搭配 地圖最底部停置點計算 
			lj_End_Marker = new Vector3(LJ_Map_All_GO.transform.localPosition.x, lj_Start_Marker.y + lj_Smooth_Move_Position_Y_Save, LJ_Map_All_GO.transform.localPosition.z);
			
		}
		
	}	
}
