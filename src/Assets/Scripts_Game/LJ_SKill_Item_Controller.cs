/*
 * Drives one falling power-up pickup. Awake takes the texture store from LJ_SaveData, and Start
 * caches the music, player and MainScript components, clamps the local x position and sets the
 * fall speed. LJ_Setting_SKill_Item_FUN picks the textures for a powerType using the Awake
 * reference. Update moves the item down every frame. OnTriggerEnter removes it when it reaches a
 * BallLost trigger; when it touches the Player, it applies its effect once, counts the pickup,
 * removes itself from gameManager's list and is destroyed.
 */
using UnityEngine;

public class LJ_SKill_Item_Controller : MonoBehaviour {
	
	private LJ_Music_All lj_Music_All_CS;

	private gameManager lj_gameManager_CS;
	private LJ_Scene_Control_Center LJ_Scene_Control_Center_CS;
	private LJ_Ball_Control_Center LJ_Ball_Control_Center_CS;
	private LJ_Texture_Center LJ_Texture_Center_CS;
	private playerController lj_playerController_CS;

	public GameObject LJ_SKill_Item_Image_GO;
	public GameObject LJ_SKill_Item_Effect_Image_GO;

	public PowerType powerType;
	
	/// <summary>
	/// Set on the first Player contact so a second trigger, arriving before the deferred Destroy
	/// runs, cannot apply the effect twice.
	/// </summary>
	private bool lj_Already_Eat;

	/// <summary>
	/// Start overwrites this with -6, so the item falls 6 world units per second.
	/// </summary>
	private float fallSpeed = -3.0f;
	void Awake(){
		
		if (GameObject.Find("LJ_SaveData")) {
			
			LJ_Texture_Center_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_Texture_Center>();
			
		}
	}
	void Start () {
		
		if (GameObject.Find("LJ_Music_All")) {
			
			lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
			
		}
		
		lj_Already_Eat = false;
		//player게임 오브젝트를 찾음.
		GameObject lj_player_GO = GameObject.Find("Player");   
		
		//player게임 오브젝트가 있다면 playerController를 가져옴.
		if (lj_player_GO != null) lj_playerController_CS = lj_player_GO.GetComponent<playerController>();


		if (GameObject.Find("MainScript")) {
			lj_gameManager_CS = GameObject.Find("MainScript").GetComponent<gameManager>();
			
			LJ_Ball_Control_Center_CS = GameObject.Find("MainScript").GetComponent<LJ_Ball_Control_Center>();

			LJ_Scene_Control_Center_CS = GameObject.Find("MainScript").GetComponent<LJ_Scene_Control_Center>();


		}


		// 아래로 떨어지는 속도
		fallSpeed = -6.0f;

		
		//빗나간 상황에서 벽뒤로 빠져나가서 locatl로 뒤엎히는 현상 처리!
		float lj_local_x = gameObject.transform.localPosition.x;
		
		// Keeps the item inside ±6.6 on local x while y and z are unchanged: local x 7.2 becomes
		// 6.6, -8 becomes -6.6, and 3 is left as it is.
		if(lj_local_x > 0.0f && lj_local_x > 6.6f){
			gameObject.transform.localPosition = new Vector3(6.6f,
			                                                 gameObject.transform.localPosition.y,
			                                                 gameObject.transform.localPosition.z);
			
		}
		
		else if(lj_local_x < 0.0f && lj_local_x < -6.6f){
			gameObject.transform.localPosition = new Vector3(-6.6f,
			                                                 gameObject.transform.localPosition.y,
			                                                 gameObject.transform.localPosition.z);
		}
		
		
		
	}

