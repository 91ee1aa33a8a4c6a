/*
 * Turns a brick into an explosion that spreads to its neighbours. A ball colliding with it, or a
 * ball or the "PlayerSkill_AttackRangeBig" object entering its trigger, calls LJ_Start_Boom_FUN.
 * That shows the effect, hides the mesh and makes the collider a trigger. Update then grows the
 * brick and destroys it. While it grows, its trigger volume overlaps nearby objects, so
 * OnTriggerEnter damages "Brick" objects and sets off other "Brick_Boom" bricks in a chain.
 */
using UnityEngine;

public class LJ_Brick_Boom : MonoBehaviour {
    LJ_Music_All lj_Music_All_CS;

    public bool lj_Have_Destroy_BOO;

    Vector3 lj_Originate_Scale;

    public GameObject LJ_Boom_Effect_GO;

    float lj_Scale = 1;

	// Use this for initialization
    void Start()
    {
        lj_Originate_Scale = gameObject.transform.localScale;

        lj_Have_Destroy_BOO = false;

        if (GameObject.Find("LJ_Music_All"))
        {
            lj_Music_All_CS = GameObject.Find("LJ_Music_All").GetComponent<LJ_Music_All>();
        }
    }
	
	// Update is called once per frame
    void Update()
    {
        if (lj_Have_Destroy_BOO)
        {
            if (!gameObject.collider.isTrigger)
            {
                gameObject.collider.isTrigger = true;
            }
            // The factor starts at 1 and rises 10 per second, so it passes 5 after about 0.4 s. At
            // that point the brick is five times its starting size and is destroyed.
            lj_Scale += (Time.deltaTime * 10);
            gameObject.transform.localScale = lj_Originate_Scale * lj_Scale;

            if (lj_Scale >= 5)
            {
                Destroy(gameObject);
            }
        }


	}


    void OnCollisionEnter(Collision target)
    {
        if (target.transform.tag == "Ball")
        {
            if (lj_Music_All_CS != null)
            {
                lj_Music_All_CS.LJ_Sound_CS.LJ_Play_FUN(Sound_Enum.Brick_Collision);
            }
            LJ_Start_Boom_FUN();
            return;
        }
    }

    //讓這個方塊爆炸
    public void LJ_Start_Boom_FUN()
    {
        LJ_Boom_Effect_GO.SetActive(true);
        renderer.enabled = false;
        lj_Have_Destroy_BOO = true;
        // A trigger collider lets the enlarging brick overlap others instead of pushing against
        // them, which is what makes OnTriggerEnter fire for them.
        gameObject.collider.isTrigger = true;
    }

    /// <summary>
    /// 由於爆發範圍很大 因此使用這個方法來觸發其他撞到的項目
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (lj_Have_Destroy_BOO)
        {
            if (other.transform.tag == "Brick")
            {
                if (other.GetComponent<blockScript>() != null)
                {
                    other.GetComponent<blockScript>().LJ_ReactToCollision_FUN();
                }
                return;
            }

            if (other.transform.tag == "Brick_Boom")
            {
                other.GetComponent<LJ_Brick_Boom>().LJ_Start_Boom_FUN();
                return;
            }
        }
        else
        {
            //被球撞擊引爆
            if (other.transform.tag == "Ball")
            {
                LJ_Start_Boom_FUN();
                return;
            }

            //被破壞球引爆
            if (other.transform.tag == "PlayerSkill_AttackRangeBig")
            {
                LJ_Start_Boom_FUN();
                return;
            }
        }
        
    }







}
