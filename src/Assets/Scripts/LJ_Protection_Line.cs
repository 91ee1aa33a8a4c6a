/*
 * A one-time guard that disappears when a ball hits it. If the ball is moving down, its vertical
 * velocity is flipped, so (3, -8, 0) becomes (3, 8, 0).
 */
using UnityEngine;

public class LJ_Protection_Line : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}


    //被撞到則此物消失
    void OnCollisionEnter(Collision target)
    {
        if (target.transform.tag == "Ball")
        {
            gameObject.SetActive(false);

            //如果球的其中y速度是往下 則轉換成往上
            if (target.gameObject.rigidbody.velocity.y < 0)
            {
                
                    target.gameObject.rigidbody.velocity = new Vector3(target.gameObject.rigidbody.velocity.x, -target.gameObject.rigidbody.velocity.y, target.gameObject.rigidbody.velocity.z);
                
            }
        }
    }
}
