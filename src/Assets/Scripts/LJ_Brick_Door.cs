using UnityEngine;

/// <summary>
/// Holds only data: this door's number and whether that number has been set.
/// </summary>
public class LJ_Brick_Door : MonoBehaviour {

    //這個門的號碼
    public int LJ_Door_Number;

    //代表此門號碼是否已經初始化過
    public bool LJ_Already_Setting;

	// Use this for initialization
	void Start ()
    {
        

	}
	
	// Update is called once per frame
	void Update ()
    {
        


	}



}
