/*
 * Obj holds the scene objects a gun drives, and Shootx holds its settings, with nested timing,
 * sound and aim groups. Each frame, Gun picks hip or aim pose from grounded, running and Fire2
 * state. It eases the field of view and gun position, picks the sway clip, fires on Fire1, and
 * reloads when empty or on R. Shoot, Reload and Reload2 clear CanFire, CanReload and CanChangeGun
 * while they run and set them again at the end. Shoot reaches other scripts only through their
 * static flags, which those scripts read and clear in their own updates.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Obj {
public GameObject TextObj;
public GameObject FireObj;
public GameObject ReloadObj;
public GameObject Fps;
public GameObject Silincer;
}

[System.Serializable]
public class Shootx  {

public int Ammo;
public int LeftAmmo;
public int ClipAmmo;
public bool OneFire=false;
public string SpecialFireName="Fire";
public string SpecialReloadName="Reload";
public float Zoom;
public float Damage;
  public float Recoil;
  public float AimSensitivity=2;
  public bool Silinced;
  public Sway RandomShoot=Sway.X1;
  /// <summary>
  /// The enum values do not follow declaration order: X1 is 0, X2 is 1, X3 is 2 and X0 is 123.
  /// EquitmentSelect does arithmetic on these numbers.
  /// </summary>
  [System.Serializable]
  public enum Sway{X0=123,X1=0,X2=1,X3=2};

[System.Serializable]
public class Tim {
public float ReloadTime=1;
public float FireTime=0.5f;
public float TakesTime=0.5f;
/// <summary>
/// Delay before Spa raises BulletSpawner.Doo; Update clamps it so it never exceeds FireTime.
/// </summary>
public float FireBulletTime;
}
public Tim TimeOptions=new Tim();


[System.Serializable]
public class Ses {
public AudioClip ReloadSound;
public AudioClip FireSound;
public AudioClip FireSilincerSound;
}
public Ses Sounds=new Ses();

[System.Serializable]
public class Aim{
public Vector3 NormalPoz;
public Vector3 AimPoz;
public float Speed=3;
}
public Aim AimOption=new Aim();

}

[System.Serializable]
public class Gun : MonoBehaviour {
public Obj Objects=new Obj();
public Shootx GunOptions=new Shootx();

public bool FireNow;
/// <summary>
/// ChangeGunAnim reads CanChangeGun and writes CanFire on both guns during a swap.
/// </summary>
internal bool CanChangeGun;
internal bool CanFire;
private bool CanReload;

/// <summary>
/// Every action flag starts false, so the gun cannot fire, reload or be swapped until TakesTime
/// seconds have passed.
/// </summary>
public IEnumerator Start () {
	yield return new WaitForSeconds(GunOptions.TimeOptions.TakesTime);
	CanFire=true;
	CanReload=true;
	CanChangeGun=true;
}


// Update is called once per frame
void  Update (){
		
        //No text mesh on player so look for it
		if (Objects.TextObj==null)
		Objects.TextObj=GameObject.FindGameObjectWithTag("PlayerText");
		
		if (GunOptions.Silinced==true)
		Objects.Silincer.active=true;
		else
		Objects.Silincer.active=false;
		
		//Fire
		if (FireNow==true)
		{
			// FireNow lets other code request a shot; it is cleared at once, so each request fires
			// only once.
			StartCoroutine(Shoot());
			FireNow=false;
		}
		AimSpeed.Speed=GunOptions.AimSensitivity;
		
    //Is Not On Ground?
		if (Objects.Fps.GetComponent<CharacterMotor>().grounded==false)
		{
			// While airborne, the field of view eases back to 60, the gun returns to NormalPoz and
			// aiming is turned off.
			Zoom.FieldOfView=Mathf.Lerp(Zoom.FieldOfView,60,Time.deltaTime*GunOptions.AimOption.Speed);
			
			// Maps the Sway setting to a RandomShoot clip: X1, X2 and X3 give 0, 1 and 2, and X0
			// gives -1, the idle clip.
			if (GunOptions.RandomShoot==Shootx.Sway.X1)
			RandomShoot.ClipIndex=0;
			else if (GunOptions.RandomShoot==Shootx.Sway.X2)
			RandomShoot.ClipIndex=1;
			else if (GunOptions.RandomShoot==Shootx.Sway.X3)
			RandomShoot.ClipIndex=2;
			else if (GunOptions.RandomShoot==Shootx.Sway.X0)
			RandomShoot.ClipIndex=-1;
							
			CharacterMotor.isAim=false;
			transform.localPosition = Vector3.Lerp(transform.localPosition, GunOptions.AimOption.NormalPoz, GunOptions.AimOption.Speed * Time.deltaTime);
		}
			
			
			//FireTime
			if (GunOptions.TimeOptions.FireBulletTime>GunOptions.TimeOptions.FireTime)
			GunOptions.TimeOptions.FireBulletTime=GunOptions.TimeOptions.FireTime;
			


			//Crouch Aim and Hip Position
			if (Crouch.crouching==true)
			GunOptions.AimOption.NormalPoz=new Vector3(0,-0.01f,0);			
			else
			GunOptions.AimOption.NormalPoz=new Vector3(0,0,0);	
		
      //Update Ammo
		if (Objects.TextObj != null)
		Objects.TextObj.GetComponent<UnityEngine.UI.Text>().text=""+GunOptions.Ammo+"||"+GunOptions.LeftAmmo;		

		// On the ground, running takes priority over aiming, and firing is checked only in this
		// branch.
		if (Objects.Fps.GetComponent<CharacterMotor>().grounded==true)
		{
      //is Running
			if (CharacterMotor.isRun==true)
			{
				Zoom.FieldOfView=Mathf.Lerp(Zoom.FieldOfView,60,Time.deltaTime*GunOptions.AimOption.Speed);
				
				if (GunOptions.RandomShoot==Shootx.Sway.X1)
				RandomShoot.ClipIndex=0;
				else if (GunOptions.RandomShoot==Shootx.Sway.X2)
				RandomShoot.ClipIndex=1;
				else if (GunOptions.RandomShoot==Shootx.Sway.X3)
				RandomShoot.ClipIndex=2;
				else if (GunOptions.RandomShoot==Shootx.Sway.X0)
				RandomShoot.ClipIndex=-1;
				
				
				
				CharacterMotor.isAim=false;
				transform.localPosition = Vector3.Lerp(transform.localPosition, GunOptions.AimOption.NormalPoz, GunOptions.AimOption.Speed * Time.deltaTime);			
			}			
        //Aim
			else if (Input.GetButton("Fire2"))	
			{	
				CharacterMotor.isAim=true;
				// A Lerp with t = deltaTime*Speed covers a fraction of the remaining gap each
				// frame; at Speed 3 and 60 fps that is about 5% toward GunOptions.Zoom.
				Zoom.FieldOfView=Mathf.Lerp(Zoom.FieldOfView,GunOptions.Zoom,Time.deltaTime*GunOptions.AimOption.Speed);


				// -1 selects the idle clip, so aiming stops the sway animation.
				RandomShoot.ClipIndex=-1;
				
				transform.localPosition = Vector3.Lerp(transform.localPosition, GunOptions.AimOption.AimPoz, GunOptions.AimOption.Speed * Time.deltaTime);
			}

				// This check runs even while running, easing back to hip FOV and NormalPoz
				// whenever Fire2 is up.
				if (!Input.GetButton("Fire2"))
				{
					Zoom.FieldOfView=Mathf.Lerp(Zoom.FieldOfView,60,Time.deltaTime*GunOptions.AimOption.Speed);
					
					if (GunOptions.RandomShoot==Shootx.Sway.X1)
						RandomShoot.ClipIndex=0;
					else if (GunOptions.RandomShoot==Shootx.Sway.X2)
						RandomShoot.ClipIndex=1;
					else if (GunOptions.RandomShoot==Shootx.Sway.X3)
						RandomShoot.ClipIndex=2;
					else if (GunOptions.RandomShoot==Shootx.Sway.X0)
						RandomShoot.ClipIndex=-1;
							
					CharacterMotor.isAim=false;
					transform.localPosition = Vector3.Lerp(transform.localPosition, GunOptions.AimOption.NormalPoz, GunOptions.AimOption.Speed * Time.deltaTime);			
				
				}

        //Can Fire? + One Fire?
				if (Run.Runing==false)
				if (CanFire==true&&GunOptions.Ammo>0)
				if (GunOptions.OneFire==true)
				{
					// With OneFire, each shot needs a fresh press; otherwise, holding Fire1 fires
					// again each time CanFire returns, once per FireTime.
					if (Input.GetButtonDown("Fire1"))
					StartCoroutine(Shoot());
				}
				else if (Input.GetButton("Fire1"))
					StartCoroutine(Shoot());
		}
		
    //Ammo Bitti?
		if (GunOptions.Ammo==0)
		if (GunOptions.LeftAmmo>0)
		if (CanReload==true)
		StartCoroutine(Reload2());
		
    //Elle Reload
		if (Input.GetKeyDown("r"))
		if (CanReload==true)
    if(GunOptions.LeftAmmo>0)
if (GunOptions.Ammo!=GunOptions.ClipAmmo)
    StartCoroutine(Reload());
}

/// <summary>
/// Blocks further shots, reloads and swaps for FireTime seconds, spends one round, and signals the
/// ray, recoil, flash and bullet scripts through their static fields.
/// </summary>
public IEnumerator  Shoot ()
{
	//Gun Cannot Chance
	CanChangeGun=false;
	//Reload
	CanReload=false;

	//Fire
	CanFire=false;

	//Bullet
	ShootGunBullet.Doo=true;
	//Recoil
	Recoil.Doo=true;

	//Flash
	if (GunOptions.Silinced==false)
	{
	MuzzleFlashRot.Fire=true;
	GetComponent<AudioSource>().PlayOneShot(GunOptions.Sounds.FireSound, 0.7f);
	}
	else
	GetComponent<AudioSource>().PlayOneShot(GunOptions.Sounds.FireSilincerSound, 0.7f);

	//Damage
	Recoil.Damage=GunOptions.Recoil;
	// A silenced shot passes half its damage to the ray, so Damage 40 gives 20.
	if (GunOptions.Silinced==true)
	ShootGunBullet.Damage=GunOptions.Damage/2;
	else
	ShootGunBullet.Damage=GunOptions.Damage;

	// The physical bullet spawns FireBulletTime later, while the ray fires on ShootGunBullet's
	// next Update.
	Invoke("Spa",GunOptions.TimeOptions.FireBulletTime);
	
		
		//Play Fire
		Objects.FireObj.GetComponent<Animation>().Rewind(GunOptions.SpecialFireName);
		Objects.FireObj.GetComponent<Animation>().Play(GunOptions.SpecialFireName);
		// Rewinding before Play restarts the clip even if the previous shot's animation is still
		// playing.
		GetComponent<Animation>().Rewind("Fire");
		GetComponent<Animation>().Play("Fire");
		
		//Lower 1 Ammo
		GunOptions.Ammo=GunOptions.Ammo-1;
				
		//Wait Fire Time
		yield return new WaitForSeconds(GunOptions.TimeOptions.FireTime);
		CanFire=true;
		CanReload=true;
		CanChangeGun=true;		
}
public void Spa(){
	BulletSpawner.Doo=true;
}
/// <summary>
/// Manual reload started by R. Unlike Reload2, it also plays the reload animation on ReloadObj.
/// </summary>
public IEnumerator  Reload ()
{
CanFire=false;

CanReload=false;	

CanChangeGun=false;
	
GetComponent<AudioSource>().PlayOneShot(GunOptions.Sounds.ReloadSound, 0.7f);

GetComponent<Animation>().Play("Reload");

Objects.ReloadObj.GetComponent<Animation>().Play(GunOptions.SpecialReloadName);


// Ammo moves only after the wait, so the counts do not change while the animation plays.
yield return new WaitForSeconds(GunOptions.TimeOptions.ReloadTime);


// Needed is the number of rounds that fill the clip. With ClipAmmo 30, Ammo 12 and LeftAmmo 10,
// Needed is 18 and Spare is -8, so the else branch gives Ammo 22 and LeftAmmo 0.
var Needed=GunOptions.ClipAmmo-GunOptions.Ammo;
var Spare=GunOptions.LeftAmmo-Needed;

// With enough spare rounds, exactly Needed rounds move and the clip ends full.
if (Spare>=0)
{
GunOptions.LeftAmmo=GunOptions.LeftAmmo-Needed;

GunOptions.Ammo=GunOptions.Ammo+Needed;
}
else
{

// With too few spare rounds, all of them move into the clip and LeftAmmo ends at 0.
GunOptions.Ammo=GunOptions.Ammo+GunOptions.LeftAmmo;

GunOptions.LeftAmmo=GunOptions.LeftAmmo-GunOptions.LeftAmmo;
}
CanFire=true;

CanChangeGun=true;
CanReload=true;


}

/// <summary>
/// Automatic reload that Update starts when the clip is empty. For example, with ClipAmmo 30, Ammo
/// 0 and LeftAmmo 50, Needed is 30 and Spare is 20, so Ammo becomes 30 and LeftAmmo 20.
/// </summary>
public IEnumerator Reload2 () {
  CanReload = false;

  CanFire = false;  

  CanChangeGun = false;
	
  GetComponent<AudioSource>().PlayOneShot(GunOptions.Sounds.ReloadSound, 0.7f);
	
  GetComponent<Animation>().Play("Reload");
	
  yield return new WaitForSeconds(GunOptions.TimeOptions.ReloadTime);


  var Needed = GunOptions.ClipAmmo - GunOptions.Ammo;
  var Spare = GunOptions.LeftAmmo - Needed;

  if (Spare >= 0)
  {
    GunOptions.LeftAmmo = GunOptions.LeftAmmo - Needed;
		
    GunOptions.Ammo = GunOptions.Ammo + Needed;
  }
  else
  {
    GunOptions.Ammo = GunOptions.Ammo + GunOptions.LeftAmmo;

    GunOptions.LeftAmmo = GunOptions.LeftAmmo - GunOptions.LeftAmmo;
  }

  CanFire = true;
	
  CanChangeGun = true;

  CanReload = true;
}
}