	/// <summary>
	/// Stores the type and sets the textures by index: 0 to 6 for laser through protection, and 9
	/// for ReShoot. ball_fast and shorter also put index 8 on the effect image, while other types
	/// leave the effect texture as it was. An unknown type changes no texture. LJ_Texture_Center_CS
	/// must have been found in Awake.
	/// </summary>
	public void LJ_Setting_SKill_Item_FUN(PowerType lj_skill_item_type) {

		powerType = lj_skill_item_type;
		switch (powerType) {
			
		case PowerType.laser:
			
			LJ_SKill_Item_Image_GO.renderer.material.mainTexture = LJ_Texture_Center_CS.LJ_Skill_Item_Textures[0];
			break;
			
		case PowerType.ball_fast:
			LJ_SKill_Item_Image_GO.renderer.material.mainTexture = LJ_Texture_Center_CS.LJ_Skill_Item_Textures[1];
			LJ_SKill_Item_Effect_Image_GO.renderer.material.mainTexture = LJ_Texture_Center_CS.LJ_Skill_Item_Textures[8];
			break;
			
		case PowerType.lengthen:
			LJ_SKill_Item_Image_GO.renderer.material.mainTexture = LJ_Texture_Center_CS.LJ_Skill_Item_Textures[2];
			break;
			
		case PowerType.shorter:
			LJ_SKill_Item_Image_GO.renderer.material.mainTexture = LJ_Texture_Center_CS.LJ_Skill_Item_Textures[3];
			LJ_SKill_Item_Effect_Image_GO.renderer.material.mainTexture = LJ_Texture_Center_CS.LJ_Skill_Item_Textures[8];
			break;
			
		case PowerType.copy_ball:
			LJ_SKill_Item_Image_GO.renderer.material.mainTexture = LJ_Texture_Center_CS.LJ_Skill_Item_Textures[4];
			break;
			
		case PowerType.through:
			LJ_SKill_Item_Image_GO.renderer.material.mainTexture = LJ_Texture_Center_CS.LJ_Skill_Item_Textures[5];
			break;
			
			
		case PowerType.protection:
			LJ_SKill_Item_Image_GO.renderer.material.mainTexture = LJ_Texture_Center_CS.LJ_Skill_Item_Textures[6];
			
			break;
			
		case PowerType.ReShoot:
			LJ_SKill_Item_Image_GO.renderer.material.mainTexture = LJ_Texture_Center_CS.LJ_Skill_Item_Textures[9];
			
			break;
			
			
		default:
			
			break;
			
			
		}
		

	}
	
	void Update () {
		
		
		// Falls in world space by fallSpeed times the frame time: at 60 fps, -6 × 0.0167 ≈ -0.1
		// units per frame.
		Vector3 lj_ball_position_v3 = transform.position;
		
		lj_ball_position_v3.y = lj_ball_position_v3.y + (fallSpeed * Time.deltaTime);
		
		transform.position = lj_ball_position_v3;
		
		
		
	}
	
	
	private void OnTriggerEnter(Collider other) {
		
		// BallLost marks an item the player missed. It leaves gameManager's list before it is
		// destroyed, and no effect is applied.
		if (other.transform.tag == "BallLost"){
			
			lj_gameManager_CS.LJ_Delete_Skill_Item_To_List_FUN(this.gameObject);
			
			Destroy (this.gameObject);
			
			
			
		}
		
		
		if (other.transform.tag == "Player"){
			
			// Any later Player contact on this item does nothing.
			if(lj_Already_Eat)
				return;
			
			lj_Already_Eat = true;
			
			// Sound is optional, because LJ_Music_All may not exist in the scene.
			if(lj_Music_All_CS!=null){
				
				
				lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Player_InGame_Eat);
				
				
				
			}
			
			
			switch (powerType) {
				
			case PowerType.laser:
				
				lj_playerController_CS.LJ_CanShoot_FUN();
				break;
				
				
			case PowerType.ball_fast:
				
				LJ_Ball_Control_Center_CS.LJ_All_Skill_Item_Ball_Fast_FUN();
				
				break;
				
			case PowerType.lengthen:
				
				lj_playerController_CS.LJ_Skill_Lengthen_FUN();
				break;
				
			case PowerType.shorter:
				
				lj_playerController_CS.LJ_Skill_Shorter_FUN();
				break;
				
				
			case PowerType.copy_ball:
				
				// Adds a ball. If through is already active, the balls are recoloured so the new
				// ball matches the others.
				LJ_Ball_Control_Center_CS.LJ_Add_Ball_Count_FUN();
				
				
				//through 적용된 상황에서 먹으면
				if(lj_playerController_CS.LJ_Skill_Through_BOO)
				{
					LJ_Ball_Control_Center_CS.LJ_Ball_Change_Color_FUN();	
				}
				
				break;
				
			case PowerType.through:
				
				// Sets through on the player first, then recolours every ball to show it.
				lj_playerController_CS.LJ_Skill_Through_FUN();
				LJ_Ball_Control_Center_CS.LJ_Ball_Change_Color_FUN();	

				break;
				
			case PowerType.protection:
				
				// Protection only turns on gameManager's protection line object.
				lj_gameManager_CS.LJ_Protection_Line_GO.SetActive(true);
				
				break;
				
			case PowerType.ReShoot:
				
				lj_gameManager_CS.LJ_Ball_ReShoot_FUN();
				
				break;
				
			}
			
			// Every Player pickup, of any type, is counted and then removed from the list before
			// Destroy.
			LJ_Scene_Control_Center_CS.LJ_Eat_Skill_Item_Count_FUN();
			
			
			lj_gameManager_CS.LJ_Delete_Skill_Item_To_List_FUN(this.gameObject);
			
			Destroy (this.gameObject);
			
			
			
		}
		

		
		
	}
	
	
	
}
