/*
 * A carrot pickup that starts hidden and untouchable. It stays that way until its collider and
 * image are enabled and LJ_CanEat is true. After that, a ball or the "PlayerSkill_AttackRangeBig"
 * object touching it deactivates it and reports the catch to LJ_Scene_Control_Center.
 */
using UnityEngine;

public class LJ_Brick_Eat_Carrot : MonoBehaviour {
    LJ_Scene_Control_Center lj_Scene_Control_Center_CS;
    public MeshRenderer LJ_Image_MR;

    gameManager lj_gameManager_CS;

    public bool LJ_CanEat;

	// Use this for initialization
    void Start()
    {
        if (GameObject.Find("MainScript"))
        {
            lj_Scene_Control_Center_CS = GameObject.Find("MainScript").GetComponent<LJ_Scene_Control_Center>();
        }

        LJ_CanEat = false;
        // With the collider disabled no trigger can fire, so setting LJ_CanEat alone does not make
        // the carrot collectable.
        gameObject.collider.enabled = false;
        LJ_Image_MR.enabled = false;
	}

    void OnTriggerEnter(Collider other)
    {
        if (!LJ_CanEat)
        {
            return;
        }

        //撞到球
        if (other.transform.tag == "Ball")
        {
            gameObject.SetActive(false);
            lj_Scene_Control_Center_CS.LJ_Eat_Carrot_Count_FUN();
            return;
        }

        //撞到破壞球
        if (other.transform.tag == "PlayerSkill_AttackRangeBig")
        {
            gameObject.SetActive(false);
            lj_Scene_Control_Center_CS.LJ_Eat_Carrot_Count_FUN();
            return;
        }

    }



}
