/*
 * Slides a brick right or left along x at one unit per second of the shared frame time from
 * Brick_All, keeping y and z at their starting values and wrapping around at the ±8.5 edges.
 */
using UnityEngine;

public class Brick_Move : MonoBehaviour {

	private Brick_All LJ_Brick_All_CS;
	private Vector3 lj_Original_Position;
	public bool LJ_Direction = true;
	public bool LJ_CanBack = false;

	// Use this for initialization
	void Start () {

		lj_Original_Position =  transform.position;
		LJ_Brick_All_CS = GameObject.Find("Brick_All").GetComponent<Brick_All>();		
	}
	
	// Update is called once per frame
	void Update () {

		float lj_Temp;
		lj_Temp = 0f;		
		
		if(LJ_Direction)
		{			
			transform.position = new Vector3(transform.position.x + LJ_Brick_All_CS.LJ_DeltaTime,lj_Original_Position.y,lj_Original_Position.z);

			if(transform.position.x >= 8.5f)
			{
				// The overshoot past the edge is carried over, so x = 8.52 reappears at -8.48
				// rather than at exactly -8.5.
				lj_Temp = transform.position.x - 8.5f;

				transform.position = new Vector3(-8.5f + lj_Temp,lj_Original_Position.y,lj_Original_Position.z);
			}
		}
		else
		{
			transform.position = new Vector3(transform.position.x - LJ_Brick_All_CS.LJ_DeltaTime,lj_Original_Position.y,lj_Original_Position.z);

			if(transform.position.x <= -8.5f)
			{
				lj_Temp = transform.position.x + 8.5f;

				transform.position = new Vector3(8.5f + lj_Temp,lj_Original_Position.y,lj_Original_Position.z);
			}
		}
	}
}
