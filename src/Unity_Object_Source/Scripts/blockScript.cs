/*
 * Manages one brick. Its type sets a hit count, shown by activating one object in
 * LJ_Touch_Count_GO, and each ball or skill-range contact goes through LJ_ReactToCollision_FUN. A
 * hit either lowers the count and shakes the image for 0.3 seconds, or, at zero, disables the
 * collider, asks the scene control to create a skill item and plays a grow-then-shrink animation
 * in Update that ends by destroying the brick. Counting never destroys TouchCount_X bricks. With
 * the saved DestroyBlackBrick skill, a hit removes their collider and hides their mark instead.
 * Slot 4 marks bricks changed by LJ_Early_End_Setting_FUN, and hitting one ends all bricks early.
 */
using UnityEngine;

public class blockScript : MonoBehaviour 
{
    private gameManager lj_gameManager_CS;
    private LJ_Scene_Control_Center lj_Scene_Control_Center_CS;
    private LJ_SaveData_Player lj_SaveData_Player_CS;
    private LJ_SaveData_Game lj_SaveData_Game_CS;
    public  BlockType blockType = BlockType.TouchCount_X;
    public  GameObject powerup;
    /// <summary>
    /// Hits left: 9999 for TouchCount_X, otherwise 0 to 8 once lj_Setting_Color_And_Count_FUN has
    /// clamped it.
    /// </summary>
    public  int hitCount;
    
    /// <summary>
    /// Index 0 is the X mark, indices 1 to 3 and 5 to 9 show counts 1 to 8, and index 4 flags an
    /// early-end brick. The count mapping skips index 4.
    /// </summary>
    public GameObject[] LJ_Touch_Count_GO;

    private LJ_Music_All lj_Music_All_CS;

    private bool lj_Shake_BOO = false;
    private bool lj_Shake_Wait_BOO = false;
    public GameObject LJ_Image_All_GO;
    private Vector3 lj_Shake_Original_Position;

    /// <summary>
    /// Drives the break animation in Update: step 0 grows and step 1 shrinks.
    /// </summary>
    private bool lj_Big_And_Small_BOO = false;
    private Vector3 lj_Big_And_Small_Original_Scale;
    private int lj_Big_And_Small_Step = 0;
    private float lj_Big_And_Small_Now = 1f;
  
    void Start ()
    {
      	if(GameObject.Find("LJ_Music_All"))
        {
      	    lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>(); 
        }

        if(GameObject.Find("MainScript"))
        {
        	lj_gameManager_CS = GameObject.Find("MainScript").GetComponent<gameManager>();
            lj_Scene_Control_Center_CS = GameObject.Find("MainScript").GetComponent<LJ_Scene_Control_Center>();
        }

        if(GameObject.Find("LJ_SaveData"))
        {
            lj_SaveData_Player_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>();
            lj_SaveData_Game_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Game>();
        }
      
        	// The mark reflects whatever hitCount holds at this point, whether set by setBlockType
        	// or in the inspector.
        	lj_Change_Setting_FUN();
    
      	// Recorded after setup, because the shake and scale animations restore or scale from these
      	// values.
      	lj_Shake_Original_Position = LJ_Image_All_GO.transform.localPosition;
      	lj_Big_And_Small_Original_Scale = LJ_Image_All_GO.transform.localScale;
    }

    void Update()
    {
        if(lj_Shake_BOO)
        {
            // Jitters the image by up to 0.04 in x and y each frame. This is skipped unless
            // timeScale is exactly 1, so a paused or slowed game shows no shake.
            if(!lj_Shake_Wait_BOO && Time.timeScale == 1f)
            {
                LJ_Image_All_GO.transform.localPosition = new Vector3(lj_Shake_Original_Position.x + Random.Range(-0.04f, 0.04f), lj_Shake_Original_Position.y + Random.Range(-0.04f, 0.04f), lj_Shake_Original_Position.z);
            }
        }
        else if(lj_Big_And_Small_BOO)
        {
            // Scale grows 3 per second from 1 to 1.5 (about 0.17 s), then shrinks 10 per second to
            // below 0.5 (about 0.1 s). While shaking, this does not run because of the else.
            switch(lj_Big_And_Small_Step)
            {
                case 0 : 
                    lj_Big_And_Small_Now += Time.deltaTime * 3;
                    if(lj_Big_And_Small_Now > 1.5f)
                    {
                        lj_Big_And_Small_Step = 1;
                        lj_Big_And_Small_Now = 1.5f;
                    }   
                break;  

                case 1 :
                    lj_Big_And_Small_Now -= Time.deltaTime * 10; 
                    if(lj_Big_And_Small_Now < 0.5f)
                    {
                        // An X brick survives, hides its mark and stops animating. Any other brick
                        // destroys its own game object.
                        if(blockType == BlockType.TouchCount_X)
                        {
                            LJ_Touch_Count_GO[0].SetActive(false);
                            lj_Big_And_Small_BOO = false;
                        }
                        else   
                        {
                            Destroy(gameObject);
                        }
                    }
                break;
            }
            // Only x and y are scaled; z keeps its original scale.
            LJ_Image_All_GO.transform.localScale = new Vector3(lj_Big_And_Small_Original_Scale.x * lj_Big_And_Small_Now, lj_Big_And_Small_Original_Scale.y * lj_Big_And_Small_Now, lj_Big_And_Small_Original_Scale.z);
        }
    }

