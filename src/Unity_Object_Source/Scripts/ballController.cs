/*
 * Controls one ball. On Awake and Start it finds shared scripts on the MainScript, LJ_SaveData and
 * LJ_Music_All objects, shows the skill child objects and the ball model that match saved data,
 * and takes its starting speed from LJ_Ball_Control_Center. While physics moves the ball, Update
 * keeps its vertical speed at least lj_Ball_Velocity_Min_Y. Each collision spawns a touch effect,
 * counts consecutive wall and black-brick hits, bends the bounce off the paddle by hit position,
 * rescales velocity to ballSpeed and may add speed. Speed items change ballSpeed, and a delayed
 * Invoke later restores lj_Ball_Speed_Save.
 */
using UnityEngine;

public class ballController : MonoBehaviour
{
    private LJ_Music_All lj_Music_All_CS;
    private LJ_Player_Control_Center lj_Player_Control_Center_CS;
    private LJ_SaveData_Store lj_SaveData_Store_CS;
    private LJ_SaveData_Player lj_SaveData_Player_CS;
  
    public MeshRenderer LJ_Ball_Image_MR;
    public gameManager LJ_gameManager_CS;
    private LJ_Angel_Demon_Control lj_Angel_Demon_Control_CS;
    public LJ_Ball_Control_Center LJ_Ball_Control_Center_CS;
  
    public bool LJ_Is_Mother_Ball = true;
    public float ballSpeed = 20;
    /// <summary>
    /// Starts at 1, but Start overwrites it with 5 before the first Update.
    /// </summary>
    private float lj_Ball_Velocity_Min_Y = 1f;
    public TrailRenderer LJ_TrailRenderer_CS;
    public ParticleEmitter LJ_ParticleEmitter_CS;
    public int LJ_Touch_Count_Max = 100;
    /// <summary>
    /// Counts consecutive hits on walls or black bricks. Any other collision resets it, and
    /// blockScript also resets it through LJ_Touch_Count_Now_To_Zero_FUN when the ball enters a
    /// brick trigger.
    /// </summary>
    private int lj_Touch_Count_Now = 0;
  
    public GameObject LJ_PlayerSkill_AttackRangeBig_GO;
    public GameObject LJ_PlayerSkill_DestroyBlackBrick_GO;
    public GameObject LJ_PlayerSkill_AddBallPower_GO;

    public GameObject LJ_Pink_Ball_Touch_Effect_GO;
    public GameObject LJ_Black_Ball_Touch_Effect_GO;

    public GameObject LJ_Blue_Ball_GO;
    public GameObject LJ_Pink_Ball_GO;
    public GameObject LJ_Black_Ball_GO;
    /// <summary>
    /// Speed to return to when the fast-ball item ends. LJ_Get_Skill_Item_Ball_Fast_FUN records it
    /// only while ballSpeed is not above LJ_Min_FastSpeed, so a second pickup during a boost keeps
    /// the earlier normal speed.
    /// </summary>
    private float lj_Ball_Speed_Save;
  
    void Awake()
    {
        // Each group of lookups runs only when its object exists in the scene. Otherwise the
        // public references keep their inspector values and the private ones stay null.
        if(GameObject.Find("MainScript"))
        {
            LJ_gameManager_CS = GameObject.Find("MainScript").GetComponent<gameManager>();
            LJ_Ball_Control_Center_CS = GameObject.Find("MainScript").GetComponent<LJ_Ball_Control_Center>();
            lj_Angel_Demon_Control_CS = GameObject.Find("MainScript").GetComponent<LJ_Angel_Demon_Control>();
            lj_Player_Control_Center_CS = GameObject.Find("MainScript").GetComponent<LJ_Player_Control_Center>();
        }
        
        if(GameObject.Find("LJ_SaveData"))
        {
            lj_SaveData_Player_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Player>();
            lj_SaveData_Store_CS = GameObject.Find("LJ_SaveData").GetComponent<LJ_SaveData_Store>();

            // Skill visibility is synced here only when save data was found, since each check
            // reads lj_SaveData_Player_CS.
            LJ_PlayerSkill_AttackRangeBig_Check_FUN();
            LJ_PlayerSkill_DestroyBlackBrick_Check_FUN();
            LJ_PlayerSkill_AddBallPower_Check_FUN();            
        }

        // Gives the trail shader's _TintColor a translucent yellow with alpha 0.3.
        LJ_TrailRenderer_CS.material.SetColor("_TintColor",new Color(1f,1f,0f,0.3f));
    }
  
