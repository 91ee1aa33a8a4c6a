/*
 * Keeps the list of live balls and applies changes to all of them. One ball is flagged as the
 * mother ball, and new balls are cloned from it. LJ_Set_MotherBall_FUN promotes a ball and hands
 * it to the game manager, and LJ_All_Ball_Reset_FUN strips every other ball. The effect, speed-up
 * and colour loops skip null entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class LJ_Ball_Control_Center : MonoBehaviour {
	
	public List <ballController> LJ_ballController_List_CS;
	public gameManager LJ_gameManager_CS;
	public GameObject LJ_Ball_GO;
	public float LJ_Original_Speed = 10;
	/// <summary>
	/// Balls below this speed never emit particles in LJ_Ball_Effect_FUN.
	/// </summary>
	public float LJ_Min_FastSpeed = 20;
	public float LJ_Max_FastSpeed = 40;
	
	// Use this for initialization
	void Start () {
		
		LJ_Ball_Color_Reset_FUN();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void LJ_Add_Ball_Count_FUN()
	{
		// The clone starts at the first mother ball in list order with its x and y velocity
		// reversed, so (3, 4, 0) becomes (-3, -4, 0). If no mother ball is found, the instance
		// stays at the prefab position and is not listed.
		GameObject LJ_TempGO = Instantiate(LJ_Ball_GO) as GameObject;
		
		foreach(ballController eachBallControllerCS in LJ_ballController_List_CS)
		{
			if(eachBallControllerCS != null)
			{
				if(eachBallControllerCS.LJ_Is_Mother_Ball)
				{
					LJ_TempGO.transform.position = eachBallControllerCS.transform.position;
					
					LJ_TempGO.rigidbody.velocity = new Vector3(-eachBallControllerCS.rigidbody.velocity.x, -eachBallControllerCS.rigidbody.velocity.y, eachBallControllerCS.rigidbody.velocity.z);
					
					ballController LJ_TempGO_CS = LJ_TempGO.GetComponent<ballController>();
					LJ_TempGO_CS.LJ_Is_Mother_Ball = false;				
					
					LJ_ballController_List_CS.Add(LJ_TempGO_CS);
					
					break;
				}
			}
		}		
	}
	
	public void LJ_Remove_Ball_FUN(ballController lj_ballController_cs)
	{
		LJ_ballController_List_CS.Remove(lj_ballController_cs);
		
		Destroy(lj_ballController_cs.gameObject);
	}	
	
	public void LJ_Set_MotherBall_FUN()
	{
		// The first non-mother ball in list order is promoted; balls already flagged stay as they
		// are.
		foreach(ballController eachBallControllerCS in LJ_ballController_List_CS)
		{
			if(eachBallControllerCS != null)
			{
				if(eachBallControllerCS.LJ_Is_Mother_Ball == false)
				{	
					eachBallControllerCS.LJ_Is_Mother_Ball = true;
					
					if(eachBallControllerCS != null)
					{
						LJ_gameManager_CS.LJ_Ball = eachBallControllerCS.gameObject;
					}
					
					break;
				}
			}
		}
	}
	
	public void LJ_All_Ball_Reset_FUN()
	{
		foreach(ballController eachBallControllerCS in LJ_ballController_List_CS)
		{
			if(eachBallControllerCS.LJ_Is_Mother_Ball == false)
			{
				// Removing during foreach would break the enumerator, so the loop stops after one
				// removal and a recursive call starts over. This repeats until only mother balls
				// remain, and mother balls are made dynamic and visible again on each pass.
				LJ_ballController_List_CS.Remove(eachBallControllerCS);				
				
				Destroy(eachBallControllerCS.gameObject);				
				
				LJ_All_Ball_Reset_FUN();
				
				break;
			}
			else
			{
				eachBallControllerCS.rigidbody.isKinematic = false;
				eachBallControllerCS.LJ_Ball_Image_MR.enabled = true;
			}
		}
	}
	
	public void LJ_Ball_Effect_FUN(bool lj_open_trail, bool lj_open_particle, bool lj_reopen)
	{
		foreach(ballController eachBallControllerCS in LJ_ballController_List_CS)
		{
			if(eachBallControllerCS != null)
			{
				if(eachBallControllerCS.LJ_TrailRenderer_CS != null)
				{
					eachBallControllerCS.LJ_TrailRenderer_CS.enabled = lj_open_trail;
				}
				
				if(eachBallControllerCS.LJ_ParticleEmitter_CS != null)
				{			
					// Slow balls only ever have emission switched off here, whatever
					// lj_open_particle asks.
					if(eachBallControllerCS.ballSpeed < LJ_Min_FastSpeed)
					{
						if(eachBallControllerCS.LJ_ParticleEmitter_CS.emit)
						{
							eachBallControllerCS.LJ_ParticleEmitter_CS.emit = false;
						}
					}
					else
					{
						eachBallControllerCS.LJ_ParticleEmitter_CS.emit = lj_open_particle;
					}
				}			
			}
		}
		
		// With lj_reopen, trails come back on and particles go off 0.2 s later. Cancelling first
		// means repeated calls push that moment back instead of stacking.
		if(lj_reopen)
		{
			CancelInvoke("LJ_Ball_Effect_FUN_ReOped");
			Invoke("LJ_Ball_Effect_FUN_ReOped",0.2f);		
		}
	}
	
	private void LJ_Ball_Effect_FUN_ReOped()
	{
		LJ_Ball_Effect_FUN(true, false, false);
	}
	
	public void LJ_All_Skill_Item_Ball_Fast_FUN()
	{
		foreach(ballController eachBallControllerCS in LJ_ballController_List_CS)
		{
			if(eachBallControllerCS != null)
			{				
				eachBallControllerCS.LJ_Get_Skill_Item_Ball_Fast_FUN();
			}
		}		
		
		LJ_Ball_Effect_FUN(true, true, false);
	}
	
	public void LJ_Ball_Change_Color_FUN()
	{
		foreach(ballController eachBallControllerCS in LJ_ballController_List_CS)
		{
			if(eachBallControllerCS != null)
			{
				eachBallControllerCS.gameObject.renderer.material.color = Color.red;				
				
				// The trail tint changes along with the ball colour; LJ_Ball_Color_Reset_FUN
				// restores the yellow pair.
				eachBallControllerCS.LJ_TrailRenderer_CS.material.SetColor("_TintColor", new Color( .5f, .3f, 0f, .5f));
			}
		}
	}
	
	public void LJ_Ball_Color_Reset_FUN()
	{		
		foreach(ballController eachBallControllerCS in LJ_ballController_List_CS)
		{
			if(eachBallControllerCS != null)
			{				
				eachBallControllerCS.gameObject.renderer.material.color = Color.yellow;				
				
				eachBallControllerCS.LJ_TrailRenderer_CS.material.SetColor("_TintColor", new Color( 1f, 1f, 0f, .3f));
			}
		}		
	}
	
	public void LJ_Check_PlayerSkill_AttackRangeBig_FUN()
	{
		// Runs the three player-skill checks on each listed ball in turn.
		foreach(ballController eachBallControllerCS in LJ_ballController_List_CS)
		{
			eachBallControllerCS.LJ_PlayerSkill_AttackRangeBig_Check_FUN();
			
			eachBallControllerCS.LJ_PlayerSkill_DestroyBlackBrick_Check_FUN();
			
			eachBallControllerCS.LJ_PlayerSkill_AddBallPower_Check_FUN();
		}	
	}
}
