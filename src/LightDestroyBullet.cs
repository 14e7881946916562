/*
 * Destroys this object after 3.5 seconds or as soon as it enters any trigger, whichever comes
 * first.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LightDestroyBullet : MonoBehaviour {

	// Use this for initialization
	IEnumerator  Start (){
		yield return new WaitForSeconds(3.5f);
		Destroy(gameObject);
	}
	
	void  OnTriggerEnter ( Collider col  ){
	
			if(col)
			{
			Destroy(gameObject);
			}
	
	
	}
}