    private void lj_Change_Setting_FUN()
    {
        switch(blockType)
        {
            case BlockType.TouchCount_X :
                lj_Clear_All_Touch_Count_GO_FUN();
                LJ_Touch_Count_GO[0].SetActive(true);
                hitCount = 9999;
                break;

            case BlockType.TouchCount_Number_1 :                
            case BlockType.TouchCount_Number_2 :                
            case BlockType.TouchCount_Number_3 :                
            case BlockType.TouchCount_Number_4 :                
            case BlockType.TouchCount_Number_5 :                
            case BlockType.TouchCount_Number_6 :                
            case BlockType.TouchCount_Number_7 :                
            case BlockType.TouchCount_Number_8 :
                lj_Setting_Color_And_Count_FUN();
                break;  
        }   
    }

    /// <summary>
    /// Adds one hit, capped at 3 up to level 40 and at 8 beyond, then refreshes the mark. At level
    /// 12, a count of 3 stays 3.
    /// </summary>
    public void LJ_Add_HitCount_FUN()
    {
        hitCount++;

        if(lj_SaveData_Game_CS.LJ_Now_Level <= 40)
        {
            if(hitCount > 3)
            {
                hitCount = 3;
            }
        }
        else 
        {
            if(hitCount > 8)
            {
                hitCount = 8;
            }
        }

        lj_Setting_Color_And_Count_FUN();
    }

    private void lj_Setting_Color_And_Count_FUN()
    {
        // Maps counts to slots, jumping from count 3 at slot 3 to count 4 at slot 5 to skip slot
        // 4. Counts above 8 clamp to 8. Counts of 0 or below become 0 and leave the visible object
        // unchanged.
        if(hitCount >= 8)
        {
            hitCount = 8;
            lj_Clear_All_Touch_Count_GO_FUN();
            LJ_Touch_Count_GO[9].SetActive(true);
        }
        else if(hitCount == 7)
        {
            hitCount = 7;
            lj_Clear_All_Touch_Count_GO_FUN();
            LJ_Touch_Count_GO[8].SetActive(true);
        }
        else if(hitCount == 6)
        {
            hitCount = 6;
            lj_Clear_All_Touch_Count_GO_FUN();
            LJ_Touch_Count_GO[7].SetActive(true);
        }
        else if(hitCount == 5)
        {
            hitCount = 5;
            lj_Clear_All_Touch_Count_GO_FUN();
            LJ_Touch_Count_GO[6].SetActive(true);
        }
        else if(hitCount == 4)
        {
            hitCount = 4;
            lj_Clear_All_Touch_Count_GO_FUN();
            LJ_Touch_Count_GO[5].SetActive(true);
        }
        else if(hitCount == 3)
        {
            hitCount = 3;
            lj_Clear_All_Touch_Count_GO_FUN();
            LJ_Touch_Count_GO[3].SetActive(true);
        }                                                           
        else if(hitCount == 2)
        {
            hitCount = 2;
            lj_Clear_All_Touch_Count_GO_FUN();
            LJ_Touch_Count_GO[2].SetActive(true);
        }
        else if(hitCount == 1)
        {
            hitCount = 1;
            lj_Clear_All_Touch_Count_GO_FUN();
            LJ_Touch_Count_GO[1].SetActive(true);
        }
        else
        {
            hitCount = 0;
        }       
    }

    private void lj_Clear_All_Touch_Count_GO_FUN()
    {
        foreach(GameObject lj_Object in LJ_Touch_Count_GO)
        {
            lj_Object.SetActive(false);
        }
    }

