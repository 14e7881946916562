/*
 * Fires the shot ray. When Gun raises the static Doo, the next Update launches a tracer and casts
 * a ray forward with no distance limit. It places an impact prefab chosen by the hit collider's
 * tag at the hit point, parented to the hit object. Player and target tags also receive
 * ApplyDamage with the static Damage and raise Hitted.Doo to show the hit marker. Doo is cleared
 * whether or not anything was hit.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Objb {
	public GameObject Wood;
	public GameObject Metal;
	public GameObject Water;
	public GameObject Dirt;
	public GameObject Rock;
	public GameObject Blood;
	public GameObject Ray;
}

[System.Serializable]
public class ShootGunBullet : MonoBehaviour {
static public bool Doo;
static public float Damage;
/// <summary>
/// Last raycast result, overwritten by each shot.
/// </summary>
public RaycastHit hit;
public float RayForce=10000;
public Objb Particles=new Objb();


void Update (){
	
	if (Doo)
	{
	Ram();
	
	if (Physics.Raycast (transform.position, transform.forward, out hit))
	{
	// Turns the prefab's forward axis onto the surface normal, so effects point out of the
	// surface.
	var trans=Quaternion.FromToRotation(Vector3.forward,hit.normal);
	
		// Untagged hits use the rock effect. This test stands apart from the chain below, which
		// begins with Concrete.
		if (hit.collider.gameObject.tag == "Untagged")
		{
				var Effect=GameObject.Instantiate(Particles.Rock,hit.point,trans);
				Effect.transform.parent=hit.collider.gameObject.transform;
		}

		if (hit.collider.gameObject.tag == "Concrete")
		{
				var Effect=GameObject.Instantiate(Particles.Rock,hit.point,trans);
				Effect.transform.parent=hit.collider.gameObject.transform;
		}

		else if (hit.collider.gameObject.tag == "Metal")
		{
				var Effect=GameObject.Instantiate(Particles.Metal,hit.point,trans);
				Effect.transform.parent=hit.collider.gameObject.transform;
		}

		else if (hit.collider.gameObject.tag == "Water")
		{
				// The water effect keeps world orientation instead of following the normal.
				var Effect=GameObject.Instantiate(Particles.Water,hit.point,Quaternion.identity);
				Effect.transform.parent=hit.collider.gameObject.transform;
			}

		else if (hit.collider.gameObject.tag == "Dirt")
		{
				var Effect=GameObject.Instantiate(Particles.Dirt,hit.point,trans);
				Effect.transform.parent=hit.collider.gameObject.transform;
		}

		else if (hit.collider.gameObject.tag == "Wood")
		{
				var Effect=GameObject.Instantiate(Particles.Wood,hit.point,trans);
				Effect.transform.parent=hit.collider.gameObject.transform;
		}
		else if (hit.collider.gameObject.tag == "Player")
		{
				// SendMessage calls ApplyDamage on every component of the hit object that defines
				// it. By default, Unity logs an error if none does.
				hit.collider.gameObject.SendMessage("ApplyDamage", Damage);
				Hitted.Doo=true;
				var Effect=GameObject.Instantiate(Particles.Blood,hit.point,trans);
				Effect.transform.parent=hit.collider.gameObject.transform;
		}
		else if (hit.collider.gameObject.tag == "TargetWood")
		{
				hit.collider.gameObject.SendMessage("ApplyDamage", Damage);
				Hitted.Doo=true;
				var Effect=GameObject.Instantiate(Particles.Wood,hit.point,trans);
				Effect.transform.parent=hit.collider.gameObject.transform;
		}
		else if (hit.collider.gameObject.tag == "TargetMetal")
		{
				hit.collider.gameObject.SendMessage("ApplyDamage", Damage);
				Hitted.Doo=true;
				var Effect=GameObject.Instantiate(Particles.Metal,hit.point,trans);
				Effect.transform.parent=hit.collider.gameObject.transform;
		}
	}
		// Cleared after the cast, so each raise of Doo produces one ray and one tracer.
		Doo=false;
	}
}

/// <summary>
/// Spawns the Ray prefab at the object named FlashHere, using this transform's rotation, and pushes
/// it forward by RayForce. The prefab needs a Rigidbody.
/// </summary>
public void  Ram (){
GameObject Tracer=GameObject.Instantiate(Particles.Ray, GameObject.Find("FlashHere").transform.position, transform.rotation);
Tracer.GetComponent<Rigidbody>().AddForce(transform.forward*RayForce);
}


}
