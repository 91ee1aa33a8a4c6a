/*
 * Roams a monster left and right between LJ_Max_Left and LJ_Max_Right and periodically plays an
 * attack that spawns three bricks. After death it turns into three Boss_1 monsters.
 * LJ_AI_2_Collision steers it through LJ_Stop_Move, LJ_Dead and LJ_Setting_Action_FUN. Each Update
 * checks death, then the stop flag, then the attack, then plain movement, and returns at the first
 * case that applies.
 */
using UnityEngine;

public class LJ_AI_2_Move : MonoBehaviour {
public LJ_Animation LJ_Animation_CS;
public bool LJ_Dead;
public bool LJ_Stop_Move;
public bool LJ_Action_Attack;
private float lj_Action_Attack_Now;
private bool lj_Action_Attacked;
public float LJ_Action_Attack_Max=10;
public float LJ_All_Action_Speed =1;
public GameObject LJ_Body_GO;
public float LJ_Max_Left;
public float LJ_Max_Right;
public bool LJ_Start_Move;
public float LJ_Time;
public float LJ_Random_Way;
public GameObject[] LJ_Hide_GOS;
private gameManager lj_gameManager_CS;
private LJ_SaveData_Game lj_SaveData_Game_CS;
private bool lj_Action_Born_Boss_1;

	void Start () {
		if(GameObject.Find("LJ_SaveData")){
			this.lj_SaveData_Game_CS=GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
			}
		if(GameObject.Find("MainScript")){
			this.lj_gameManager_CS=GameObject.Find("MainScript").GetComponent<gameManager>();
			}


	this.LJ_Setting_Action_FUN();
	}
/// <summary>
/// Picks the next leg from a roll of 0 to 100: below 30 walks left, 30 to 60 walks right, and 60 or
/// more idles. Each leg lasts 1 to 3 seconds; for example, a roll of 45 walks right.
/// </summary>
public void LJ_Setting_Action_FUN(){

	LJ_Random_Way=Random.value*100;
	LJ_Time=Random.Range(1f,3f);
	LJ_Start_Move=true;

		if(LJ_Random_Way>=60){
			LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Idle);
			}else{
			LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Walk);
			}
	}
	void Update () {
	// The attack timer only runs during play on level 40 or later or on a puzzle level, and it
	// pauses while movement is stopped.
	if(lj_gameManager_CS.gameState==GameStates.game){
		if(!LJ_Dead){
			if(lj_SaveData_Game_CS.LJ_Now_Level>=40||lj_SaveData_Game_CS.LJ_Is_Puzzle_Level){
				if(!LJ_Stop_Move){
					this.lj_Action_Attack_Now+=Time.deltaTime;
					}
				}
			}
		}
	if(!LJ_Dead){
			// Starting an attack resets the timer and re-arms the one-time brick spawn.
			if(lj_Action_Attack_Now>=LJ_Action_Attack_Max){
				lj_Action_Attack_Now=0;
				LJ_Action_Attack=true;
				LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Attack);
				
				lj_Action_Attacked=false;
				
				}
		}
		float t=Time.deltaTime*LJ_All_Action_Speed;
		if(LJ_Dead){
		if(!lj_Action_Born_Boss_1){
			// Waits for the last Dead frame. The flag makes the three Boss_1 spawns happen once
			// before the object is destroyed.
			if(LJ_Animation_CS.LJ_Now_Number==LJ_Animation_CS.LJ_Texture_Dead.Length-1){
			lj_Action_Born_Boss_1=true;
			lj_gameManager_CS.LJ_InGame_Create_Boss_1_FUN(this.transform.position+new Vector3(0,1,0));
			lj_gameManager_CS.LJ_InGame_Create_Boss_1_FUN(this.transform.position+new Vector3(-2,0,0));
			lj_gameManager_CS.LJ_InGame_Create_Boss_1_FUN(this.transform.position+new Vector3(2,0,0));
			
			Destroy(this.gameObject);
			}
		}
	return;
	}
	// While stunned, any attack in progress is dropped.
	if(LJ_Stop_Move){
			lj_Action_Attacked=false;
			LJ_Action_Attack=false;
			return;
			}
			if(LJ_Action_Attack){
			if(LJ_Animation_CS.LJ_Now_Number>=LJ_Animation_CS.LJ_Texture_Attack.Length-1){
			lj_Action_Attacked=false;
			
			LJ_Action_Attack =false;
			LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Idle);
			}else if(LJ_Animation_CS.LJ_Now_Number==3){
				if(!lj_Action_Attacked){
				lj_Action_Attacked=true;
				
				LJ_Born_Three_Brick_FUN();
				}
				}
			return;
			}
			if(!LJ_Start_Move){
			LJ_Setting_Action_FUN();
			return;
		}

	// Moves LJ_Body_GO at LJ_All_Action_Speed units per second. When it reaches the bound it is
	// clamped there and the leg ends early.
	if(LJ_Random_Way>=0&LJ_Random_Way<30){

			
			this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x-t,this.LJ_Body_GO.transform.localPosition.y,this.LJ_Body_GO.transform.localPosition.z);
			
			if(LJ_Max_Left>=this.LJ_Body_GO.transform.localPosition.x){
			this.LJ_Body_GO.transform.localPosition=new Vector3(LJ_Max_Left,this.LJ_Body_GO.transform.localPosition.y,this.LJ_Body_GO.transform.localPosition.z);
			LJ_Start_Move=false;
			}

			}else if(LJ_Random_Way>=30&LJ_Random_Way<60){

			this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x+t,this.LJ_Body_GO.transform.localPosition.y,this.LJ_Body_GO.transform.localPosition.z);
			
			if(LJ_Max_Right<=this.LJ_Body_GO.transform.localPosition.x){
			this.LJ_Body_GO.transform.localPosition=new Vector3(LJ_Max_Right,this.LJ_Body_GO.transform.localPosition.y,this.LJ_Body_GO.transform.localPosition.z);
			LJ_Start_Move=false;
			}

			}else{

			}
			// A leg also ends when its 1 to 3 seconds run out, idle legs included.
			LJ_Time-=Time.deltaTime;
			if(LJ_Time<=0){
			LJ_Start_Move=false;
			}
	}
/// <summary>
/// Requests three bricks with the fixed first arguments 24, 26 and 28, each with its own number
/// from Floor(Random.value*21). For example, a roll of 0.5 gives 10.
/// </summary>
public void LJ_Born_Three_Brick_FUN(){
		int lj_Brick_Number=System.Convert.ToInt32(Mathf.Floor(Random.value*21));
		lj_gameManager_CS.LJ_InGame_Create_Brick_FUN(24,lj_Brick_Number);

lj_Brick_Number=System.Convert.ToInt32(Mathf.Floor(Random.value*21));
		lj_gameManager_CS.LJ_InGame_Create_Brick_FUN(26,lj_Brick_Number);

lj_Brick_Number=System.Convert.ToInt32(Mathf.Floor(Random.value*21));
		lj_gameManager_CS.LJ_InGame_Create_Brick_FUN(28,lj_Brick_Number);
	}

}
