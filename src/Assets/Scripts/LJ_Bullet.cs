/*
 * A projectile that is given an upward speed of 40 and destroyed after 5 s or on contact. It
 * damages "Brick" objects through blockScript and presses opaque key buttons. It sets off
 * "Brick_Boom" bricks without stopping, and opaque walls and "Brick_Black" absorb it.
 */
using UnityEngine;

public class LJ_Bullet : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        rigidbody.velocity = new Vector3(0, 40, 0);
        Destroy(gameObject, 5);
	}

	

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Wall")
        {
            // A wall whose material alpha is below 1 does not stop the bullet.
            if(other.renderer.material.color.a < 1)
            {
                return;
            }
            Destroy(gameObject);
            return;
        }


        if (other.transform.tag == "Brick")
        {

            if (other.GetComponent<blockScript>() != null)
            {
                other.GetComponent<blockScript>().LJ_ReactToCollision_FUN();
                Destroy(gameObject);
            }
            return;
        }

        if (other.transform.tag == "Brick_Black")
        {

            Destroy(gameObject);
            return;
        }

        if (other.transform.tag == "Button_Key")
        {
            // LJ_Brick_Key tints an open key to alpha 0.3, so the bullet passes it instead of
            // being used up.
            if (other.renderer.material.color.a < 1)
            {
                return;
            }
            other.GetComponent<LJ_Brick_Key>().LJ_Key_Start_FUN();
            Destroy(gameObject);
            return;
        }

        if (other.transform.tag == "Brick_Boom")
        {
            other.GetComponent<LJ_Brick_Boom>().LJ_Start_Boom_FUN();
            return;
        }


    }
}
