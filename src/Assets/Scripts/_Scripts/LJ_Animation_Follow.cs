/*
 * Copies an LJ_Animation frame onto a second mesh: the texture array for the given type is picked
 * and entry lj_number is shown. Defense leaves the texture unchanged, and each array must be as
 * long as the matching leader array.
 */
using UnityEngine;

public class LJ_Animation_Follow : MonoBehaviour 
{
	//Texture要被更改的目標物件
	public MeshRenderer LJ_Target_MR;
	//發呆時
	public Texture[] LJ_Texture_Idle;
	//走路時
	public Texture[] LJ_Texture_Walk;
	//受傷時
	public Texture[] LJ_Texture_Hurt;
	//掛了時
	public Texture[] LJ_Texture_Dead;
	//攻擊時
	public Texture[] LJ_Texture_Attack;

	public void LJ_Setting_FUN(Animation_Type lj_animation_type, int lj_number)
	{
		switch(lj_animation_type)
		{
		case Animation_Type.Idle:
			LJ_Target_MR.material.mainTexture = LJ_Texture_Idle[lj_number];
			break;
		case Animation_Type.Walk:
			LJ_Target_MR.material.mainTexture = LJ_Texture_Walk[lj_number];
			break;
		case Animation_Type.Hurt:
			LJ_Target_MR.material.mainTexture = LJ_Texture_Hurt[lj_number];
			break;
		case Animation_Type.Dead:
			LJ_Target_MR.material.mainTexture = LJ_Texture_Dead[lj_number];
			break;
		case Animation_Type.Attack:
			LJ_Target_MR.material.mainTexture = LJ_Texture_Attack[lj_number];
			break;
		}
	}
}
