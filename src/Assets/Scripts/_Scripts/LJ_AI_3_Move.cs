/*
 * Drives an enemy that wanders inside a rectangle, from time to time either defends or attacks,
 * and floats upward and destroys itself once dead. Update adds time to an action timer only while
 * the game manager's state is game and the enemy is free. When the timer reaches
 * LJ_Action_Attack_Max, it chooses defense or attack. Defense is ended by lj_Defense_Time_FUN via
 * Invoke, and an attack ends when LJ_Animation reaches its last attack frame. Wandering uses short
 * random steps from LJ_Setting_Action_FUN. Other scripts stop or kill the enemy through the public
 * flags LJ_Stop_Move and LJ_Dead, and Update uses the game manager found in Start.
 */
using UnityEngine;

public class LJ_AI_3_Move : MonoBehaviour
{
	private LJ_Music_All lj_Music_All_CS;
	public LJ_Animation LJ_Animation_CS;
	public bool LJ_Dead = false;
    //是否暫停移動
	public bool LJ_Stop_Move = false;
    //發動攻擊
    public bool LJ_Action_Attack = false;
    /// <summary>
    /// Seconds gathered toward the next attack-or-defend choice.
    /// </summary>
    private float lj_Action_Attack_Now = 0;
    /// <summary>
    /// With the default 10, a choice comes after about 9 to 10 seconds of free, in-game time,
    /// because the timer restarts between 0 and 1 rather than at 0.
    /// </summary>
    public float LJ_Action_Attack_Max = 10;
    /// <summary>
    /// Makes sure LJ_Attack_Effect_FUN runs only once per attack, on frame 1.
    /// </summary>
    private bool lj_Action_Attacked = false;
    //是否防禦
    public bool LJ_Action_Defense = false;
    public GameObject LJ_Body_GO;
	/// <summary>
	/// LJ_Max_Up, LJ_Max_Down, LJ_Max_Left and LJ_Max_Right bound LJ_Body_GO's local position;
	/// reaching one clamps the body there and ends the current step.
	/// </summary>
	public float LJ_Max_Up ;
	public float LJ_Max_Down ;
	public float LJ_Max_Left;
	public float LJ_Max_Right ;
    //是否開始移動
	public bool LJ_Start_Move = false;
	/// <summary>
	/// Seconds left in the current wander step, set between 1 and 3.
	/// </summary>
	public float LJ_Time;
	/// <summary>
	/// Value from 0 to 100 that picks the step: below 20 up, 20 to 40 down, 40 to 60 left, 60 to 80
	/// right, 80 and above stand idle.
	/// </summary>
	public float LJ_Random_Way;
	private gameManager lj_gameManager_CS;
	private LJ_SaveData_Game lj_SaveData_Game_CS;
    //是否生成第二隻Boss
	private bool lj_Action_Born_Boss_1 = false;
    //攻擊特效
    public GameObject LJ_Attack_Effect_GO;
    private LJ_Game_MainCamera lj_Game_MainCamera_CS;
    //所有動作的速度
    public float LJ_All_Action_Speed = 1;

	/// <summary>
	/// Each helper is looked up by object name and stays null if that object is absent; the first
	/// wander step is then chosen.
	/// </summary>
	void Start()
	{
        if (GameObject.Find("LJ_SaveData"))
		{
			lj_SaveData_Game_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
		}
        if (GameObject.Find("MainScript"))
		{
			lj_gameManager_CS = GameObject.Find("MainScript").GetComponent<gameManager>();
		}
        if (GameObject.Find("Main Camera"))
        {
            lj_Game_MainCamera_CS = GameObject.Find("Main Camera").GetComponent<LJ_Game_MainCamera>();
        }
		if(GameObject.Find("LJ_Music_All"))
		{
			lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
		}
		LJ_Setting_Action_FUN();
	}

