/*
 * Animates a floating Boss_1. Each frame it shows a random body texture, drifts LJ_Body_GO in
 * short random legs inside a box 2 units around its starting local position, swings hands and feet
 * while moving, and sweeps both eyes sideways. LJ_Dead is set from outside, by
 * LJ_Boss_1_Collision; after that the body rises until local y 16 and the object is destroyed. All
 * motion scales with LJ_All_Action_Speed. lj_stop_animation freezes the limbs and eyes but not the
 * body.
 */
using UnityEngine;

public class LJ_Boss_1_Action : MonoBehaviour {

public float LJ_All_Action_Speed =1;
public GameObject LJ_Body_GO;
public GameObject LJ_Hand_Right_GO;
public GameObject LJ_Hand_Left_GO;
public GameObject LJ_Foot_Right_GO;
public GameObject LJ_Foot_Left_GO;
public GameObject LJ_Eye_Right_GO;
public GameObject LJ_Eye_Left_GO;
public GameObject LJ_TouchRange_GO;
public bool LJ_Dead;
public float LJ_Hand_Angle;
public bool LJ_Hand_Angle_Add_Sub;
public float LJ_Foot_Angle;
public bool LJ_Foot_Angle_Add_Sub;
public float LJ_Eye_Offset_X;
public float LJ_Eye_Left_Init_X;
public float LJ_Eye_Right_Init_X;
public bool LJ_Eye_Offset_Add_Sub;
public Texture[] LJ_Animation_Texture;
public float LJ_Max_Up;
public float LJ_Max_Down;
public float LJ_Max_Left;
public float LJ_Max_Right;
public bool LJ_Start_Move;
public float LJ_Time;
public float LJ_Random_Way;
public bool lj_stop_animation;

	void Start () {
	LJ_Hand_Angle_Add_Sub=true;
	LJ_Foot_Angle_Add_Sub=true;
	if(LJ_Eye_Left_GO!=null){
	LJ_Eye_Left_Init_X=LJ_Eye_Left_GO.transform.localPosition.x;
	}
	if(LJ_Eye_Right_GO!=null){
	LJ_Eye_Right_Init_X=LJ_Eye_Right_GO.transform.localPosition.x;
	}
	LJ_Start_Move=true;
	// The roaming box is fixed from the start position. For example, a start at (1, 3) allows x
	// from -1 to 3 and y from 1 to 5.
	LJ_Max_Up=LJ_Body_GO.transform.localPosition.y+2;
	LJ_Max_Down=LJ_Body_GO.transform.localPosition.y-2;
	LJ_Max_Left=LJ_Body_GO.transform.localPosition.x-2;
	LJ_Max_Right=LJ_Body_GO.transform.localPosition.x+2;
	if(LJ_TouchRange_GO!=null){
		// Only z changes: the touch range is placed at depth 0.
		this.LJ_TouchRange_GO.transform.position=new Vector3(this.LJ_TouchRange_GO.transform.position.x,this.LJ_TouchRange_GO.transform.position.y,0);
		}
		LJ_Dead=false;
	}

	void Update () {
	if(LJ_Animation_Texture.Length>0){
	// A new random frame is picked every Update, so the texture changes at frame rate rather than
	// following a sequence.
	this.LJ_Body_GO.renderer.material.mainTexture=LJ_Animation_Texture[Random.Range(0,LJ_Animation_Texture.Length)];
	}
	float lj_Move_Float=Time.deltaTime*LJ_All_Action_Speed;
	if(LJ_Dead){
	this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x,this.LJ_Body_GO.transform.localPosition.y+lj_Move_Float,this.LJ_Body_GO.transform.localPosition.z);
lj_Angle_FUN();

	// The boss is removed once it reaches local y 16. The limbs keep swinging on the way up.
	if(this.LJ_Body_GO.transform.localPosition.y>=16){
		Destroy(this.gameObject);
		}
	return;
	}

