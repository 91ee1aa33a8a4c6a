/*
 * Opens the settings pages when this object's collider is clicked, meaning both press and release
 * land on it. It activates every page in LJ_Open_Target_Page_GO, refreshes settings through
 * LJ_SaveData_Player and shows the banner through LJ_Admob_Banner when found.
 */
using UnityEngine;

//玩家如果按下設定圖示的話就會打開設定對話框

public class LJ_Open_Game_Setting : MonoBehaviour {

    //開啟目前需要的設定介面
    public GameObject[] LJ_Open_Target_Page_GO;

    LJ_SaveData_Player lj_SaveData_Player_CS;
    LJ_Admob_Banner lj_Admob_Banner_CS;

	// Use this for initialization
	void Start ()
    {
        if (GameObject.Find("LJ_SaveData"))
        {
            lj_SaveData_Player_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>();
            lj_Admob_Banner_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_Admob_Banner>();
        }
	}
	

    //開啟設定介面
    void OnMouseUpAsButton()
    {
        foreach (GameObject go in LJ_Open_Target_Page_GO)
        {
            go.SetActive(true);
        }

        lj_SaveData_Player_CS.LJ_Update_Game_Setting_FUN();

        if(lj_Admob_Banner_CS != null)
        {
            lj_Admob_Banner_CS.LJ_Open_Close_AD_FUN(true);
        }
        
    }
}
