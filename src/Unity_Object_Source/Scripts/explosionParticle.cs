using UnityEngine;

public class explosionParticle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 scale = transform.localScale;
		// Shrinks 5% per frame, so the timing depends on frame rate. A scale of 1 falls below 0.02
		// after 77 frames.
		scale *= 0.95f;
		transform.localScale = scale;

		if(transform.localScale.x < 0.02f)
		{
			Destroy(gameObject);
		}
	}
}