	/// <summary>
	/// Starts a new wander step. For example, Random.value 0.85 gives 85, so the Idle animation
	/// plays and the body stands still for 1 to 3 seconds; 0.3 gives 30, so it walks down.
	/// </summary>
	public void LJ_Setting_Action_FUN()
	{
		LJ_Random_Way = Random.value * 100;
		LJ_Time = Random.Range (1f, 3f);
		LJ_Start_Move = true;
        if (LJ_Random_Way >= 80)
        {
            LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Idle);
        }
        else
        {
            LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Walk);
        }
	}

    /// <summary>
    /// Runs 3 to 5 seconds after defense starts; LJ_Start_Move is untouched, so the interrupted
    /// wander step carries on.
    /// </summary>
    private void lj_Defense_Time_FUN()
    {
        LJ_Action_Defense = false;
        LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Walk);
    }

	void Update() 
	{
        // The timer grows only in the game state and only while not dead, stopped, attacking or
        // defending.
        if (lj_gameManager_CS.gameState == GameStates.game)
        {
            if (!LJ_Dead)
            {
                if (!LJ_Stop_Move)
                {
                    if (!LJ_Action_Attack)
                    {
                        if (!LJ_Action_Defense)
                        {
                            lj_Action_Attack_Now += Time.deltaTime;
                        }
                    }
                }
            }
        }
        // The choice is checked in every state, but the timer can only reach the threshold during
        // play.
        if (!LJ_Dead)
        {
            if (lj_Action_Attack_Now >= LJ_Action_Attack_Max)
            {
                // For example, the timer hits 10.02, restarts at a value such as 0.4, and then
                // each of defense and attack has half the chance.
                lj_Action_Attack_Now = Random.Range(0, 1f);
                if (Random.value > 0.5f)
                {
                    LJ_Action_Defense = true;
                    LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Defense);
                    // While defending, the main branch below does nothing, so the body stays put
                    // until this call ends defense.
                    Invoke("lj_Defense_Time_FUN", Random.Range(3f, 5f));
                }
                else
                {
                    // Clearing the guard lets the new attack fire its effect again.
                    lj_Action_Attacked = false;
                    LJ_Action_Attack = true;
                    LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Attack);
                }
            }
        }

        // Distance per frame in local units; LJ_All_Action_Speed scales movement but not the step
        // countdown.
        float lj_now_speed = Time.deltaTime * LJ_All_Action_Speed;
        if (LJ_Dead)
        {
            // After death, the body rises until its local y reaches 16 and then the whole object
            // is destroyed.
            LJ_Body_GO.transform.localPosition = new Vector3(LJ_Body_GO.transform.localPosition.x, LJ_Body_GO.transform.localPosition.y + lj_now_speed, LJ_Body_GO.transform.localPosition.z);
			if(LJ_Body_GO.transform.localPosition.y >= 16)
			{
				Destroy(this.gameObject);
			}
		}
		else
		{
			// LJ_Stop_Move is set from outside, and it cancels any attack in progress so the
			// attack does not go on after the pause.
			if(LJ_Stop_Move)
			{
                lj_Action_Attacked = false;
                LJ_Action_Attack = false;
			}
            else if(LJ_Action_Attack)
            {
                // The attack ends on the last index of LJ_Texture_Attack; Idle is shown, but
                // LJ_Start_Move is unchanged, so the old wander step resumes with idle textures
                // until it ends.
                if (LJ_Animation_CS.LJ_Now_Number >= LJ_Animation_CS.LJ_Texture_Attack.Length - 1)
                {
                    lj_Action_Attacked = false;
                    LJ_Action_Attack = false;
                    LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Idle);
                }
                else if (LJ_Animation_CS.LJ_Now_Number == 1 && lj_Action_Attacked == false)
                {
                    lj_Action_Attacked = true;
                    LJ_Attack_Effect_FUN();
                }
            }
            else if(LJ_Action_Defense)
            {
                //防禦時什麼都不做
            }
            else
            {
                if (!LJ_Start_Move)
                {
                    LJ_Setting_Action_FUN();
                }
                else
                {
                    // Moves toward one bound at lj_now_speed per frame and clamps on arrival so
                    // the body never passes it.
                    if (LJ_Random_Way < 20)
                    {
                        LJ_Body_GO.transform.localPosition = new Vector3(LJ_Body_GO.transform.localPosition.x, LJ_Body_GO.transform.localPosition.y + lj_now_speed, LJ_Body_GO.transform.localPosition.z);
                        if (LJ_Body_GO.transform.localPosition.y >= LJ_Max_Up)
                        {
                            LJ_Body_GO.transform.localPosition = new Vector3(LJ_Body_GO.transform.localPosition.x, LJ_Max_Up, LJ_Body_GO.transform.localPosition.z);
                            LJ_Start_Move = false;
                        }
                    }
                    else if (LJ_Random_Way >= 20 && LJ_Random_Way < 40)
                    {
                        LJ_Body_GO.transform.localPosition = new Vector3(LJ_Body_GO.transform.localPosition.x, LJ_Body_GO.transform.localPosition.y - lj_now_speed, LJ_Body_GO.transform.localPosition.z);
                        if (LJ_Body_GO.transform.localPosition.y <= LJ_Max_Down)
                        {
                            LJ_Body_GO.transform.localPosition = new Vector3(LJ_Body_GO.transform.localPosition.x, LJ_Max_Down, LJ_Body_GO.transform.localPosition.z);
                            LJ_Start_Move = false;
                        }
                    }
                    else if (LJ_Random_Way >= 40 && LJ_Random_Way < 60)
                    {
                        LJ_Body_GO.transform.localPosition = new Vector3(LJ_Body_GO.transform.localPosition.x - lj_now_speed, LJ_Body_GO.transform.localPosition.y, LJ_Body_GO.transform.localPosition.z);
                        if (LJ_Body_GO.transform.localPosition.x <= LJ_Max_Left)
                        {
                            LJ_Body_GO.transform.localPosition = new Vector3(LJ_Max_Left, LJ_Body_GO.transform.localPosition.y, LJ_Body_GO.transform.localPosition.z);
                            LJ_Start_Move = false;
                        }
                    }
                    else if (LJ_Random_Way >= 60 && LJ_Random_Way < 80)
                    {
                        LJ_Body_GO.transform.localPosition = new Vector3(LJ_Body_GO.transform.localPosition.x + lj_now_speed, LJ_Body_GO.transform.localPosition.y, LJ_Body_GO.transform.localPosition.z);
                        if (LJ_Body_GO.transform.localPosition.x >= LJ_Max_Right)
                        {
                            LJ_Body_GO.transform.localPosition = new Vector3(LJ_Max_Right, LJ_Body_GO.transform.localPosition.y, LJ_Body_GO.transform.localPosition.z);
                            LJ_Start_Move = false;
                        }
                    }
                    else
                    {

                    }
                    // Plain deltaTime is used here, so a step lasts its 1 to 3 seconds at any
                    // speed; for idle steps this countdown is the only way the step ends.
                    LJ_Time -= Time.deltaTime;
                    if (LJ_Time <= 0)
                    {
                        LJ_Start_Move = false;
                    }
                }
            }
		}
	}

    /// <summary>
    /// Plays the attack sound if a music object was found. It then spawns LJ_Attack_Effect_GO at a
    /// random world spot (x from -5.5 to 5.5, y from -5.5 to -1, z 200) with a random z rotation
    /// and a random flip, and shakes the camera.
    /// </summary>
    public void LJ_Attack_Effect_FUN()
    {
        if (lj_Music_All_CS != null)
        {
            lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Boss_3_Attack);
        }
        GameObject create_go = (GameObject)Instantiate(LJ_Attack_Effect_GO);
        Vector3 create_position = new Vector3(Random.Range(-5.5f, 5.5f), Random.Range(-5.5f, -1f), 200);
        Vector3 create_angle = new Vector3(0, 0, Random.Range(0f, 360f));
        int lj_x = 1;
        int lj_y = 1;
        if (Random.value > 0.5f)
        {
            lj_x = 1;
        }
        else
        {
            lj_x = -1;
        }
        if (Random.value > 0.5f)
        {
            lj_y = 1;
        }
        else
        {
            lj_y = -1;
        }
        // Each axis is flipped with even odds; for example, a prefab scale of (2,2,1) may become
        // (-2,2,1), (2,-2,1), (-2,-2,1) or stay the same.
        Vector3 create_scale = new Vector3(create_go.transform.localScale.x * lj_x, create_go.transform.localScale.y * lj_y, create_go.transform.localScale.z);
        create_go.transform.position = create_position;
        create_go.transform.eulerAngles = create_angle;
        create_go.transform.localScale = create_scale;
        //震動螢幕
        lj_Game_MainCamera_CS.LJ_Shock_Camera_Setting_FUN();
    }
}
