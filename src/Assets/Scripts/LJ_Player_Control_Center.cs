/*
 * Applies the character chosen in the store save data to the player at scene start. Awake finds
 * LJ_SaveData_Store so that Start can read LJ_Now_Use_Character and zero the ball count. Start
 * then switches the UI, body, board, success and fail objects, the animation reference and the
 * ball speed to match that character.
 */
using UnityEngine;

public class LJ_Player_Control_Center : MonoBehaviour {

    public playerController LJ_playerController_CS;

    public LJ_Ball_Control_Center LJ_Ball_Control_Center_CS;

    LJ_SaveData_Store lj_SaveData_Store_CS;

    //玩家目前已經有幾顆球
    public int LJ_Player_Ball_Count;


    //用來改變自身外觀
    public GameObject LJ_UI_Role_Blue_GO;
    public GameObject LJ_UI_Role_Pink_GO;
    public GameObject LJ_UI_Role_Black_GO;

    public GameObject LJ_Role_Body_Blue_GO;
    public GameObject LJ_Role_Body_Pink_GO;
    public GameObject LJ_Role_Body_Black_GO;

    public GameObject LJ_Role_Board_Blue_GO;
    public GameObject LJ_Role_Board_Pink_GO;
    public GameObject LJ_Role_Board_Black_GO;

    public GameObject LJ_Role_Success_Blue_GO;
    public GameObject LJ_Role_Success_Pink_GO;
    public GameObject LJ_Role_Success_Black_GO;

    public GameObject LJ_Role_Fail_Blue_GO;
    public GameObject LJ_Role_Fail_Pink_GO;
    public GameObject LJ_Role_Fail_Black_GO;

    //代表觸碰版子的球，具備一段碰撞加速的特性，解決 藍、紅 2款角色若武器攻擊全失敗會出現球垂直落下然後悶死人導致遊戲結束
    public bool LJ_BallTouch_Can_Add_Speed;


    
	// Use this for initialization
    void Awake()
    {
        // Start reads the store without a null check, so an object named "LJ_SaveData" carrying an
        // LJ_SaveData_Store must exist.
        if (GameObject.Find("LJ_SaveData"))
        {
            lj_SaveData_Store_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Store>();
        }
        
    }
    
    void Start()
    {
        LJ_Player_Ball_Count = 0;

        lj_Change_Role_Setting_FUN();
    }



    private void lj_Change_Role_Setting_FUN()
    {
        switch (lj_SaveData_Store_CS.LJ_Now_Use_Character)
        {
            // The blue case only swaps the UI texture and sets the speed flag. It leaves the blue
            // objects and the animation reference as they are.
            case BuyCharacter_Type.Blue:
                // Resources.Load returns null when no asset exists at the path, and the "as
                // Texture" cast then yields null as well.
                LJ_UI_Role_Blue_GO.renderer.material.mainTexture = Resources.Load("戰鬥介面區/優兔戰鬥介面") as Texture;
                LJ_BallTouch_Can_Add_Speed = true;
                break;

            //粉紅色角色介面
            case BuyCharacter_Type.Pink:
                LJ_UI_Role_Pink_GO.renderer.material.mainTexture = Resources.Load("戰鬥介面區/粉粉戰鬥介面1152x2048") as Texture;
                LJ_UI_Role_Blue_GO.SetActive(false);
                LJ_UI_Role_Pink_GO.SetActive(true);

                LJ_Role_Body_Blue_GO.SetActive(false);
                LJ_Role_Body_Pink_GO.SetActive(true);

                LJ_Role_Board_Blue_GO.SetActive(false);
                LJ_Role_Board_Pink_GO.SetActive(true);

                LJ_Role_Success_Blue_GO.SetActive(false);
                LJ_Role_Success_Pink_GO.SetActive(true);

                LJ_Role_Fail_Blue_GO.SetActive(false);
                LJ_Role_Fail_Pink_GO.SetActive(true);

                // Points the player controller at the pink body's LJ_Animation, so animations play
                // on the body now shown.
                LJ_playerController_CS.LJ_Animation_CS = LJ_Role_Body_Pink_GO.GetComponent<LJ_Animation>();
                LJ_BallTouch_Can_Add_Speed = true;
                break;


            //黑色角色介面
            case BuyCharacter_Type.Black:
                LJ_UI_Role_Black_GO.renderer.material.mainTexture = Resources.Load("戰鬥介面區/豪酷戰鬥介面1152x2048") as Texture;
                LJ_UI_Role_Blue_GO.SetActive(false);
                LJ_UI_Role_Black_GO.SetActive(true);

                LJ_Role_Body_Blue_GO.SetActive(false);
                LJ_Role_Body_Black_GO.SetActive(true);

                LJ_Role_Board_Blue_GO.SetActive(false);
                LJ_Role_Board_Black_GO.SetActive(true);

                LJ_Role_Success_Blue_GO.SetActive(false);
                LJ_Role_Success_Black_GO.SetActive(true);

                LJ_Role_Fail_Blue_GO.SetActive(false);
                LJ_Role_Fail_Black_GO.SetActive(true);

                // Besides swapping the parts, the black character is placed at local y -6.6 with x
                // and z kept, and the ball's original speed becomes 15. This branch does not set
                // LJ_BallTouch_Can_Add_Speed.
                LJ_playerController_CS.LJ_Animation_CS = LJ_Role_Body_Black_GO.GetComponent<LJ_Animation>();
                LJ_playerController_CS.gameObject.transform.localPosition = new Vector3(LJ_playerController_CS.gameObject.transform.localPosition.x, -6.6f, LJ_playerController_CS.gameObject.transform.localPosition.z);

                LJ_Ball_Control_Center_CS.LJ_Original_Speed = 15;
                break;
        }
    }

}
