using UnityEngine;

public class LJ_Logo : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () {
		// Shows the logo for 1.5 seconds, then loads Login.
		Invoke ("lj_Login_FUN",1.5f);
	}
	
	void lj_Login_FUN()
	{
		Application.LoadLevel("Login");
	}
}
