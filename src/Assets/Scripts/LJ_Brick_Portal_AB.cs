/*
 * Teleports a ball between two linked portals with an animation. When a ball enters an open,
 * linked portal, OnTriggerEnter stores and deactivates the ball and closes both portals. Update
 * then runs a staged animation: it shrinks this portal, flashes and resizes the partner,
 * reactivates the ball at the partner's position, waits, and finally restores both portals and
 * reopens them. The two sides share state through LJ_Other_Portal_AB_CS; this side writes the
 * partner's scale, light colour, spin speed and LJ_Is_Open. LJ_Portal_Number chooses which of
 * LJ_Total_Image_GOS is shown.
 */
using UnityEngine;

//此腳本刪除容量太大，需要設計成要預先掛上不同的傳送門號碼，不然產生的器具會隨機掛上照成檔案容量大增
public class LJ_Brick_Portal_AB : MonoBehaviour {
    LJ_Music_All lj_Music_All_CS;

    gameManager LJ_gameManager_CS;

    //此元件傳送門號碼
    public int LJ_Portal_Number;

    //紀錄配對傳送門腳本
    public LJ_Brick_Portal_AB LJ_Other_Portal_AB_CS;

    //儲存吃到的球
    public GameObject LJ_Save_Eat_Ball_GO;
    public Vector3 LJ_Save_Eat_Ball_Velocity;

    //儲存原來的大小
    public Vector3 LJ_Originate_Scale;

    //代表此次應該使用哪一張傳送門圖片
    public GameObject LJ_This_Image_GO;

    //大小何外貌（為了節省容量刪除不必要的設定問題）
    public GameObject[] LJ_Total_Image_GOS;

    //此物體是否啟動中，沒啟動中不可傳送
    public bool LJ_Is_Open = true;

    //控制是否加速旋轉
    public bool LJ_Rotate_Speed_Add;

    //開啟進入動畫
    public bool LJ_In_Animation_Start;
    /// <summary>
    /// Seconds left before the portals start growing back, counted down in stage 9.
    /// </summary>
    private float lj_Portal_ReOpen_Time_Now;

    //代表現在進入動畫在哪個階段
    private int lj_In_Animation_Stage;

    //控制VR特效
    public MeshRenderer LJ_Effect_Light_MR;
    /// <summary>
    /// Alpha applied to the partner's LJ_Effect_Light_MR material during the light stages.
    /// </summary>
    private float lj_Effect_Light_Alpha;
    

	// Use this for initialization
	void Start ()
    {
        if (GameObject.Find("LJ_Music_All"))
        {
            lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
        }


        //啟動自己的傳送門外觀   
        switch (LJ_Portal_Number)
        {
            // Numbers 100 to 105 show images 0 to 5. Any other number shows image 6, so the array
            // needs at least seven entries for any portal numbered outside 100 to 105.
            case 100:
                LJ_Total_Image_GOS[0].SetActive(true);
                LJ_This_Image_GO = LJ_Total_Image_GOS[0];
                break;

            case 101:
                LJ_Total_Image_GOS[1].SetActive(true);
                LJ_This_Image_GO = LJ_Total_Image_GOS[1];
                break;

            case 102:
                LJ_Total_Image_GOS[2].SetActive(true);
                LJ_This_Image_GO = LJ_Total_Image_GOS[2];
                break;

            case 103:
                LJ_Total_Image_GOS[3].SetActive(true);
                LJ_This_Image_GO = LJ_Total_Image_GOS[3];
                break;

            case 104:
                LJ_Total_Image_GOS[4].SetActive(true);
                LJ_This_Image_GO = LJ_Total_Image_GOS[4];
                break;

            case 105:
                LJ_Total_Image_GOS[5].SetActive(true);
                LJ_This_Image_GO = LJ_Total_Image_GOS[5];
                break;

            default:
                LJ_Total_Image_GOS[6].SetActive(true);
                LJ_This_Image_GO = LJ_Total_Image_GOS[6];
                break;
        }
        // Recorded for the later stages, which use only its x component and write that value to
        // all three axes.
        LJ_Originate_Scale = gameObject.transform.localScale;

        LJ_Is_Open = true;

        if (GameObject.Find("MainScript"))
        {
            LJ_gameManager_CS = GameObject.Find("MainScript").GetComponent<gameManager>();
        }
	}