    /// <summary>
    /// A brick showing the early-end mark ends all bricks early. Otherwise a numbered brick loses 1
    /// hit, or 3 with AddBallPower, and an X brick with DestroyBlackBrick starts hiding and loses
    /// its collider. After that the mark refreshes, and the brick either breaks or shakes.
    /// </summary>
    public void LJ_ReactToCollision_FUN() 
    {
        if(LJ_Touch_Count_GO[4].activeSelf)
        {
            lj_gameManager_CS.LJ_Early_End_All_Bricks_FUN();
        }
        else
        {
            /* Check Skill Open Is Effect */
            if(blockType == BlockType.TouchCount_Number_1 || blockType == BlockType.TouchCount_Number_2 || blockType == BlockType.TouchCount_Number_3 || blockType == BlockType.TouchCount_Number_4 || blockType == BlockType.TouchCount_Number_5 || blockType == BlockType.TouchCount_Number_6 || blockType == BlockType.TouchCount_Number_7 || blockType == BlockType.TouchCount_Number_8)
            {
                if(lj_SaveData_Player_CS != null)
                {
                    if(lj_SaveData_Player_CS.LJ_PlayerSkill_AddBallPower)
                    {
                        // With AddBallPower, a 2-hit brick goes to -1.
                        // lj_Setting_Color_And_Count_FUN then sets it to 0, so it breaks on this
                        // hit.
                        hitCount -= 3;
                    }
                    else
                    {
                        hitCount --;
                    }
                }
                else
                {
                    hitCount --;
                }       
            }
            else if(blockType == BlockType.TouchCount_X && lj_SaveData_Player_CS != null)
            {
                if(lj_SaveData_Player_CS.LJ_PlayerSkill_DestroyBlackBrick)
                {
                    if(lj_Music_All_CS != null)
                    {
                        lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Brick_Collision);
                    }

                    lj_Big_And_Small_BOO = true;
                    Destroy(gameObject.collider);
                    return;             
                }
            }
        
        	// For an X brick this re-shows the mark and resets the count to 9999, so it always
        	// ends in the shake branch.
        	lj_Change_Setting_FUN();
        
            if(hitCount <= 0) 
            {
                if(lj_Music_All_CS != null)
                {
                    lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Brick_Collision);
                }
            
                LJ_Destroy_Brick_FUN();
            }
            else
            {
                if(lj_gameManager_CS.gameState == GameStates.game && lj_Music_All_CS != null)
                {
                    lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Paddle_Collision);
                }   
                
                // Restarting the timer makes repeated hits keep shaking until 0.3 s after the last
                // one.
                lj_Shake_BOO = true;
                CancelInvoke("LJ_Shake_Stop_FUN");
                Invoke("LJ_Shake_Stop_FUN", 0.3f);
            }
        } 
    }
  
    /// <summary>
    /// X bricks return at once. Disabling the collider stops further hits during the shrink
    /// animation. The image's local z drops by 1, and the scene control is asked to create a skill
    /// item at the brick's position.
    /// </summary>
    public void LJ_Destroy_Brick_FUN()
    {
        if(blockType == BlockType.TouchCount_X)
        {
            return;
        }

        collider.enabled = false;
        lj_Big_And_Small_BOO = true;
        CancelInvoke("LJ_Shake_Stop_FUN");
        LJ_Shake_Stop_FUN();
        LJ_Image_All_GO.transform.localPosition = new Vector3(LJ_Image_All_GO.transform.localPosition.x, LJ_Image_All_GO.transform.localPosition.y, LJ_Image_All_GO.transform.localPosition.z - 1f);
        lj_Scene_Control_Center_CS.LJ_Create_Skill_Item_FUN(transform.position);
    }

    void OnCollisionEnter(Collision target)
    {
        if(target.transform.tag == "Ball")
        {
        	LJ_ReactToCollision_FUN();
        }
    }
  
    /// <summary>
    /// A ball entering the trigger also resets that ball's consecutive touch count, so its
    /// LJ_Touch_Count_Max limit is not reached while it keeps hitting bricks.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if(other.transform.tag == "PlayerSkill_AttackRangeBig")
        {    
          	LJ_ReactToCollision_FUN();
        }
        else if(other.transform.tag == "Ball")
        {
        	LJ_ReactToCollision_FUN();
          	other.gameObject.GetComponent<ballController>().LJ_Touch_Count_Now_To_Zero_FUN();
        }
    }

    /// <summary>
    /// Sets the type and its starting count: X gives 9999 and Number_n gives n. BlockType.None and
    /// any other value leave hitCount unchanged.
    /// </summary>
    public void setBlockType(BlockType block)
    {
        blockType = block;
        switch(blockType)
        {
        case BlockType.TouchCount_X :
            hitCount = 9999;
            break;
        case BlockType.TouchCount_Number_1 :
            hitCount = 1;
            break;
        case BlockType.TouchCount_Number_2 :
            hitCount = 2;
            break;
        case BlockType.TouchCount_Number_3 :             
            hitCount = 3;
            break;
        case BlockType.TouchCount_Number_4 : 
            hitCount = 4;
            break;
        case BlockType.TouchCount_Number_5 : 
            hitCount = 5;
            break;
        case BlockType.TouchCount_Number_6 : 
            hitCount = 6;
            break;
        case BlockType.TouchCount_Number_7 : 
            hitCount = 7;
            break;
        case BlockType.TouchCount_Number_8 : 
            hitCount = 8;
            break;
        }
    }
    
    // Function
    public void LJ_Shake_Stop_FUN()
    {
        LJ_Image_All_GO.transform.localPosition = lj_Shake_Original_Position;
        lj_Shake_BOO = false;
        lj_Shake_Wait_BOO = false;
    }

    /// <summary>
    /// Numbered bricks switch to the slot 4 mark and type None, while X bricks stay as they are.
    /// The next hit on such a brick calls LJ_Early_End_All_Bricks_FUN.
    /// </summary>
    public void LJ_Early_End_Setting_FUN()
    {
        if(blockType == BlockType.TouchCount_X)
        {
            return;
        }

        lj_Clear_All_Touch_Count_GO_FUN();
        LJ_Touch_Count_GO[4].SetActive(true);
        blockType = BlockType.None;
    }
}