	// A new leg is chosen on a frame of its own, so the body stands still for that one Update.
	if(!LJ_Start_Move){

		LJ_Random_Way=Random.value*100;
		LJ_Time=Random.Range(1f,3f);
		LJ_Start_Move=true;

		}else{

		// Roll ranges: below 20 moves up, 20 to 40 down, 40 to 60 left, and 60 to 80 right. A roll
		// of 80 or more holds still without swinging the limbs. For example, a roll of 65 moves
		// right.
		if(LJ_Random_Way>=0&LJ_Random_Way<20){
		
		this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x,this.LJ_Body_GO.transform.localPosition.y+lj_Move_Float,this.LJ_Body_GO.transform.localPosition.z);
		lj_Angle_FUN();
		
		if(LJ_Max_Up<=this.LJ_Body_GO.transform.localPosition.y){
		this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x,LJ_Max_Up,this.LJ_Body_GO.transform.localPosition.z);
		LJ_Start_Move=false;
		}
		
		}else if(LJ_Random_Way>=20&LJ_Random_Way<40){
		
		this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x,this.LJ_Body_GO.transform.localPosition.y-lj_Move_Float,this.LJ_Body_GO.transform.localPosition.z);
		lj_Angle_FUN();
		
		if(LJ_Max_Down>=this.LJ_Body_GO.transform.localPosition.y){
		this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x,LJ_Max_Down,this.LJ_Body_GO.transform.localPosition.z);
		LJ_Start_Move=false;
		}
		
		}else if(LJ_Random_Way>=40&LJ_Random_Way<60){
		
		this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x-lj_Move_Float,this.LJ_Body_GO.transform.localPosition.y,this.LJ_Body_GO.transform.localPosition.z);
		lj_Angle_FUN();
		
		if(LJ_Max_Left>=this.LJ_Body_GO.transform.localPosition.x){
		this.LJ_Body_GO.transform.localPosition=new Vector3(LJ_Max_Left,this.LJ_Body_GO.transform.localPosition.y,this.LJ_Body_GO.transform.localPosition.z);
		LJ_Start_Move=false;
		}
		
		}else if(LJ_Random_Way>=60&LJ_Random_Way<80){
		
		this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x+lj_Move_Float,this.LJ_Body_GO.transform.localPosition.y,this.LJ_Body_GO.transform.localPosition.z);
		lj_Angle_FUN();
		
		if(LJ_Max_Right<=this.LJ_Body_GO.transform.localPosition.x){
		this.LJ_Body_GO.transform.localPosition=new Vector3(LJ_Max_Right,this.LJ_Body_GO.transform.localPosition.y,this.LJ_Body_GO.transform.localPosition.z);
		LJ_Start_Move=false;
		}
		
		}else{
		
		}
		// The leg timer is scaled by LJ_All_Action_Speed, so a faster boss also changes direction
		// sooner.
		LJ_Time-=Time.deltaTime*LJ_All_Action_Speed;
		if(LJ_Time<=0){
		LJ_Start_Move=false;
		}
		}

	// The eye sweep runs on every living frame, including the frame that picks a new leg.
	this.lj_Move_FUN(lj_Move_Float);

	}

	/// <summary>
	/// The eye offset ping-pongs between -0.4 and 0 at 0.5 units per second times
	/// LJ_All_Action_Speed. It is added to each eye's starting x, so both eyes shift together. At
	/// speed 1, a full sweep one way takes 0.8 seconds.
	/// </summary>
	void lj_Move_FUN(float move_speed){
	if(lj_stop_animation){
	return;
	}
	if(LJ_Eye_Offset_Add_Sub){
			LJ_Eye_Offset_X+=Time.deltaTime*LJ_All_Action_Speed*0.5f;
			if(LJ_Eye_Offset_X>=0){
				LJ_Eye_Offset_Add_Sub=false;
				LJ_Eye_Offset_X=0;
				}
			}else if(!LJ_Eye_Offset_Add_Sub){
			LJ_Eye_Offset_X-=Time.deltaTime*LJ_All_Action_Speed*0.5f;;
			if(LJ_Eye_Offset_X<=-0.4f){
				LJ_Eye_Offset_Add_Sub=true;
				LJ_Eye_Offset_X=-0.4f;
				}
			}
	if(LJ_Eye_Left_GO!=null){
	LJ_Eye_Left_GO.transform.localPosition=new Vector3(LJ_Eye_Left_Init_X+LJ_Eye_Offset_X,this.LJ_Eye_Left_GO.transform.localPosition.y,this.LJ_Eye_Left_GO.transform.localPosition.z);
	}
	if(LJ_Eye_Right_GO!=null){
	LJ_Eye_Right_GO.transform.localPosition=new Vector3(LJ_Eye_Right_Init_X+LJ_Eye_Offset_X,this.LJ_Eye_Right_GO.transform.localPosition.y,this.LJ_Eye_Right_GO.transform.localPosition.z);
	}

	}
	
	/// <summary>
	/// Hands swing from 0 to 15 degrees at 50 degrees per second, mirrored left and right. Feet
	/// swing from -5 to 8 degrees at 40 degrees per second, both the same way. The angles are set
	/// as world euler angles and only advance on frames where the body moves.
	/// </summary>
	void lj_Angle_FUN(){
	if(lj_stop_animation){
	return;
	}
	if(LJ_Hand_Angle_Add_Sub){
			LJ_Hand_Angle+=Time.deltaTime*LJ_All_Action_Speed*50f;
			if(LJ_Hand_Angle>=15f){
				LJ_Hand_Angle_Add_Sub=false;
				LJ_Hand_Angle=15f;
				}
			}else if(!LJ_Hand_Angle_Add_Sub){
			LJ_Hand_Angle-=Time.deltaTime*LJ_All_Action_Speed*50f;;
			if(LJ_Hand_Angle<=0){
				LJ_Hand_Angle_Add_Sub=true;
				LJ_Hand_Angle=0;
				}
			}
	this.LJ_Hand_Left_GO.transform.eulerAngles=new Vector3(0,0,LJ_Hand_Angle);
	this.LJ_Hand_Right_GO.transform.eulerAngles=new Vector3(0,0,-LJ_Hand_Angle);

	
	if(LJ_Foot_Angle_Add_Sub){
			LJ_Foot_Angle+=Time.deltaTime*LJ_All_Action_Speed*40;
			if(LJ_Foot_Angle>=8){
				LJ_Foot_Angle_Add_Sub=false;
					LJ_Foot_Angle=8;
				}
			}else if(!LJ_Foot_Angle_Add_Sub){
			LJ_Foot_Angle-=Time.deltaTime*LJ_All_Action_Speed*40;
			if(LJ_Foot_Angle<=-5){
				LJ_Foot_Angle_Add_Sub=true;
					LJ_Foot_Angle=-5;
				}
			}

	this.LJ_Foot_Left_GO.transform.eulerAngles=new Vector3(0,0,LJ_Foot_Angle);
	this.LJ_Foot_Right_GO.transform.eulerAngles=new Vector3(0,0,LJ_Foot_Angle);

	}
}
