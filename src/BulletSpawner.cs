/*
 * Spawns one Bullet copy at this transform and pushes it forward by force on the frame after
 * Gun.Spa raises the static Doo.
 */
using UnityEngine;

[System.Serializable]
public class BulletSpawner : MonoBehaviour {

	static public bool Doo;	
	public float force = 300 ;
	public GameObject Bullet;

	// Update is called once per frame
	void  Update (){
		if (Doo)
		{
		GameObject clone = Instantiate(Bullet, transform.position, transform.rotation);
		clone.GetComponent<Rigidbody>().AddForce(transform.forward * force);	
		// Clearing Doo makes each raise produce exactly one bullet.
		Doo=false;
		}
		
	}
}