    void Start()
    {
        if(GameObject.Find("LJ_Music_All"))
        {
            lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
        }

        lj_Ball_Velocity_Min_Y = 5f;
        lj_Touch_Count_Now = 0;
        ballSpeed = LJ_Ball_Control_Center_CS.LJ_Original_Speed;
        
        lj_Change_Role_Ball_FUN();
    }
    
    /// <summary>
    /// Swaps the default blue model for the pink or black one according to the saved character. Any
    /// other value leaves the blue model showing.
    /// </summary>
    private void lj_Change_Role_Ball_FUN()
    {
        switch(lj_SaveData_Store_CS.LJ_Now_Use_Character)
        {
            case BuyCharacter_Type.Pink:
                LJ_Blue_Ball_GO.SetActive(false);
                LJ_Pink_Ball_GO.SetActive(true);
                break;
            case BuyCharacter_Type.Black:
                LJ_Blue_Ball_GO.SetActive(false);
                LJ_Black_Ball_GO.SetActive(true);
                break;          
        }   
    }

    void Update()
    {    
        if(gameObject.rigidbody.isKinematic == false)
        {
            // Raises a small vertical speed to the minimum and keeps its sign. With the minimum at
            // 5, a y of 2 becomes 5 and -2 becomes -5. A y of exactly 0 counts as upward.
            if(gameObject.rigidbody.velocity.y >= 0)
            {
                if(gameObject.rigidbody.velocity.y < lj_Ball_Velocity_Min_Y)
                {
                    gameObject.rigidbody.velocity = new Vector3(gameObject.rigidbody.velocity.x, lj_Ball_Velocity_Min_Y, gameObject.rigidbody.velocity.z);
                }
            }
            else if(gameObject.rigidbody.velocity.y < 0)
            {
                if(gameObject.rigidbody.velocity.y > -lj_Ball_Velocity_Min_Y)
                {
                    gameObject.rigidbody.velocity = new Vector3(gameObject.rigidbody.velocity.x, -lj_Ball_Velocity_Min_Y, gameObject.rigidbody.velocity.z);
                }
            }   
        }
    }
    
    /// <summary>
    /// Turns the skill object on or off to match the saved flag, changing it only when the two
    /// differ. It does nothing without save data. The next two methods follow the same pattern.
    /// </summary>
    public void LJ_PlayerSkill_AttackRangeBig_Check_FUN()
    {
        if(lj_SaveData_Player_CS != null)
        {
            if(LJ_PlayerSkill_AttackRangeBig_GO.activeSelf && !lj_SaveData_Player_CS.LJ_PlayerSkill_AttackRangeBig)
            {
                LJ_PlayerSkill_AttackRangeBig_GO.SetActive(false);
            }
            else if(!LJ_PlayerSkill_AttackRangeBig_GO.activeSelf && lj_SaveData_Player_CS.LJ_PlayerSkill_AttackRangeBig)
            {
                LJ_PlayerSkill_AttackRangeBig_GO.SetActive(true);
            }
        }
    }

    public void LJ_PlayerSkill_DestroyBlackBrick_Check_FUN()
    {
        if(lj_SaveData_Player_CS != null)
        {
            if(LJ_PlayerSkill_DestroyBlackBrick_GO.activeSelf && !lj_SaveData_Player_CS.LJ_PlayerSkill_DestroyBlackBrick)
            {
                LJ_PlayerSkill_DestroyBlackBrick_GO.SetActive(false);
            }
            else if(!LJ_PlayerSkill_DestroyBlackBrick_GO.activeSelf && lj_SaveData_Player_CS.LJ_PlayerSkill_DestroyBlackBrick)
            {
                LJ_PlayerSkill_DestroyBlackBrick_GO.SetActive(true);
            }
        }
    }

    public void LJ_PlayerSkill_AddBallPower_Check_FUN()
    {
        if(lj_SaveData_Player_CS != null)
        {
            if(LJ_PlayerSkill_AddBallPower_GO.activeSelf && !lj_SaveData_Player_CS.LJ_PlayerSkill_AddBallPower)
            {
                LJ_PlayerSkill_AddBallPower_GO.SetActive(false);
            }
            else if(!LJ_PlayerSkill_AddBallPower_GO.activeSelf && lj_SaveData_Player_CS.LJ_PlayerSkill_AddBallPower)
            {
                LJ_PlayerSkill_AddBallPower_GO.SetActive(true);
            }
        }
    }

    public void LJ_Touch_Count_Now_To_Zero_FUN()
    {
        lj_Touch_Count_Now = 0;
    }
    
