/*
 * When a ball enters this brick's trigger, its ballController is asked to add balls. Once
 * lj_EatBall_BOO is true, contacts are ignored and Update shrinks the brick at 5 per second, from
 * 1 to 0 in about 0.2 s, then deactivates it.
 */
using UnityEngine;

public class LJ_Brick_EatBall : MonoBehaviour {

    public bool lj_EatBall_BOO;

    Vector3 lj_Originate_Scale;

    float lj_Scale = 1;

	// Use this for initialization
    void Start()
    {
        lj_Originate_Scale = gameObject.transform.localScale;

        lj_EatBall_BOO = false;
    }
	
	// Update is called once per frame
    void Update()
    {
        if (lj_EatBall_BOO)
        {
            if (!gameObject.collider.isTrigger)
            {
                gameObject.collider.isTrigger = true;
            }
            lj_Scale -= (Time.deltaTime * 5);
            gameObject.transform.localScale = lj_Originate_Scale * lj_Scale;

            if (lj_Scale <= 0)
            {
                gameObject.SetActive(false);
            }
        }
	}


    void OnTriggerEnter(Collider other)
    {
        // While shrinking, the brick no longer reacts, so it cannot hand out balls again as it
        // disappears.
        if (lj_EatBall_BOO) { return; }
        
        //撞到的物體。在球控制中心掛上這個
        if (other.transform.tag == "Ball")
        {
            //呼叫加入球在這個速度附近的其他球的方法       這個方法是在Ball_Control_CS中
            other.GetComponent<ballController>().LJ_Add_Ball_Other_Speed_Eat_Ball_FUN();
            return;
        }

    }
}
