/*
 * Counts hits on a monster from the ball or from the player's big attack-range skill, and drives
 * the paired LJ_AI_2_Move through its flags. A hit it survives stops movement, plays Hurt, lights
 * hurt markers and schedules lj_ReSet_Texture_FUN to resume roaming. A hit that brings the count
 * to zero plays a death sound, drops a skill item and sets LJ_Dead, so the mover plays out the
 * death.
 */
using UnityEngine;

//角色魔物 光球碰撞處理
public class LJ_AI_2_Collision : MonoBehaviour {
	private LJ_Music_All lj_Music_All_CS;
	public LJ_Animation LJ_Animation_CS;
	public LJ_AI_2_Move LJ_AI_2_Move_CS;
	public GameObject LJ_Collision_GOS;
	public GameObject[] LJ_Hurt_GOS;
	private LJ_SaveData_Player lj_SaveData_Player_CS;
	private LJ_Scene_Control_Center lj_Scene_Control_Center_CS;
	private gameManager lj_gameManager_CS;
	/// <summary>
	/// Hits remaining. It must start above zero, because both collision handlers ignore everything
	/// while it is zero or less.
	/// </summary>
	public int hitCount=0;

	void Start () {
		if(GameObject.Find("LJ_SaveData")){
			this.lj_SaveData_Player_CS=GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>();
			}
		if(GameObject.Find("MainScript")){
			
			lj_Scene_Control_Center_CS=GameObject.Find("MainScript").GetComponent<LJ_Scene_Control_Center>();
			this.lj_gameManager_CS=GameObject.Find("MainScript").GetComponent<gameManager>();
			// Keeps x and y but moves the collision object onto the depth gameManager holds in
			// LJ_Born_Z. This runs only when MainScript exists.
			this.LJ_Collision_GOS.transform.position=new Vector3(this.LJ_Collision_GOS.transform.position.x,this.LJ_Collision_GOS.transform.position.y,lj_gameManager_CS.LJ_Born_Z);

			}
		if(GameObject.Find("LJ_Music_All")){
			this.lj_Music_All_CS=GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
			}
		}

	void OnCollisionEnter(Collision target){
		if(hitCount<=0){
			return;
		}
		GameObject t=target.gameObject;
		if(t.transform.tag=="Ball"){
			// The ball's speed change is applied before the hit is counted, so it still happens
			// when the mover is already dead.
			t.GetComponent<ballController>().LJ_Add_Ball_Other_Speed_FUN();
			this.lj_Hit_Event_FUN(t);
			}

		}
	
	void OnTriggerEnter(Collider other){
		if(hitCount<=0){
			return;
		}
		GameObject t=other.transform.gameObject;
		if(t.transform.tag=="PlayerSkill_AttackRangeBig"){
			t.GetComponent<LJ_PlayerSkill_AttackRangeBig>().LJ_ballController_CS.LJ_Add_Ball_Other_Speed_FUN();
			this.lj_Hit_Event_FUN(t);
			}
		}
	void lj_Hit_Event_FUN(GameObject lj_touch_go){

		if(LJ_AI_2_Move_CS.LJ_Dead){
			return;
		}
		// With the AddBallPower skill each hit removes 3, otherwise 1. For example, hitCount 4
		// drops to 1 with the skill and to 3 without it.
		if(this.lj_SaveData_Player_CS!=null){
			if(this.lj_SaveData_Player_CS.LJ_PlayerSkill_AddBallPower){
				hitCount=hitCount-3;
			}else{
				hitCount--;
			}
		}else{
			this.hitCount--;
		}
		if(hitCount>0){
			if(this.lj_Music_All_CS!=null){
				this.lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Boss_2_Collision);
			}
			this.LJ_AI_2_Move_CS.LJ_Stop_Move=true;
			this.LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Hurt);
			// Hurt markers build up by threshold: below 5 lights all five, below 10 lights four,
			// and so on down to one marker below 25. For example, hitCount 12 lights markers 0 to
			// 2. Markers are only ever switched on here.
			if(hitCount<5){
			if(!LJ_Hurt_GOS[0].activeSelf){
			LJ_Hurt_GOS[0].SetActive(true);
			}
			if(!LJ_Hurt_GOS[1].activeSelf){
			LJ_Hurt_GOS[1].SetActive(true);
			}
			if(!LJ_Hurt_GOS[2].activeSelf){
			LJ_Hurt_GOS[2].SetActive(true);
			}
			if(!LJ_Hurt_GOS[3].activeSelf){
			LJ_Hurt_GOS[3].SetActive(true);
			}
			if(!LJ_Hurt_GOS[4].activeSelf){
			LJ_Hurt_GOS[4].SetActive(true);
			}
			}else if(hitCount<10){
			if(!LJ_Hurt_GOS[0].activeSelf){
			LJ_Hurt_GOS[0].SetActive(true);
			}
			if(!LJ_Hurt_GOS[1].activeSelf){
			LJ_Hurt_GOS[1].SetActive(true);
			}
			if(!LJ_Hurt_GOS[2].activeSelf){
			LJ_Hurt_GOS[2].SetActive(true);
			}
			if(!LJ_Hurt_GOS[3].activeSelf){
			LJ_Hurt_GOS[3].SetActive(true);
			}
			}else if(hitCount<15){
			if(!LJ_Hurt_GOS[0].activeSelf){
			LJ_Hurt_GOS[0].SetActive(true);
			}
			if(!LJ_Hurt_GOS[1].activeSelf){
			LJ_Hurt_GOS[1].SetActive(true);
			}
			if(!LJ_Hurt_GOS[2].activeSelf){
			LJ_Hurt_GOS[2].SetActive(true);
			}
			}else if(hitCount<20){
			if(!LJ_Hurt_GOS[0].activeSelf){
			LJ_Hurt_GOS[0].SetActive(true);
			}
			if(!LJ_Hurt_GOS[1].activeSelf){
			LJ_Hurt_GOS[1].SetActive(true);
			}
			}else if(hitCount<25){
			if(!LJ_Hurt_GOS[0].activeSelf){
			LJ_Hurt_GOS[0].SetActive(true);
			}
			}
			// Cancelling first means each new hit restarts the one-second wait instead of stacking
			// resets. If the animation reports Attack, the reset runs at once.
			this.CancelInvoke("lj_ReSet_Texture_FUN");
			if(LJ_Animation_CS.LJ_Animation_Type_Now==Animation_Type.Attack){
				lj_ReSet_Texture_FUN();
				}else{
			Invoke("lj_ReSet_Texture_FUN",1.0f);
			}

		}else if(hitCount<=0){
			if(this.lj_Music_All_CS!=null){
				this.lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Boss_1_Dead);
			}
			this.lj_Scene_Control_Center_CS.LJ_Create_Skill_Item_FUN(this.gameObject.transform.position);
			this.LJ_AI_2_Move_CS.LJ_Dead=true;
			this.LJ_Animation_CS.LJ_Change_Time=-1;
			this.LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Dead);
			}
		}
	void lj_ReSet_Texture_FUN(){
		if(LJ_AI_2_Move_CS.LJ_Dead){
			return;
			}
			this.LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Walk);
			LJ_AI_2_Move_CS.LJ_Setting_Action_FUN();
			this.LJ_AI_2_Move_CS.LJ_Stop_Move=false;

		}
}
