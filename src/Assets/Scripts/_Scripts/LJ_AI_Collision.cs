/*
 * Counts hits on an LJ_AI_Move enemy and runs its hurt and death reactions. Ball collisions and
 * big attack-range skill triggers share the same logic. The hit count drops by 1, or by 3 with the
 * ball-power skill, and the ball is sped up. After that the enemy either takes a two-second hurt
 * pause or dies. During the pause the collider is off, movement is stopped and
 * lj_ReSet_Texture_FUN is scheduled. Death spawns a skill item, plays Dead and makes the body
 * float away faster. lj_ReSet_Texture_FUN brings movement back and shows damage markers according
 * to the remaining hits.
 */
using UnityEngine;

public class LJ_AI_Collision : MonoBehaviour
{
	private LJ_Music_All lj_Music_All_CS;
	public LJ_Animation LJ_Animation_CS;
	public LJ_AI_Move LJ_AI_Move_CS;
	//偵測球碰撞的物件
	public GameObject LJ_Collision_GOS;
	//受傷狀態
	public GameObject[] LJ_Hurt_GOS;
	private LJ_SaveData_Player lj_SaveData_Player_CS;
	private LJ_Scene_Control_Center lj_Scene_Control_Center_CS;
	private gameManager lj_gameManager_CS;

    /// <summary>
    /// Remaining hits, refilled from LJ_Max_Hit_Count in Start; it can go below zero when a powered
    /// hit removes 3.
    /// </summary>
    public int hitCount;
    public int LJ_Max_Hit_Count = 3;

	void Start()
	{
        hitCount = LJ_Max_Hit_Count;
		if(GameObject.Find("LJ_SaveData"))
		{
			lj_SaveData_Player_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>();
		}
		if(GameObject.Find("MainScript"))
		{
			lj_Scene_Control_Center_CS = GameObject.Find("MainScript").GetComponent<LJ_Scene_Control_Center>();
			lj_gameManager_CS = GameObject.Find("MainScript").GetComponent<gameManager>();
			// Keeps x and y and moves the collision object to the game manager's LJ_Born_Z depth.
			LJ_Collision_GOS.transform.position = new Vector3(LJ_Collision_GOS.transform.position.x,LJ_Collision_GOS.transform.position.y,lj_gameManager_CS.LJ_Born_Z);
		}
		if(GameObject.Find("LJ_Music_All"))
		{
			lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
		}
	}

	void Update() 
	{

	}

	void OnCollisionEnter(Collision target)
	{
		// Once the count is zero or less, every later hit is ignored.
		if(hitCount <= 0)
		{
			return;
		}
		if(target.transform.tag == "Ball")
		{
            if (lj_SaveData_Player_CS != null)
            {
                if (lj_SaveData_Player_CS.LJ_PlayerSkill_AddBallPower)
                {
                    // With the default of 3, one powered hit takes the count straight to 0 or
                    // below and kills.
                    hitCount -= 3;
                }
                else
                {
                    hitCount--;
                }
            }
            else
            {
                hitCount--;
            }
			if(hitCount > 0)
			{
                if (lj_Music_All_CS != null)
                {
                    lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Boss_2_Collision);
                }
                // The colliding Ball object is expected to carry a ballController.
                target.gameObject.GetComponent<ballController>().LJ_Add_Ball_Other_Speed_FUN();
				LJ_Hurt_GOS[2].SetActive(false);
				this.collider.enabled = false;
				LJ_AI_Move_CS.LJ_Stop_Move = true;
				LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Hurt);
				// Cancelling first means a new hit restarts the two-second timer instead of
				// queuing a second reset.
				CancelInvoke("lj_ReSet_Texture_FUN");
				Invoke("lj_ReSet_Texture_FUN",2f);
			}
			else if(hitCount <= 0)
			{
                if (lj_Music_All_CS != null)
                {
                    lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Boss_1_Dead);
                }
				// The skill item appears where the enemy was when it died.
				lj_Scene_Control_Center_CS.LJ_Create_Skill_Item_FUN(this.gameObject.transform.position);
                    target.gameObject.GetComponent<ballController>().LJ_Add_Ball_Other_Speed_FUN();
				LJ_Hurt_GOS[0].SetActive(false);
				LJ_Hurt_GOS[1].SetActive(false);
				LJ_Hurt_GOS[2].SetActive(false);
				LJ_AI_Move_CS.LJ_Dead = true;
				this.collider.enabled = false;
				LJ_Animation_CS.LJ_Change_Time = -1;
				LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Dead);
				// Speeds up the post-death rise; at the default 1 this becomes 5 units per second
				// in LJ_AI_Move.
				LJ_AI_Move_CS.LJ_All_Action_Speed *= 5;
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
        if (hitCount <= 0)
        {
            return;
        }
        // Same handling as a ball collision, but the ball is reached through the skill object's
        // LJ_ballController_CS.
        if (other.transform.tag == "PlayerSkill_AttackRangeBig")
        {
            if (lj_SaveData_Player_CS != null)
            {
                if (lj_SaveData_Player_CS.LJ_PlayerSkill_AddBallPower)
                {
                    hitCount -= 3;
                }
                else
                {
                    hitCount--;
                }
            }
            else
            {
                hitCount--;
            }
            if (hitCount > 0)
            {
                if (lj_Music_All_CS != null)
                {
                    lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Boss_2_Collision);
                }
                other.gameObject.GetComponent<LJ_PlayerSkill_AttackRangeBig>().LJ_ballController_CS.LJ_Add_Ball_Other_Speed_FUN();
                LJ_Hurt_GOS[2].SetActive(false);
                this.collider.enabled = false;
                LJ_AI_Move_CS.LJ_Stop_Move = true;
                LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Hurt);
                CancelInvoke("lj_ReSet_Texture_FUN");
                Invoke("lj_ReSet_Texture_FUN", 2f);
            }
            else if (hitCount <= 0)
            {
                if (lj_Music_All_CS != null)
                {
                    lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Boss_1_Dead);
                }
                lj_Scene_Control_Center_CS.LJ_Create_Skill_Item_FUN(this.gameObject.transform.position);
                other.gameObject.GetComponent<LJ_PlayerSkill_AttackRangeBig>().LJ_ballController_CS.LJ_Add_Ball_Other_Speed_FUN();
                LJ_Hurt_GOS[0].SetActive(false);
                LJ_Hurt_GOS[1].SetActive(false);
                LJ_Hurt_GOS[2].SetActive(false);
                LJ_AI_Move_CS.LJ_Dead = true;
                this.collider.enabled = false;
                LJ_Animation_CS.LJ_Change_Time = -1;
                LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Dead);
                LJ_AI_Move_CS.LJ_All_Action_Speed *= 5;
            }
        }
	}

    /// <summary>
    /// Ends a hurt pause. For example, with hitCount 1 both markers 0 and 1 are shown; with 3
    /// neither is.
    /// </summary>
    private void lj_ReSet_Texture_FUN()
    {
		LJ_Hurt_GOS[2].SetActive(true);
        LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Walk);
        this.collider.enabled = true;
        LJ_AI_Move_CS.LJ_Stop_Move = false;
        if(hitCount == 2)
		{
			LJ_Hurt_GOS[0].SetActive(true);
		}
		else if(hitCount == 1)
		{
			LJ_Hurt_GOS[0].SetActive(true);
			LJ_Hurt_GOS[1].SetActive(true);
		}
    }
}
