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
public float aaa;
public bool aaa_add_sub;
public float bbb;
public bool bbb_add_sub;
public float ccc;
public float ccc_init_left_position_x;
public float ccc_init_right_position_x;
public bool ccc_add_sub;
public Texture[] LJ_Animation_Texture;
public float ddd_max_up;
public float ddd_max_down;
public float ddd_max_left;
public float ddd_max_right;
public bool ddd_start_move;
public float ddd_time;
public float ddd_save;
public bool lj_stop_animation;

	void Start () {
	aaa_add_sub=true;
	bbb_add_sub=true;
	if(LJ_Eye_Left_GO!=null){
	ccc_init_left_position_x=LJ_Eye_Left_GO.transform.localPosition.x;
	}
	if(LJ_Eye_Right_GO!=null){
	ccc_init_right_position_x=LJ_Eye_Right_GO.transform.localPosition.x;
	}
	ddd_start_move=true;
	ddd_max_up=LJ_Body_GO.transform.localPosition.y+2;
	ddd_max_down=LJ_Body_GO.transform.localPosition.y-2;
	ddd_max_left=LJ_Body_GO.transform.localPosition.x-2;
	ddd_max_right=LJ_Body_GO.transform.localPosition.x+2;
	if(LJ_TouchRange_GO!=null){
		this.LJ_TouchRange_GO.transform.position=new Vector3(this.LJ_TouchRange_GO.transform.position.x,this.LJ_TouchRange_GO.transform.position.y,0);
		}
		LJ_Dead=false;
	}

	void Update () {
	if(LJ_Animation_Texture.Length>0){
	this.LJ_Body_GO.renderer.material.mainTexture=LJ_Animation_Texture[Random.Range(0,LJ_Animation_Texture.Length)];
	}
	float lj_Move_Float=Time.deltaTime*LJ_All_Action_Speed;
	if(LJ_Dead){
	this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x,this.LJ_Body_GO.transform.localPosition.y+lj_Move_Float,this.LJ_Body_GO.transform.localPosition.z);
lj_Angle_FUN();

	if(this.LJ_Body_GO.transform.localPosition.y>=16){
		Destroy(this.gameObject);
		}
	return;
	}

	if(!ddd_start_move){

		ddd_save=Random.value*100;
		ddd_time=Random.Range(1f,3f);
		ddd_start_move=true;

		}else{

		if(ddd_save>=0&ddd_save<20){
		
		this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x,this.LJ_Body_GO.transform.localPosition.y+lj_Move_Float,this.LJ_Body_GO.transform.localPosition.z);
		lj_Angle_FUN();
		
		if(ddd_max_up<=this.LJ_Body_GO.transform.localPosition.y){
		this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x,ddd_max_up,this.LJ_Body_GO.transform.localPosition.z);
		ddd_start_move=false;
		}
		
		}else if(ddd_save>=20&ddd_save<40){
		
		this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x,this.LJ_Body_GO.transform.localPosition.y-lj_Move_Float,this.LJ_Body_GO.transform.localPosition.z);
		lj_Angle_FUN();
		
		if(ddd_max_down>=this.LJ_Body_GO.transform.localPosition.y){
		this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x,ddd_max_down,this.LJ_Body_GO.transform.localPosition.z);
		ddd_start_move=false;
		}
		
		}else if(ddd_save>=40&ddd_save<60){
		
		this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x-lj_Move_Float,this.LJ_Body_GO.transform.localPosition.y,this.LJ_Body_GO.transform.localPosition.z);
		lj_Angle_FUN();
		
		if(ddd_max_left>=this.LJ_Body_GO.transform.localPosition.x){
		this.LJ_Body_GO.transform.localPosition=new Vector3(ddd_max_left,this.LJ_Body_GO.transform.localPosition.y,this.LJ_Body_GO.transform.localPosition.z);
		ddd_start_move=false;
		}
		
		}else if(ddd_save>=60&ddd_save<80){
		
		this.LJ_Body_GO.transform.localPosition=new Vector3(this.LJ_Body_GO.transform.localPosition.x+lj_Move_Float,this.LJ_Body_GO.transform.localPosition.y,this.LJ_Body_GO.transform.localPosition.z);
		lj_Angle_FUN();
		
		if(ddd_max_right<=this.LJ_Body_GO.transform.localPosition.x){
		this.LJ_Body_GO.transform.localPosition=new Vector3(ddd_max_right,this.LJ_Body_GO.transform.localPosition.y,this.LJ_Body_GO.transform.localPosition.z);
		ddd_start_move=false;
		}
		
		}else{
		
		}
		ddd_time-=Time.deltaTime*LJ_All_Action_Speed;
		if(ddd_time<=0){
		ddd_start_move=false;
		}
		}

	this.lj_Move_FUN(lj_Move_Float);

	}

	void lj_Move_FUN(float move_speed){
	if(lj_stop_animation){
	return;
	}
	if(ccc_add_sub){
			ccc+=Time.deltaTime*LJ_All_Action_Speed*0.5f;
			if(ccc>=0){
				ccc_add_sub=false;
				ccc=0;
				}
			}else if(!ccc_add_sub){
			ccc-=Time.deltaTime*LJ_All_Action_Speed*0.5f;;
			if(ccc<=-0.4f){
				ccc_add_sub=true;
				ccc=-0.4f;
				}
			}
	if(LJ_Eye_Left_GO!=null){
	LJ_Eye_Left_GO.transform.localPosition=new Vector3(ccc_init_left_position_x+ccc,this.LJ_Eye_Left_GO.transform.localPosition.y,this.LJ_Eye_Left_GO.transform.localPosition.z);
	}
	if(LJ_Eye_Right_GO!=null){
	LJ_Eye_Right_GO.transform.localPosition=new Vector3(ccc_init_right_position_x+ccc,this.LJ_Eye_Right_GO.transform.localPosition.y,this.LJ_Eye_Right_GO.transform.localPosition.z);
	}

	}
	
	void lj_Angle_FUN(){
	if(lj_stop_animation){
	return;
	}
	if(aaa_add_sub){
			aaa+=Time.deltaTime*LJ_All_Action_Speed*50f;
			if(aaa>=15f){
				aaa_add_sub=false;
				aaa=15f;
				}
			}else if(!aaa_add_sub){
			aaa-=Time.deltaTime*LJ_All_Action_Speed*50f;;
			if(aaa<=0){
				aaa_add_sub=true;
				aaa=0;
				}
			}
	this.LJ_Hand_Left_GO.transform.eulerAngles=new Vector3(0,0,aaa);
	this.LJ_Hand_Right_GO.transform.eulerAngles=new Vector3(0,0,-aaa);

	
	if(bbb_add_sub){
			bbb+=Time.deltaTime*LJ_All_Action_Speed*40;
			if(bbb>=8){
				bbb_add_sub=false;
					bbb=8;
				}
			}else if(!bbb_add_sub){
			bbb-=Time.deltaTime*LJ_All_Action_Speed*40;
			if(bbb<=-5){
				bbb_add_sub=true;
					bbb=-5;
				}
			}

	this.LJ_Foot_Left_GO.transform.eulerAngles=new Vector3(0,0,bbb);
	this.LJ_Foot_Right_GO.transform.eulerAngles=new Vector3(0,0,bbb);

	}
}
