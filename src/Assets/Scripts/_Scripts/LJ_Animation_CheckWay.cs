/*
 * Turns a sprite to match LJ_AI_Move's step. Every LJ_Change_Time seconds the frame moves one
 * toward 0 while going left, one toward the last index while going right, and otherwise one toward
 * frame 2.
 */
using UnityEngine;

public class LJ_Animation_CheckWay : MonoBehaviour 
{
	public LJ_AI_Move LJ_AI_Move_CS;
	//Texture要被更改的目標物件
	public MeshRenderer LJ_Target_MR;
	//現在撥放的Texture
	public Texture[] LJ_Texture_Now;
	public int LJ_Now_Number;
	private bool lj_Wait_Change_BOO;
	public float LJ_Change_Time = 0.1f;
	void Start () 
	{
		// Starts on frame 3, so LJ_Texture_Now needs at least four textures.
		LJ_Target_MR.material.mainTexture = LJ_Texture_Now[3];
	}
	
	void Update () 
	{
		if(!lj_Wait_Change_BOO)
		{
			lj_Wait_Change_BOO = true;
			if(LJ_AI_Move_CS.LJ_Random_Way >= 40 && LJ_AI_Move_CS.LJ_Random_Way < 60)
			{
				LJ_Now_Number -= 1;
				if(LJ_Now_Number < 0)
				{
					LJ_Now_Number = 0;
				}
			}
			else if(LJ_AI_Move_CS.LJ_Random_Way >= 60 && LJ_AI_Move_CS.LJ_Random_Way < 80)
			{
				LJ_Now_Number += 1;
				if(LJ_Now_Number >= LJ_Texture_Now.Length)
				{
					LJ_Now_Number = LJ_Texture_Now.Length - 1;
				}
			}
			else
			{
				if(LJ_Now_Number > 2)
				{
					LJ_Now_Number -= 1;
					if(LJ_Now_Number < 2)
					{
						LJ_Now_Number = 2;
					}
				}
				else if(LJ_Now_Number < 2)
				{
					LJ_Now_Number += 1;
					if(LJ_Now_Number > 2)
					{
						LJ_Now_Number = 2;
					}
				}
			}
			LJ_Target_MR.material.mainTexture = LJ_Texture_Now[LJ_Now_Number];
			Invoke("lj_Wait_Time_FUN",LJ_Change_Time);
		}
	}

	private void lj_Wait_Time_FUN()
	{
		lj_Wait_Change_BOO = false;
	}
}
