/*
 * A MonoBehaviour whose Start and Update are empty, so attaching it adds no per-frame behaviour.
 */
using UnityEngine;

public class LJ_Number_System : MonoBehaviour 
{
	void Start () 
	{
		
	}

	void Update () 
	{
		
	}
}
