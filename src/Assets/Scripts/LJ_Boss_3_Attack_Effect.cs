/*
 * Destroys its object once LJ_Destroy_Time, 3 seconds by default, drops below zero.
 */
using UnityEngine;

public class LJ_Boss_3_Attack_Effect : MonoBehaviour {

public float LJ_Destroy_Time=3;

	void Update () {
	LJ_Destroy_Time-=Time.deltaTime;
	
	if(LJ_Destroy_Time<0){
		Destroy(this.gameObject);
		}
	}
}
