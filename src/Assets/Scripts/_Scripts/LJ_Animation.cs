/*
 * Plays frame-by-frame texture animations on a mesh. LJ_Setting_Animation_FUN chooses a texture
 * set and frame delay. Update moves one frame forward each time the Invoke-driven wait ends and
 * copies the frame to every LJ_Animation_Follow. Other scripts read LJ_Now_Number to time their
 * actions.
 */
using UnityEngine;

public class LJ_Animation : MonoBehaviour 
{
	public Animation_Type LJ_Animation_First_Type = Animation_Type.none;
	public Animation_Type LJ_Animation_Type_Now;
	//Texture要被更改的目標物件
	public MeshRenderer LJ_Target_MR;
	//現在要撥放的第幾張Texture
	public int LJ_Now_Number;
	//現在撥放的Texture
	public Texture[] LJ_Texture_Now;
	//發呆時
	public Texture[] LJ_Texture_Idle;
	public float LJ_Change_Time_Idle = 0.5f;
	//走路時
	public Texture[] LJ_Texture_Walk;
	public float LJ_Change_Time_Walk = 0.07f;
	//受傷時
	public Texture[] LJ_Texture_Hurt;
	public float LJ_Change_Time_Hurt = 0.07f;
	//掛了時
	public Texture[] LJ_Texture_Dead;
	public float LJ_Change_Time_Dead = 0.07f;
	//攻擊時
	public Texture[] LJ_Texture_Attack;
	public float LJ_Change_Time_Attack = 0.07f;
	//防禦時
	public Texture[] LJ_Texture_Defense;
	public float LJ_Change_Time_Defense = 0.3f;
	private bool lj_Wait_Change_BOO;
	public bool LJ_Pause_BOO;
	public float LJ_Change_Time = 0.1f;

	public LJ_Animation_Follow[] LJ_Animation_Follow_CSS;

	void Start () 
	{
		if(LJ_Animation_First_Type != Animation_Type.none)
		{
			LJ_Setting_Animation_FUN(LJ_Animation_First_Type);
		}
		lj_Wait_Change_BOO = false;
	}
	
	void Update () 
	{
		if(!lj_Wait_Change_BOO)
		{
			LJ_Now_Number += 1;
			// Loops the animation; for example, with four textures the index goes 0, 1, 2, 3, 0.
			if(LJ_Now_Number >= LJ_Texture_Now.Length)
			{
				LJ_Now_Number = 0;
			}
			// A delay of 0 or less turns off the wait, so the frame moves forward on every Update.
			lj_Wait_Change_BOO = LJ_Change_Time > 0;
			LJ_Target_MR.material.mainTexture = LJ_Texture_Now[LJ_Now_Number];
			foreach(LJ_Animation_Follow lj_now in LJ_Animation_Follow_CSS)
			{
				if(lj_now != null)
				{
					lj_now.LJ_Setting_FUN(LJ_Animation_Type_Now,LJ_Now_Number);
				}
			}
			if(LJ_Change_Time > 0)
			{
				Invoke("lj_Wait_Time_FUN",LJ_Change_Time);
			}
		}
	}

	public void LJ_Setting_Animation_FUN(Animation_Type lj_animation_type)
	{
		// Hurt and Walk always restart from their first frame even if already playing; any other
		// type that is already playing is left alone.
		if(lj_animation_type == Animation_Type.Hurt || lj_animation_type == Animation_Type.Walk)
		{

		}
		else
		{
			if(lj_animation_type == LJ_Animation_Type_Now)
			{
				return;
			}
		}
		LJ_Animation_Type_Now = lj_animation_type;
		// Set to -1 so the next Update adds one and shows frame 0.
		LJ_Now_Number = -1;
		// Dropping the pending wait lets the new animation start on the very next frame.
		CancelInvoke("lj_Wait_Time_FUN");
		lj_Wait_Change_BOO = false;
		switch(lj_animation_type)
		{
		case Animation_Type.Idle:
			LJ_Texture_Now = LJ_Texture_Idle;
			LJ_Change_Time = LJ_Change_Time_Idle;
			break;
		case Animation_Type.Walk:
			LJ_Texture_Now = LJ_Texture_Walk;
			LJ_Change_Time = LJ_Change_Time_Walk;
			break;
		case Animation_Type.Hurt:
			LJ_Texture_Now = LJ_Texture_Hurt;
			LJ_Change_Time = LJ_Change_Time_Hurt;
			break;
		case Animation_Type.Dead:
			LJ_Texture_Now = LJ_Texture_Dead;
			LJ_Change_Time = LJ_Change_Time_Dead;
			break;
		case Animation_Type.Attack:
			LJ_Texture_Now = LJ_Texture_Attack;
			LJ_Change_Time = LJ_Change_Time_Attack;
			break;
		case Animation_Type.Defense:
			LJ_Texture_Now = LJ_Texture_Defense;
			LJ_Change_Time = LJ_Change_Time_Defense;
			break;
		}
	}

	private void lj_Wait_Time_FUN()
	{
		lj_Wait_Change_BOO = false;
	}
}
