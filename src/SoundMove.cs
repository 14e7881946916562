/*
 * Plays footstep, jump and landing sounds chosen by the surface under the player. Each frame,
 * Update picks a step interval from the run, crouch or normal state and casts a ray down to turn
 * the hit object's tag into Ground. While the player is grounded with WASD held, it schedules
 * Randomx after that interval, and Randomx plays one of four clips and re-arms Can. Jumpx and Fall
 * share Ground and match the message names that Jump sends.
 */
using UnityEngine;

[System.Serializable]
public class Met
{	
	public AudioClip MoveSound1;
	public AudioClip MoveSound2;
	public AudioClip MoveSound3;
	public AudioClip MoveSound4;
	
	public AudioClip JumpSound;
	
	public AudioClip FallSound;
}

[System.Serializable]
public class Dir
{	
	public AudioClip MoveSound1;
	public AudioClip MoveSound2;
	public AudioClip MoveSound3;
	public AudioClip MoveSound4;
	
	public AudioClip JumpSound;
	
	public AudioClip FallSound;
}

[System.Serializable]
public class Roc
{	
	public AudioClip MoveSound1;
	public AudioClip MoveSound2;
	public AudioClip MoveSound3;
	public AudioClip MoveSound4;
	
	public AudioClip JumpSound;
	
	public AudioClip FallSound;
}

[System.Serializable]
public class Woo
{	
	public AudioClip MoveSound1;
	public AudioClip MoveSound2;
	public AudioClip MoveSound3;
	public AudioClip MoveSound4;
	
	public AudioClip JumpSound;
	
	public AudioClip FallSound;
}

[System.Serializable]
public class Wat
{	
	public AudioClip MoveSound1;
	public AudioClip MoveSound2;
	public AudioClip MoveSound3;
	public AudioClip MoveSound4;
	
	public AudioClip JumpSound;
	
	public AudioClip FallSound;
}

[System.Serializable]
public class SoundMove : MonoBehaviour
{	
	public string Ground;
	
	public bool isMove;
	
	/// <summary>
	/// These are the seconds between steps, so with these defaults running steps fastest and
	/// crouching slowest.
	/// </summary>
	public float CrouchSpeed = 0.8f;
	public float NormalSpeed = 0.5f;
	public float RunSpeed = 0.3f;
	
	public float Speed;
	
	/// <summary>
	/// Holds the last random step index, from 1 to 4.
	/// </summary>
	public int Sayi;

	public GameObject Fps;
	
	public Met MetalSounds = new Met();
	public Dir DirtSounds = new Dir();
	public Roc RockSounds = new Roc();
	public Woo WoodSounds = new Woo();
	public Wat WaterSounds = new Wat();
	
	public RaycastHit hit;
	
	public void Jumpx()
	{
	// Untagged and Concrete both use the rock clips. Setting the clip and calling Play replaces
	// whatever the source was playing, and an unmatched Ground replays the last assigned clip.
	if(Ground == "Untagged")
	GetComponent<AudioSource>().clip = RockSounds.JumpSound;
	if(Ground == "Metal")
	GetComponent<AudioSource>().clip = MetalSounds.JumpSound;
	else if(Ground == "Concrete")
	GetComponent<AudioSource>().clip = RockSounds.JumpSound;
	else if(Ground == "Dirt")
	GetComponent<AudioSource>().clip = DirtSounds.JumpSound;
	else if(Ground == "Wood")
	GetComponent<AudioSource>().clip = WoodSounds.JumpSound;
	else if(Ground == "Water")
	GetComponent<AudioSource>().clip = WaterSounds.JumpSound;
	GetComponent<AudioSource>().Play();
	}
	
	public void Fall()
	{
	// PlayOneShot at 0.7 volume layers the landing sound over the current clip instead of
	// replacing it.
	if(Ground == "Untagged")
	GetComponent<AudioSource>().PlayOneShot(RockSounds.FallSound, 0.7F);
	if(Ground == "Metal")
	GetComponent<AudioSource>().PlayOneShot(MetalSounds.FallSound, 0.7F);
	else if(Ground == "Concrete")
	GetComponent<AudioSource>().PlayOneShot(RockSounds.FallSound, 0.7F);
	else if(Ground == "Dirt")
	GetComponent<AudioSource>().PlayOneShot(DirtSounds.FallSound, 0.7F);
	else if(Ground == "Wood")
	GetComponent<AudioSource>().PlayOneShot(WoodSounds.FallSound, 0.7F);
	else if(Ground == "Water")
	GetComponent<AudioSource>().PlayOneShot(WaterSounds.FallSound, 0.7F);
	}
	
