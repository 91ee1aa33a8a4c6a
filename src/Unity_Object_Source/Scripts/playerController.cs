/*
 * Moves the paddle with a held finger, kept between the walls, and runs its timed item effects:
 * bullets every LJ_Shoot_Time seconds, a longer or shorter paddle, and balls passing through
 * bricks. Shooting and pass-through each end LJ_Skill_Time seconds after the last pickup, through
 * Invoke. LJ_Skill_Item_Reset_FUN ends every effect at once and removes the fired bullets.
 */
using UnityEngine;
using System.Collections.Generic;

public class playerController : MonoBehaviour
{
    private LJ_Music_All lj_Music_All_CS;

    public gameManager LJ_gameManager_CS;
    //角色身體動畫 (角色切換時由 LJ_Player_Control_Center 設定)
    public LJ_Animation LJ_Animation_CS;

    //雷射道具的子彈
    public GameObject LJ_Bullet_GO;
    public float LJ_Shoot_Time = 0.5f;
    public float LJ_Skill_Time = 5.0f;

    //穿透道具
    public bool LJ_Skill_Through_BOO;

    //牆壁內側的位置
    public float LJ_Wall_X = 7.5f;

    private bool lj_Can_Shoot_BOO;
    private float lj_Shoot_Wait_Time;
    private float lj_Original_Scale_X;
    private List<GameObject> lj_Bullet_List = new List<GameObject>();

    void Awake()
    {
        // Both length items scale from this saved width, so they do not stack: lengthening twice
        // still gives 1.5 times the width.
        lj_Original_Scale_X = transform.localScale.x;
    }

    void Start()
    {
        if(GameObject.Find("LJ_Music_All"))
        {
            lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
        }
    }

    void Update()
    {
        // A zero time scale stops both movement and shooting.
        if(Time.timeScale == 0F)
        {
            return;
        }

        //板子跟著手指移動
        if(Input.GetMouseButton(0) && Camera.main != null)
        {
            // Clamps the centre so both edges stay inside: with a scale of 2 and walls at 7.5, x
            // stays between -6.5 and 6.5.
            float lj_half_x = transform.localScale.x * 0.5f;
            float lj_x = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            if(lj_x > LJ_Wall_X - lj_half_x)
            {
                lj_x = LJ_Wall_X - lj_half_x;
            }
            else if(lj_x < -LJ_Wall_X + lj_half_x)
            {
                lj_x = -LJ_Wall_X + lj_half_x;
            }
            transform.position = new Vector3(lj_x, transform.position.y, transform.position.z);
        }

        //雷射道具持續時發射子彈
        if(lj_Can_Shoot_BOO)
        {
            lj_Shoot_Wait_Time -= Time.deltaTime;
            if(lj_Shoot_Wait_Time <= 0)
            {
                lj_Shoot_Wait_Time = LJ_Shoot_Time;
                lj_Shoot_Bullet_FUN();
            }
        }
    }

    private void lj_Shoot_Bullet_FUN()
    {
        // Each bullet starts 0.5 above the paddle and is recorded so that clearing can destroy it
        // later.
        GameObject lj_bullet_go = Instantiate(LJ_Bullet_GO, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), Quaternion.identity) as GameObject;
        lj_Bullet_List.Add(lj_bullet_go);
        if(lj_Music_All_CS != null)
        {
            lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Bullut_Shot);
        }
    }

    //球碰到板子
    public void LJ_Ball_Touch_FUN()
    {
        if(LJ_Animation_CS != null)
        {
            LJ_Animation_CS.LJ_Setting_Animation_FUN(Animation_Type.Attack);
        }
    }

    //雷射道具: 開始發射子彈
    public void LJ_CanShoot_FUN()
    {
        lj_Can_Shoot_BOO = true;
        // A wait of zero makes the first bullet fire on the next unpaused Update, then one every
        // LJ_Shoot_Time seconds.
        lj_Shoot_Wait_Time = 0;
        // Cancelling first means a second pickup restarts the full window instead of ending at the
        // first one's time.
        CancelInvoke("lj_Stop_Shoot_FUN");
        Invoke("lj_Stop_Shoot_FUN", LJ_Skill_Time);
    }

    private void lj_Stop_Shoot_FUN()
    {
        lj_Can_Shoot_BOO = false;
    }

    //清除所有子彈
    public void LJ_Clear_Bullet_FUN()
    {
        foreach(GameObject go in lj_Bullet_List)
        {
            if(go != null)
            {
                Destroy(go);
            }
        }
        lj_Bullet_List.Clear();
    }

    //變長道具
    public void LJ_Skill_Lengthen_FUN()
    {
        lj_Set_Scale_X_FUN(lj_Original_Scale_X * 1.5f);
    }

    //變短道具
    public void LJ_Skill_Shorter_FUN()
    {
        lj_Set_Scale_X_FUN(lj_Original_Scale_X * 0.5f);
    }

    private void lj_Set_Scale_X_FUN(float lj_scale_x)
    {
        transform.localScale = new Vector3(lj_scale_x, transform.localScale.y, transform.localScale.z);
    }

    //穿透道具: 磚塊變成Trigger，球穿過磚塊
    public void LJ_Skill_Through_FUN()
    {
        LJ_Skill_Through_BOO = true;
        LJ_gameManager_CS.LJ_All_BricksToTrigger_FUN(true);
        // The same restart applies here, so a second pickup extends pass-through to a full
        // LJ_Skill_Time from now.
        CancelInvoke("lj_Through_End_FUN");
        Invoke("lj_Through_End_FUN", LJ_Skill_Time);
    }

    private void lj_Through_End_FUN()
    {
        LJ_Skill_Through_BOO = false;
        LJ_gameManager_CS.LJ_All_BricksToTrigger_FUN(false);
        LJ_gameManager_CS.LJ_Ball_Control_Center_CS.LJ_Ball_Color_Reset_FUN();
    }

    //道具效果全部還原
    public void LJ_Skill_Item_Reset_FUN()
    {
        CancelInvoke("lj_Stop_Shoot_FUN");
        // Called directly so shooting stops at once, since the timer was just cancelled.
        lj_Stop_Shoot_FUN();
        LJ_Clear_Bullet_FUN();
        lj_Set_Scale_X_FUN(lj_Original_Scale_X);
        // The end step only runs when pass-through is active, because it also turns the bricks
        // back and resets the ball's colour.
        if(LJ_Skill_Through_BOO)
        {
            CancelInvoke("lj_Through_End_FUN");
            lj_Through_End_FUN();
        }
    }
}
