/*
 * Makes a brick shuttle back and forth around its start position, along x when LJ_Way_X_Or_Y is
 * false and along y when it is true, at one unit per second of the shared frame time. Each Update
 * first checks whether the brick has reached the limit on its current side, snaps it there and
 * flips LJ_Direction, then takes that frame's step. The axis it does not travel on stays pinned to
 * the start position.
 */
using UnityEngine;

public class Brick_Move_CanBack : MonoBehaviour {
	
	private Brick_All LJ_Brick_All_CS;
	public bool LJ_Way_X_Or_Y;
	private Vector3 lj_Original_Position;
	public bool LJ_Direction = true;
	public float LJ_Back_Limit = 1f;
	
	// Use this for initialization
	void Start () {
		
		// Start overwrites any inspector value of LJ_Back_Limit: 1.4 for x travel and 1.5 for y
		// travel.
		if(LJ_Way_X_Or_Y == false)
		{
			LJ_Back_Limit = 1.4f;
		}		
		else
		{
			LJ_Back_Limit = 1.5f;
		}

		lj_Original_Position =  transform.position;
				
		LJ_Brick_All_CS = GameObject.Find("Brick_All").GetComponent<Brick_All>();		
	}
	
	// Update is called once per frame
	void Update () {				
		
		if(LJ_Way_X_Or_Y==false)
		{
			if(LJ_Direction)
			{			
				if(lj_Original_Position.x + LJ_Back_Limit <= transform.position.x)
				{
					transform.position = new Vector3(lj_Original_Position.x + LJ_Back_Limit, lj_Original_Position.y,lj_Original_Position.z);	
					LJ_Direction = false;
				}
				
				
				// This step runs even in the frame the direction flipped, so the brick ends that
				// frame one delta past the limit, e.g. start x + 1.4 + 0.016, and turns back on
				// the next frame.
				transform.position = new Vector3(transform.position.x + LJ_Brick_All_CS.LJ_DeltaTime,lj_Original_Position.y,lj_Original_Position.z);
			}
			else
			{
				if(lj_Original_Position.x - LJ_Back_Limit >= transform.position.x)
				{
					transform.position = new Vector3(lj_Original_Position.x - LJ_Back_Limit, lj_Original_Position.y,lj_Original_Position.z);
					LJ_Direction = true;
				}
				
				
				transform.position = new Vector3(transform.position.x - LJ_Brick_All_CS.LJ_DeltaTime,lj_Original_Position.y,lj_Original_Position.z);
			}
		}
		else
		{
			if(LJ_Direction)
			{			
				if(lj_Original_Position.y + LJ_Back_Limit <= transform.position.y)
				{
					transform.position = new Vector3(lj_Original_Position.x,lj_Original_Position.y + LJ_Back_Limit,lj_Original_Position.z);	
					LJ_Direction = false;
				}				
				
				transform.position = new Vector3(lj_Original_Position.x,transform.position.y + LJ_Brick_All_CS.LJ_DeltaTime,lj_Original_Position.z);
			}
			else
			{
				if(lj_Original_Position.y - LJ_Back_Limit >= transform.position.y)
				{
					transform.position = new Vector3(lj_Original_Position.x,lj_Original_Position.y - LJ_Back_Limit,lj_Original_Position.z);
					LJ_Direction = true;
				}
				
				transform.position = new Vector3(lj_Original_Position.x,transform.position.y - LJ_Brick_All_CS.LJ_DeltaTime,lj_Original_Position.z);
			}
		}
	}
}
