/*
 * Shakes a target camera for 0.2 s. LJ_Shock_Camera_Setting_FUN resets the camera to the position
 * saved in Start and starts the timer. Each Update then moves it to a random offset of up to 0.18
 * in x and y, until LJ_Shake_Stop_FUN puts it back.
 */
using UnityEngine;

public class LJ_Game_MainCamera : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        lj_Shake_Original_Position = LJ_Target_Camera_GO.transform.position;
	}
	

    private bool lj_Shock_Camera;
    private float lj_Shock_Camera_Time;

    public GameObject LJ_Target_Camera_GO;

    private Vector3 lj_Shake_Original_Position;

	// Update is called once per frame
	void Update ()
    {
        // When Time.timeScale is anything but 1, the shake stops advancing and the camera keeps
        // its current offset.
        if (lj_Shock_Camera&&Time.timeScale == 1)
        {
            LJ_Shock_Camera_FUN();
        }	
	}


    //震動相機代表受到巨大衝擊
    public void LJ_Shock_Camera_Setting_FUN()
    {
        LJ_Target_Camera_GO.transform.localPosition = lj_Shake_Original_Position;
        lj_Shock_Camera_Time = 0.2f;
        lj_Shock_Camera = true;
    }

  //震動相機方法
    public void LJ_Shock_Camera_FUN()
    {
        lj_Shock_Camera_Time -= Time.deltaTime;
        if (lj_Shock_Camera_Time < 0)
        {
            LJ_Shake_Stop_FUN();
            return;
        }
        LJ_Target_Camera_GO.transform.localPosition = new Vector3(lj_Shake_Original_Position.x + Random.Range(-0.18f, 0.18f), lj_Shake_Original_Position.y + Random.Range(-0.18f, 0.18f), lj_Shake_Original_Position.z);
    }


    //重置相機位置到原本的位置
    public void LJ_Shake_Stop_FUN()
    {
        LJ_Target_Camera_GO.transform.localPosition = lj_Shake_Original_Position;
        lj_Shock_Camera = false;
    }
}
