using UnityEngine;

public class LJ_Login : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Escape is also the Android back button, so pressing it quits.
		if(Input.GetKey("escape"))
		{
			Application.Quit();
		}

	}
	
	

}
