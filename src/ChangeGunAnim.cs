/*
 * Swaps between two guns from Guns when key 1 is pressed. Update starts ChangeGun only while Can
 * is true and the current gun allows a change. The coroutine plays take-out and take-in animations
 * over two half-second waits, disables the old gun object and enables the new one, then swaps
 * CurrentGun and NextGun so the next press switches back.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ChangeGunAnim : MonoBehaviour {
	public GameObject CurrentGun;
	public GameObject NextGun;
	public bool Can=true;
	public GameObject Anim;
	public GameObject[] Guns;
	public int FirtsGun;
	public int SecondaryGun;

	public void Start ()
	{
		Guns[FirtsGun].active=true;
		CurrentGun=Guns[FirtsGun];
		NextGun=Guns[SecondaryGun];
	}
	public void Update ()
	{
		if (FirtsGun>Guns.Length-1)
		FirtsGun=Guns.Length-1;
		
		if (SecondaryGun>Guns.Length-1)
		SecondaryGun=Guns.Length-1;
			
		if (Can)
		{
			if (Input.GetKeyDown("1")&&CurrentGun.GetComponent<Gun>().CanChangeGun)
			StartCoroutine( ChangeGun());
		}
	}
	
	public IEnumerator ChangeGun ()
{
		// Can stays false for the full second, so repeated presses cannot start overlapping swaps.
		Can=false;
		Anim.GetComponent<Animation>().Play("TakeIn");
		CurrentGun.GetComponent<Animation>().Play("TakeOut");
		CurrentGun.GetComponent<Gun>().CanFire=false;
		yield return new WaitForSeconds(0.5f);
		NextGun.GetComponent<Gun>().CanFire=false;
		Anim.GetComponent<Animation>().Play("TakeOut");
		CurrentGun.active=false;
		NextGun.active=true;
		NextGun.GetComponent<Animation>().Play("TakeIn");
		yield return new WaitForSeconds(0.5f);
		// CurrentGun and NextGun trade places here, and firing is allowed only after the new gun
		// is current.
		var Save=CurrentGun;
		CurrentGun=NextGun;
		NextGun=Save;
		CurrentGun.GetComponent<Gun>().CanFire=true;
		Can=true;
	}
}
