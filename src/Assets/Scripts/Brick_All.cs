using UnityEngine;

public class Brick_All : MonoBehaviour {

	public float LJ_DeltaTime;

	// Update is called once per frame
	void Update () {

		// Shared per-frame step that moving bricks read in place of Time.deltaTime.
		LJ_DeltaTime = Time.deltaTime;	
	}
}