	public void Randomx()
	{
	// Integer Random.Range excludes the upper bound, so Sayi is 1 to 4 and every branch below can
	// be reached.
	Sayi = Random.Range(1, 5);
	if(Ground == "Untagged")
	if(Sayi == 1)
	GetComponent<AudioSource>().clip = RockSounds.MoveSound1;
	else if(Sayi == 2)
	GetComponent<AudioSource>().clip = RockSounds.MoveSound2;
	else if(Sayi == 3)
	GetComponent<AudioSource>().clip = RockSounds.MoveSound3;
	else if(Sayi == 4)
	GetComponent<AudioSource>().clip = RockSounds.MoveSound4;
	if(Ground == "Metal")
	{
	if(Sayi == 1)
	GetComponent<AudioSource>().clip = MetalSounds.MoveSound1;
	else if(Sayi == 2)
	GetComponent<AudioSource>().clip = MetalSounds.MoveSound2;
	else if(Sayi == 3)
	GetComponent<AudioSource>().clip = MetalSounds.MoveSound3;
	else if(Sayi == 4)
	GetComponent<AudioSource>().clip = MetalSounds.MoveSound4;
	}
	else if(Ground == "Concrete")
	{
	if(Sayi == 1)
	GetComponent<AudioSource>().clip = RockSounds.MoveSound1;
	else if(Sayi == 2)
	GetComponent<AudioSource>().clip = RockSounds.MoveSound2;
	else if(Sayi == 3)
	GetComponent<AudioSource>().clip = RockSounds.MoveSound3;
	else if(Sayi == 4)
	GetComponent<AudioSource>().clip = RockSounds.MoveSound4;
	}
	else if(Ground == "Dirt")
	{
	if(Sayi == 1)
	GetComponent<AudioSource>().clip = DirtSounds.MoveSound1;
	else if(Sayi == 2)
	GetComponent<AudioSource>().clip = DirtSounds.MoveSound2;
	else if(Sayi == 3)
	GetComponent<AudioSource>().clip = DirtSounds.MoveSound3;
	else if(Sayi == 4)
	GetComponent<AudioSource>().clip = DirtSounds.MoveSound4;
	}
	else if(Ground == "Wood")
	{
	if(Sayi == 1)
	GetComponent<AudioSource>().clip = WoodSounds.MoveSound1;
	else if(Sayi == 2)
	GetComponent<AudioSource>().clip = WoodSounds.MoveSound2;
	else if(Sayi == 3)
	GetComponent<AudioSource>().clip = WoodSounds.MoveSound3;
	else if(Sayi == 4)
	GetComponent<AudioSource>().clip = WoodSounds.MoveSound4;
	}
	else if(Ground == "Water")
	if(Sayi == 1)
	GetComponent<AudioSource>().clip = WaterSounds.MoveSound1;
	else if(Sayi == 2)
	GetComponent<AudioSource>().clip = WaterSounds.MoveSound2;
	else if(Sayi == 3)
	GetComponent<AudioSource>().clip = WaterSounds.MoveSound3;
	else if(Sayi == 4)
	GetComponent<AudioSource>().clip = WaterSounds.MoveSound4;
	
	GetComponent<AudioSource>().Play();
	// Re-arming Can here is what lets Update schedule the next step, one per Speed interval.
	Can = true;
	}
	
	/// <summary>
	/// Can is false while a Randomx call is pending, which blocks Update from queueing another
	/// step.
	/// </summary>
	public bool Can = true;
	
	void Update () 
	{
		// Running takes priority over crouching when both flags are set.
		if(CharacterMotor.isRun == true)
		Speed = RunSpeed;
		else if(CharacterMotor.isCrouch == true)
		Speed = CrouchSpeed;
		else
		Speed = NormalSpeed;
		
		// Ground keeps its previous value when the ray finds nothing within 5 units or hits an
		// unlisted tag. TargetMetal and TargetWood map to the same surfaces as Metal and Wood.
		if(Physics.Raycast(transform.position, Vector3.down, out hit, 5))
		if(hit.collider.gameObject.tag == "TargetMetal") 
		Ground = "Metal";
		else if(hit.collider.gameObject.tag == "TargetWood") 
		Ground = "Wood";
		else if(hit.collider.gameObject.tag == "Untagged") 
		Ground = "Untagged";
		else if(hit.collider.gameObject.tag == "Concrete") 
		Ground = "Concrete";
		else if(hit.collider.gameObject.tag == "Metal") 
		Ground = "Metal";
		else if(hit.collider.gameObject.tag == "Dirt") 
		Ground = "Dirt";
		else if(hit.collider.gameObject.tag == "Wood") 
		Ground = "Wood";
		else if(hit.collider.gameObject.tag == "Water") 
		Ground = "Water";
		
		if(Fps.GetComponent<CharacterMotor>().grounded == true) 
		{
		// Any single WASD key counts as moving.
		if(Input.GetKey("w")) 
		isMove = true;
		else if(Input.GetKey("s")) 
		isMove = true;
		else if(Input.GetKey("a")) 
		isMove = true;
		else if(Input.GetKey("d"))
		isMove = true; 
		else 
		isMove = false; 
		}
		else 
		{ 
		// Leaving the ground drops any pending step and re-arms Can, so the first step after
		// landing waits a full interval again.
		CancelInvoke(); 
		Can = true; 
		isMove = false; 
		}                             
		
		if(isMove && Can) 
		{ 
		// Example: walking with a NormalSpeed of 0.5 gives a step every 0.5 seconds, since Randomx
		// runs, sets Can, and the next frame queues another call.
		Invoke("Randomx", Speed); 
		Can = false;
		}
	}
}
