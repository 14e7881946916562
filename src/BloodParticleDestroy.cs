/*
 * Plays one of three blood clips at this object's position when Just is set, then destroys the
 * object after Timx seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BloodParticleDestroy : MonoBehaviour {

	public AudioClip Blood1;
	public AudioClip Blood2;
	public AudioClip Blood3;
	public int Sayi;
	public float Timx=0.45f;
	public bool Just;
	
IEnumerator Start () {
		if (Just)
		{
			// Integer Random.Range excludes its upper bound, so Sayi is 1, 2 or 3, one value per
			// clip.
			Sayi=Random.Range(1,4);
			if (Sayi==1)
			AudioSource.PlayClipAtPoint(Blood1, this.transform.position);
			if (Sayi==2)
			AudioSource.PlayClipAtPoint(Blood2, this.transform.position);
			if (Sayi==3)
			AudioSource.PlayClipAtPoint(Blood3, this.transform.position);
		}
		
		yield return new WaitForSeconds(Timx);
		Destroy(this.gameObject);
	}
}