    void OnCollisionEnter(Collision target)
    {
        switch(lj_SaveData_Store_CS.LJ_Now_Use_Character)
        {
            case BuyCharacter_Type.Pink:
                // Touch effects appear at the ball's x and y with z fixed at 200. The blue
                // character spawns none.
                Instantiate(LJ_Pink_Ball_Touch_Effect_GO, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 200), Quaternion.identity);
            break;
            case BuyCharacter_Type.Black:
                Instantiate(LJ_Black_Ball_Touch_Effect_GO, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 200), Quaternion.identity);
            break;      
        }
        
        // Ball Touch Count    
        if(target.transform.tag == "Wall" || target.transform.tag == "Brick_Black")
        {
            lj_Touch_Count_Now++;
        }
        else
        {
            lj_Touch_Count_Now = 0;
        }

        // After LJ_Touch_Count_Max such hits in a row (100 by default), the count resets. If this
        // is the last ball, LJ_Ball_Touch_Too_Much_FUN runs. Otherwise the ball is removed, and a
        // mother ball first passes that role on.
        if(lj_Touch_Count_Now >= LJ_Touch_Count_Max)
        {   
            lj_Touch_Count_Now = 0;
            if(LJ_Ball_Control_Center_CS.LJ_ballController_List_CS.Count == 1)
            {
                lj_Angel_Demon_Control_CS.LJ_Ball_Touch_Too_Much_FUN();
            }  
            else if(LJ_Is_Mother_Ball)
            {   
                LJ_Ball_Control_Center_CS.LJ_Set_MotherBall_FUN();
                LJ_Ball_Control_Center_CS.LJ_Remove_Ball_FUN(this);
            }
            else
            {
                LJ_Ball_Control_Center_CS.LJ_Remove_Ball_FUN(this);
            }
        }   

        // This is a copy of the velocity, written back below only after it is normalized and
        // scaled.
        Vector3 velocity = rigidbody.velocity;

        if(target.transform.tag == "Wall" && LJ_gameManager_CS.gameState == GameStates.game && lj_Music_All_CS != null)
        {
            lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Paddle_Collision);
        }

        if(target.transform.tag == "Player")
        {   
            if(LJ_gameManager_CS.gameState == GameStates.game && lj_Music_All_CS != null)
            {
                lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Paddle_Collision);
            }
            
    
            if(Mathf.Abs(transform.position.x - target.transform.position.x) > 0.1f)
            {   
                // Steers by the offset from the paddle centre times 4, so a hit 0.3 to the right
                // adds 1.2 to x. Offsets of 0.1 or less leave x unchanged.
                velocity.x += (transform.position.x - target.transform.position.x) * 4;
            }
    
            // Forces the ball upward unless its centre is more than 0.5 below the paddle's.
            if((transform.position.y - target.transform.position.y) > -0.5f)
            {
                velocity.y = Mathf.Abs(velocity.y);
            }
    
            LJ_gameManager_CS.LJ_playerController_CS.LJ_Ball_Touch_FUN();
        }
    
        if(target.transform.tag == "BallLost")
        {
            LJ_LostBall_FUN();
        }  
        
        // Only the direction survives, so (3,4,0) with ballSpeed 20 becomes (12,16,0). A zero
        // velocity stays zero.
        velocity.Normalize();
        velocity *= ballSpeed;

        if(rigidbody.isKinematic == false)
        {
            rigidbody.velocity = velocity;
        }
    
        // When the player control allows it, each collision raises speed by 1% until it reaches
        // LJ_Min_FastSpeed, for example 20 to 20.2. This path clamps at that value and never goes
        // past it.
        if(lj_Player_Control_Center_CS.LJ_BallTouch_Can_Add_Speed && ballSpeed < LJ_Ball_Control_Center_CS.LJ_Min_FastSpeed)
        {
            ballSpeed *= 1.01f;
            if(ballSpeed >= LJ_Ball_Control_Center_CS.LJ_Min_FastSpeed)
            {
                ballSpeed = LJ_Ball_Control_Center_CS.LJ_Min_FastSpeed;
            }
        }
    }
    
    /// <summary>
    /// With one ball left, this cancels any pending speed restore, resets the saved speed to the
    /// original and reports the loss to gameManager. Otherwise the ball is removed, and a mother
    /// ball first passes that role on.
    /// </summary>
    public void LJ_LostBall_FUN()
    {
        if(LJ_Ball_Control_Center_CS.LJ_ballController_List_CS.Count == 1)
        {
            CancelInvoke("lj_Reback_BallSpeed_FUN");
            lj_Ball_Speed_Save = LJ_Ball_Control_Center_CS.LJ_Original_Speed;
            LJ_gameManager_CS.LJ_BallLost_FUN();
        }
        else if(LJ_Is_Mother_Ball)
        {
            LJ_Ball_Control_Center_CS.LJ_Set_MotherBall_FUN();
            LJ_Ball_Control_Center_CS.LJ_Remove_Ball_FUN(this);
        }
        else
        {
            LJ_Ball_Control_Center_CS.LJ_Remove_Ball_FUN(this);
        }   
    }

    /// <summary>
    /// Adds 5, capped at LJ_Max_FastSpeed, and stores the result as the restore speed, so a
    /// fast-item timeout comes back to it. The new speed applies at once.
    /// </summary>
    public void LJ_Add_Ball_Other_Speed_FUN()
    {
        ballSpeed += 5;
        if(ballSpeed > LJ_Ball_Control_Center_CS.LJ_Max_FastSpeed)
        {
            ballSpeed = LJ_Ball_Control_Center_CS.LJ_Max_FastSpeed;
        }
        lj_Ball_Speed_Save = ballSpeed;
        lj_Ball_Rigidbody_FUN();
    }
    public void LJ_Add_Ball_Other_Speed_Eat_Ball_FUN()
    {
        ballSpeed = LJ_Ball_Control_Center_CS.LJ_Max_FastSpeed;
        lj_Ball_Speed_Save = ballSpeed;
        lj_Ball_Rigidbody_FUN();
    }
    
    /// Item
    public void LJ_Get_Skill_Item_Ball_Fast_FUN()
    {
        // Doubles speed and keeps it between LJ_Min_FastSpeed and LJ_Max_FastSpeed + 5. With a
        // minimum of 30 and a maximum of 40, a speed of 10 becomes 30, 20 becomes 40, and 40
        // becomes 45.
        if(ballSpeed <= LJ_Ball_Control_Center_CS.LJ_Min_FastSpeed)
        {
            lj_Ball_Speed_Save = ballSpeed;
        }
        
        ballSpeed = ballSpeed * 2;
        if(ballSpeed > LJ_Ball_Control_Center_CS.LJ_Max_FastSpeed + 5)
        {
            ballSpeed = LJ_Ball_Control_Center_CS.LJ_Max_FastSpeed + 5;
        }
        else if(ballSpeed < LJ_Ball_Control_Center_CS.LJ_Min_FastSpeed)
        {
            ballSpeed = LJ_Ball_Control_Center_CS.LJ_Min_FastSpeed;
        }
            
        lj_Ball_Rigidbody_FUN();
        LJ_TrailRenderer_CS.enabled = true;
        LJ_ParticleEmitter_CS.emit = true;
        // Restarting the timer gives each pickup a fresh 5 seconds before lj_Reback_BallSpeed_FUN
        // restores the saved speed.
        CancelInvoke("lj_Reback_BallSpeed_FUN");
        Invoke("lj_Reback_BallSpeed_FUN", 5.0f);   
    }
    
    /// <summary>
    /// Keeps the current direction and rescales it to ballSpeed. A stopped ball stays stopped,
    /// because a zero vector normalizes to zero.
    /// </summary>
    private void lj_Ball_Rigidbody_FUN()
    {
        Vector3 velocity = rigidbody.velocity;
        velocity.Normalize();
        velocity *= ballSpeed;
        rigidbody.velocity = velocity;              
    }
    
    /// <summary>
    /// Restores the speed and stops the particles but leaves the trail enabled.
    /// </summary>
    private void lj_Reback_BallSpeed_FUN()
    {
        ballSpeed = lj_Ball_Speed_Save;      
        lj_Ball_Rigidbody_FUN();
        LJ_ParticleEmitter_CS.emit = false;
    }

    public void stopBall()
    {
        rigidbody.velocity = new Vector3(0,0,0);
    }

    // Other Item Function ----------------------
    public void LJ_Single_Effect_Close_FUN()
    {
        LJ_ParticleEmitter_CS.emit = false;
        LJ_TrailRenderer_CS.enabled = false;
        CancelInvoke("LJ_Single_Effect_ReOpend_FUN");
        Invoke("LJ_Single_Effect_ReOpend_FUN", 0.2f);   
    }
    
    public void LJ_Single_Effect_ReOpend_FUN()
    {
        if(ballSpeed > LJ_Ball_Control_Center_CS.LJ_Min_FastSpeed)
        {
            LJ_ParticleEmitter_CS.emit = true;
        }
        LJ_TrailRenderer_CS.enabled = true;
    }

    public void LJ_Pause_Ball_FUN()
    {
        // After zeroing, the rescale below also yields zero, so the ball stays still until
        // something sets a new velocity.
        rigidbody.velocity = new Vector3(0,0,0);
        lj_Ball_Rigidbody_FUN();
    }
}
