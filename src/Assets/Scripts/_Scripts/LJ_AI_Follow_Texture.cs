/*
 * Places this object, its shadow during the player's jump by its comment, using entry lj_number of
 * three parallel position, angle and scale arrays.
 */
using UnityEngine;

public class LJ_AI_Follow_Texture : MonoBehaviour 
{
	//主角跳躍時，陰影的位置、角度、大小
	public Vector3[] LJ_Position_V3S;
	public Vector3[] LJ_Angle_V3S;
	public Vector3[] LJ_Scale_V3S;



	void Start () 
	{

	}

	public void LJ_Setting_FUN(int lj_number)
	{
		this.transform.localPosition = LJ_Position_V3S[lj_number];
		this.transform.eulerAngles = LJ_Angle_V3S[lj_number];
		this.transform.localScale = LJ_Scale_V3S[lj_number];
	}
}