    //撞到這個傳送門，傳到另外一個傳送門
    void OnTriggerEnter(Collider other)
    {
        //如果沒有配對傳送門，則不可傳送
        if (LJ_Other_Portal_AB_CS == null){return;}

        // Both portals stay closed from the moment a ball enters until stage 10 ends. So neither a
        // second ball nor the same ball reappearing at the partner is sent on.
        if (LJ_Is_Open == false){ return; }
        
        
        //撞到的物體掛上球控制中心的話
        if (other.transform.tag == "Ball")
        {
            if (lj_Music_All_CS != null)
            {
                lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Brick_Portal_AB);
            }

            LJ_Save_Eat_Ball_GO = other.gameObject;

            // The ball stays inactive while the animation runs and comes back only in stage 6.
            LJ_Save_Eat_Ball_GO.SetActive(false);
            lj_In_Animation_Stage = 0;
            LJ_In_Animation_Start = true;
            LJ_Is_Open = false;
            LJ_Other_Portal_AB_CS.LJ_Is_Open = false;
        }
    }

    //將兩個傳送門互相連結
    public void LJ_Link_Other_Portal_FUN(LJ_Brick_Portal_AB lj_brick_portal_ab_cs)
    {
        LJ_Other_Portal_AB_CS = lj_brick_portal_ab_cs;
        // Setting both references means one call pairs the two portals in both directions.
        lj_brick_portal_ab_cs.LJ_Other_Portal_AB_CS = this;
    }



    //在進入動畫中
    void Update()
    {
        if (LJ_Rotate_Speed_Add)
        {
            // Spins at 500 degrees per second about the local z axis while LJ_Rotate_Speed_Add is
            // set, otherwise at 100.
            transform.Rotate(Vector3.forward * Time.deltaTime * 500);
        }else
        {
            transform.Rotate(Vector3.forward * Time.deltaTime * 100);
        }

        if (LJ_In_Animation_Start)
        {
            // Starting at 0, the stages follow 0, 1, 6, 7, 8, 9 and 10 in turn.
            switch (lj_In_Animation_Stage)
            { 
                //開始縮小
                case 0:
                    // At 10 per second, a portal of scale 1 shrinks to 0 in 0.1 s. Reaching 0 also
                    // clears the light alpha and speeds up the partner's spin.
                    float lj_Scale = gameObject.transform.localScale.x - Time.deltaTime*10;
                    if (lj_Scale <= 0)
                    {
                        lj_Scale = 0;
                        lj_In_Animation_Stage = 1;
                        lj_Effect_Light_Alpha = 0;
                        LJ_Other_Portal_AB_CS.LJ_Rotate_Speed_Add = true;
                    }
                    gameObject.transform.localScale = new Vector3(lj_Scale, lj_Scale, lj_Scale);
                    break;

                //一開始縮小完先閃一下VR燈光
                case 1:
                    // Fades the partner's light in at 2 per second, reaching full alpha after 0.5
                    // s.
                    lj_Effect_Light_Alpha += Time.deltaTime*2;
                    if (lj_Effect_Light_Alpha >= 1)
                    {
                        lj_In_Animation_Stage = 6;
                        lj_Effect_Light_Alpha = 1;
                    }
                    LJ_Other_Portal_AB_CS.LJ_Effect_Light_MR.material.color = new Color(1, 1, 1, lj_Effect_Light_Alpha);
                    break;

                //閃燈
                case 2:
                    lj_Effect_Light_Alpha = lj_Effect_Light_Alpha - Time.deltaTime*10;
                    if (lj_Effect_Light_Alpha <= 0)
                    {
                        lj_In_Animation_Stage = 5;
                        lj_Effect_Light_Alpha = 0;
                    }
                    LJ_Other_Portal_AB_CS.LJ_Effect_Light_MR.material.color = new Color(1, 1, 1, lj_Effect_Light_Alpha);
                    break;

                //閃另外一邊亮
                case 3:
                    lj_Effect_Light_Alpha += Time.deltaTime;
                    if (lj_Effect_Light_Alpha >= 1)
                    {
                        lj_In_Animation_Stage = 4;
                        lj_Effect_Light_Alpha = 1;
                    }
                    LJ_Other_Portal_AB_CS.LJ_Effect_Light_MR.material.color = new Color(1, 1, 1, lj_Effect_Light_Alpha);
                    break;

                //閃另外一邊暗
                case 4:
                    lj_Effect_Light_Alpha -= Time.deltaTime;
                    if (lj_Effect_Light_Alpha <= 0)
                    {
                        lj_In_Animation_Stage = 5;
                        lj_Effect_Light_Alpha = 0;
                    }
                    LJ_Other_Portal_AB_CS.LJ_Effect_Light_MR.material.color = new Color(1, 1, 1, lj_Effect_Light_Alpha);
                    break;

                //開始縮小
                case 5:
                    lj_Scale = LJ_Other_Portal_AB_CS.gameObject.transform.localScale.x - Time.deltaTime*10;
                    if (lj_Scale <= 0)
                    {
                        lj_Scale = 0;
                        lj_In_Animation_Stage = 6;
                    }
                    LJ_Other_Portal_AB_CS.gameObject.transform.localScale = new Vector3(lj_Scale, lj_Scale, lj_Scale);
                    break;

                //開始放大
                case 6:
                    // Grows the partner by 30 per second toward this portal's original x scale.
                    // When it gets there, the stored ball is reactivated at the partner's position
                    // and the reference is cleared.
                    lj_Scale = LJ_Other_Portal_AB_CS.gameObject.transform.localScale.x + Time.deltaTime*30;
                    if (lj_Scale >= LJ_Originate_Scale.x)
                    {
                        lj_Scale = LJ_Originate_Scale.x;
                        lj_In_Animation_Stage = 7;

                        LJ_Save_Eat_Ball_GO.SetActive(true);
                        LJ_Save_Eat_Ball_GO.transform.position = LJ_Other_Portal_AB_CS.gameObject.transform.position;
                        LJ_Save_Eat_Ball_GO = null;
                    }
                    LJ_Other_Portal_AB_CS.gameObject.transform.localScale = new Vector3(lj_Scale, lj_Scale, lj_Scale);
                    break;

                //快速放大
                case 7:
                    // Overshoots to 1.5 times the original size at 5 per second; with an original
                    // scale of 1 that takes 0.1 s.
                    lj_Scale = LJ_Other_Portal_AB_CS.gameObject.transform.localScale.x + Time.deltaTime*5;
                    if (lj_Scale >= LJ_Originate_Scale.x * 1.5f)
                    {
                        lj_In_Animation_Stage = 8;
                        lj_Scale = LJ_Originate_Scale.x * 1.5f;
                    }
                    LJ_Other_Portal_AB_CS.gameObject.transform.localScale = new Vector3(lj_Scale, lj_Scale, lj_Scale);
                    break;

                 //縮小完畢結束動畫
                case 8:
                    // Shrinks the partner to 0 at 2 per second, taking about 0.75 s from 1.5. It
                    // then blanks the partner's light, restores its normal spin and starts a 3 s
                    // wait.
                    lj_Scale = LJ_Other_Portal_AB_CS.gameObject.transform.localScale.x - Time.deltaTime*2;
                    if (lj_Scale <= 0)
                    {
                        lj_Scale = 0;
                        lj_In_Animation_Stage = 9;
                        lj_Portal_ReOpen_Time_Now = 3;
                        LJ_Other_Portal_AB_CS.LJ_Effect_Light_MR.material.color = new Color(1, 1, 1, 0);
                        LJ_Other_Portal_AB_CS.LJ_Rotate_Speed_Add = false;
                    }
                    LJ_Other_Portal_AB_CS.gameObject.transform.localScale = new Vector3(lj_Scale, lj_Scale, lj_Scale);
                    break;

                case 9:
                    // Counts down the 3 s set in stage 8, while both portals stay closed and the
                    // partner stays at scale 0.
                    lj_Portal_ReOpen_Time_Now -= Time.deltaTime;
                    if (lj_Portal_ReOpen_Time_Now <= 0)
                    {
                        lj_In_Animation_Stage = 10;
                    }
                    break;

                case 10:
                    // Grows at 1 per second and writes the same scale to both portals, so this
                    // portal, left at 0 since stage 0, rises with the partner. At the original
                    // size the animation stops and both portals reopen.
                    lj_Scale = LJ_Other_Portal_AB_CS.gameObject.transform.localScale.x + Time.deltaTime;
                    if (lj_Scale >= LJ_Originate_Scale.x)
                    {
                        lj_Scale = LJ_Originate_Scale.x;
                        LJ_In_Animation_Start = false;
                        LJ_Is_Open = true;
                        LJ_Other_Portal_AB_CS.LJ_Is_Open = true;
                    }
                    LJ_Other_Portal_AB_CS.gameObject.transform.localScale = new Vector3(lj_Scale, lj_Scale, lj_Scale);
                    gameObject.transform.localScale = new Vector3(lj_Scale, lj_Scale, lj_Scale);
                    break;
            }

           
        }

    }


    //將剛剛吃到的球射出
    void lj_Shot_Ball_FUN()
    {
        if (LJ_Save_Eat_Ball_GO != null)
        {
            LJ_Save_Eat_Ball_GO.rigidbody.isKinematic = false;
            UnityEngine.Debug.LogError("isKinematic" + LJ_Save_Eat_Ball_GO.rigidbody.isKinematic);
            LJ_Save_Eat_Ball_GO.rigidbody.velocity = LJ_Save_Eat_Ball_Velocity;
            LJ_Save_Eat_Ball_GO = null;
        }
    }






}
