/*
 * A key brick that opens every door in LJ_All_Door_List for ten seconds. A ball, the
 * "PlayerSkill_AttackRangeBig" object or a direct LJ_Key_Start_FUN call during GameStates.game
 * sets LJ_Open. It also tints the key translucent and schedules LJ_Auto_Close_Door_FUN. Each
 * frame, Update reads LJ_Open and fades the doors' material alpha out, turning their colliders
 * into triggers so balls pass through. When the key closes, it reverses both.
 */
using UnityEngine;

public class LJ_Brick_Key : MonoBehaviour {
    LJ_Music_All lj_Music_All_CS;

    //目前是否開啟中
    public bool LJ_Open;

    //控制門開關
    float lj_Alpha = 1;

    //這把鑰匙有幾道門
    public System.Collections.Generic.List<GameObject> LJ_All_Door_List;

    //這把鑰匙的號碼
    public int LJ_Key_Number;

    public gameManager lj_gameManager_CS;

    void Awake()
    {
        // The list is created in Awake rather than Start, so LJ_AddDoor_FUN calls made from other
        // objects' Start methods, which run after Awake, land in a list that already exists.
        LJ_All_Door_List = new System.Collections.Generic.List<GameObject>();
    }

	// Use this for initialization
	void Start ()
    {
        if (GameObject.Find("LJ_Music_All"))
        {
            lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
        }


        if (GameObject.Find("MainScript"))
        {
            lj_gameManager_CS = GameObject.Find("MainScript").GetComponent<gameManager>();
        }
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        //如果開啟
        if (LJ_Open)
        {
            //淡出成為半透明
            if (lj_Alpha > 0)
            {
                // Alpha falls 5 per second, so a door goes from opaque to invisible in about 0.2
                // s. The clamp to 0 sits inside the loop, so it is applied only when the list
                // holds doors.
                lj_Alpha -= Time.deltaTime*5;
                
                //將所有門都改掉
                foreach(GameObject go in LJ_All_Door_List)
                {
                    //使用透明門
                    if (!go.collider.isTrigger)
                    {
                        go.collider.isTrigger = true;
                    }

                    if (lj_Alpha <= 0)
                    {
                        lj_Alpha = 0;
                    }
                    go.renderer.material.color = new Color(go.renderer.material.color.r, go.renderer.material.color.g, go.renderer.material.color.b, lj_Alpha);
                }
                
                
            }

        }
        else
        {
            //淡入
            if (lj_Alpha < 1)
            {
                lj_Alpha += Time.deltaTime*5;

                //將所有門都改掉
                foreach (GameObject go in LJ_All_Door_List)
                {
                    if (go.collider.isTrigger)
                    {
                        go.collider.isTrigger = false;
                    }

                    if (lj_Alpha >= 1)
                    {
                        lj_Alpha = 1;
                    }
                    go.renderer.material.color = new Color(go.renderer.material.color.r, go.renderer.material.color.g, go.renderer.material.color.b, lj_Alpha);
                }
                
            }
        }
	}




    void OnTriggerEnter(Collider other)
    {
        //撞到球
        if (other.transform.tag == "Ball")
        {
            LJ_Key_Start_FUN();
            return;
        }

        //撞到破壞球
        if (other.transform.tag == "PlayerSkill_AttackRangeBig")
        {
            LJ_Key_Start_FUN();
            return;
        }
    }

    //撞到後觸發開關所有門
    public void LJ_Key_Start_FUN()
    {
        // lj_gameManager_CS is read without a null check, so a "MainScript" object with a
        // gameManager must exist. Hits outside GameStates.game are ignored.
        if (lj_gameManager_CS.gameState != GameStates.game)
        {
            return;
        }

        // Because of this guard, hitting the key again while it is open neither replays the sound
        // nor restarts the ten-second timer.
        if (!LJ_Open)
        {
            LJ_Open = true;
            if (lj_Music_All_CS != null)
            {
                lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Brick_Key);
            }
            renderer.material.color = new Color(1, 1, 1, 0.3f);
            CancelInvoke("LJ_Auto_Close_Door_FUN");
            Invoke("LJ_Auto_Close_Door_FUN", 10);
        }
    }

    //自動關閉門
    void LJ_Auto_Close_Door_FUN()
    {
        renderer.material.color = Color.white;
        LJ_Open = false;
    }



    //增加新的門給此鑰匙控制
    public void LJ_AddDoor_FUN(GameObject lj_brick_door_go)
    {
        LJ_All_Door_List.Add(lj_brick_door_go);
    }
}
