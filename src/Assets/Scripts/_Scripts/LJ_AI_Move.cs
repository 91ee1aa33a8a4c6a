/*
 * Wanders an enemy body inside a rectangle in random steps, and after death floats it up until the
 * object is destroyed. LJ_AI_Collision sets LJ_Stop_Move and LJ_Dead, and LJ_Animation_CheckWay
 * reads LJ_Random_Way to turn the sprite. Each step lasts 1 to 3 seconds or until a bound is
 * reached, and then LJ_Setting_Action_FUN picks the next one.
 */
using UnityEngine;

public class LJ_AI_Move : MonoBehaviour
{
	public LJ_Animation LJ_Animation_CS;
	public bool LJ_Dead = false;
	//是否暫停移動
	public bool LJ_Stop_Move = false;
	public GameObject LJ_Body_GO;
	public float LJ_Max_Up ;
	public float LJ_Max_Down ;
	public float LJ_Max_Left;
	public float LJ_Max_Right ;
	//是否開始移動
	public bool LJ_Start_Move = false;
	public float LJ_Time;
	/// <summary>
	/// Value from 0 to 100: below 20 up, 20 to 40 down, 40 to 60 left, 60 to 80 right, 80 and above
	/// idle.
	/// </summary>
	public float LJ_Random_Way;
	//隱藏著gameObject的角色
	public GameObject[] LJ_Hide_GOS;
    //所有動作的速度
    public float LJ_All_Action_Speed = 1;

	void Start () 
	{
		LJ_Setting_Action_FUN();
	}

	/// <summary>
	/// For example, Random.value 0.5 gives 50, so the Walk animation plays, LJ_Hide_GOS[0] shows
	/// and the body moves left for 1 to 3 seconds or until LJ_Max_Left.
	/// </summary>
	private void LJ_Setting_Action_FUN()
	{
		LJ_Random_Way = Random.value * 100;
		LJ_Time = Random.Range (1f, 3f);
		LJ_Start_Move = true;
		if(LJ_Random_Way >= 80)
		{
			LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Idle);
			LJ_Hide_GOS[0].SetActive(false);
		}
		else
		{
			LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Walk);
			LJ_Hide_GOS[0].SetActive(true);
		}
	}

	void Update ()
	{
        float lj_now_speed = Time.deltaTime * LJ_All_Action_Speed;
        if (LJ_Dead)
		{
			LJ_Body_GO.transform.localPosition = new Vector3(LJ_Body_GO.transform.localPosition.x,LJ_Body_GO.transform.localPosition.y + lj_now_speed,LJ_Body_GO.transform.localPosition.z);
			// After death the speed is usually multiplied by 5 by LJ_AI_Collision, so the rise to
			// local y 16 goes faster.
			if(LJ_Body_GO.transform.localPosition.y >= 16)
			{
				Destroy(this.gameObject);
			}
		}
		else
		{
			// While stopped, the body freezes but the step state is kept, so the same step
			// continues once LJ_Stop_Move is cleared.
			if(LJ_Stop_Move)
			{

			}
			else
			{
				if(!LJ_Start_Move)
				{
					LJ_Setting_Action_FUN();
				}
				else
				{
					if(LJ_Random_Way >= 0 && LJ_Random_Way < 20)
					{
						LJ_Body_GO.transform.localPosition = new Vector3(LJ_Body_GO.transform.localPosition.x,LJ_Body_GO.transform.localPosition.y + lj_now_speed,LJ_Body_GO.transform.localPosition.z);
						if(LJ_Body_GO.transform.localPosition.y >= LJ_Max_Up)
						{
							LJ_Body_GO.transform.localPosition = new Vector3(LJ_Body_GO.transform.localPosition.x,LJ_Max_Up,LJ_Body_GO.transform.localPosition.z);
							LJ_Start_Move = false;
						}
					}
					else if(LJ_Random_Way >= 20 && LJ_Random_Way < 40)
					{
						LJ_Body_GO.transform.localPosition = new Vector3(LJ_Body_GO.transform.localPosition.x,LJ_Body_GO.transform.localPosition.y - lj_now_speed,LJ_Body_GO.transform.localPosition.z);
						if(LJ_Body_GO.transform.localPosition.y <= LJ_Max_Down)
						{
							LJ_Body_GO.transform.localPosition = new Vector3(LJ_Body_GO.transform.localPosition.x,LJ_Max_Down,LJ_Body_GO.transform.localPosition.z);
							LJ_Start_Move = false;
						}
					}
					else if(LJ_Random_Way >= 40 && LJ_Random_Way < 60)
					{
						LJ_Body_GO.transform.localPosition = new Vector3(LJ_Body_GO.transform.localPosition.x - lj_now_speed,LJ_Body_GO.transform.localPosition.y,LJ_Body_GO.transform.localPosition.z);
						if(LJ_Body_GO.transform.localPosition.x <= LJ_Max_Left)
						{
							LJ_Body_GO.transform.localPosition = new Vector3(LJ_Max_Left,LJ_Body_GO.transform.localPosition.y,LJ_Body_GO.transform.localPosition.z);
							LJ_Start_Move = false;
						}
					}
					else if(LJ_Random_Way >= 60 && LJ_Random_Way < 80)
					{
						LJ_Body_GO.transform.localPosition = new Vector3(LJ_Body_GO.transform.localPosition.x + lj_now_speed,LJ_Body_GO.transform.localPosition.y,LJ_Body_GO.transform.localPosition.z);
						if(LJ_Body_GO.transform.localPosition.x >= LJ_Max_Right)
						{
							LJ_Body_GO.transform.localPosition = new Vector3(LJ_Max_Right,LJ_Body_GO.transform.localPosition.y,LJ_Body_GO.transform.localPosition.z);
							LJ_Start_Move = false;
						}
					}
					else
					{

					}
					// This countdown is scaled by LJ_All_Action_Speed, so at speed 2 a 3-second
					// step ends after 1.5 seconds.
					LJ_Time -= Time.deltaTime * LJ_All_Action_Speed;
					if(LJ_Time <= 0)
					{
						LJ_Start_Move = false;
					}
				}
			}
		}
	}
}
