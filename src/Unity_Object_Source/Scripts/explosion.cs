/*
 * Spawns 99 copies of explosionParticle at start, filling a 2 by 5 by 10 grid spaced 0.2 apart
 * around the object minus its own cell, each with this object's material and a random rotation. It
 * then applies a small explosion force to rigidbodies within 0.2 and is destroyed about a second
 * after its first Update.
 */
using UnityEngine;

public class explosion : MonoBehaviour {

    public GameObject explosionParticle;
    // Use this for initialization
    void Start () {

	for(int i= -1; i<1 ; i++)
	{
		for(int j= -2; j<3 ; j++)
		{
			for(int k= -5; k<5 ; k++)
			{
				if(k != 0 || j != 0 || i != 0)
				{
					GameObject tempParticle = (GameObject) Instantiate(explosionParticle, new Vector3(transform.position.x + k*0.2f, transform.position.y + j*0.2f, transform.position.z + i*0.2f), Quaternion.identity);
					tempParticle.renderer.material = renderer.material;
					tempParticle.transform.Rotate(new Vector3(Random.value*360,Random.value*360,Random.value*360));
				}
			}
		}
	}

       Vector3 myPos = transform.position;
        Collider[] objectCollider = Physics.OverlapSphere(myPos, 0.2f);
        foreach (Collider col in objectCollider)
        {
            if (!col) { continue; }
            if (col.rigidbody)
            {
                col.rigidbody.AddExplosionForce(1.0f, myPos, 0.2f, 10.0f);
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
		Destroy (gameObject, 1);
	}
}
