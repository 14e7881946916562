/*
 * Drives walk animation clips from WASD while CharacterMotor reports the player grounded, with Did
 * recording whether a walk clip is active. Crouch or aim selects the MoveOnc/MoveOffc pair, and
 * otherwise MoveOn/MoveOff is used. The stop clip plays once when all four keys are up or the
 * player leaves the ground. While the player is not walking, a rotated transform is reset to zero
 * by Falsem after 0.6 seconds, and walking cancels that pending reset.
 */
using UnityEngine;

[System.Serializable]
public class Move : MonoBehaviour
{
	public GameObject Fps;
	
	public bool Did;
	
	public void Falsem()
	{
	// CancelInvoke with no name also clears the extra Falsem calls queued by each earlier
	// non-walking frame.
	CancelInvoke();
	
	if(transform.localEulerAngles != Vector3.zero)
	transform.localEulerAngles = Vector3.zero;
	}
	
	void Update ()
	{

		// This runs before this frame's input is read, so the value of Did from the previous frame
		// decides whether the reset is cancelled or scheduled.
		if(Did)
		CancelInvoke("Falsem");
		
		if(Did == false)
		if(transform.localEulerAngles != Vector3.zero)
		Invoke("Falsem", 0.6f);


		if(Fps.GetComponent<CharacterMotor>().grounded == true)

		{
			if(CharacterMotor.isCrouch)
			{	

				if(Input.GetKey("w"))
				{
				GetComponent<Animation>().CrossFade("MoveOnc");
				Did = true;
				}

				if(Input.GetKey("a"))
				{
				GetComponent<Animation>().CrossFade("MoveOnc");
				Did = true;
				}

				if(Input.GetKey("d"))
				{
				GetComponent<Animation>().CrossFade("MoveOnc");
				Did = true;
				}

				if(Input.GetKey("s"))
				{
				GetComponent<Animation>().CrossFade("MoveOnc");
				Did = true;
				}

			}
			else if(CharacterMotor.isAim)
			{	
			
				if(Input.GetKey("w"))
				{
				GetComponent<Animation>().CrossFade("MoveOnc");
				Did = true;
				}

				if(Input.GetKey("a"))
				{
				GetComponent<Animation>().CrossFade("MoveOnc");
				Did = true;
				}

				if(Input.GetKey("d"))
				{
				GetComponent<Animation>().CrossFade("MoveOnc");
				Did = true;
				}

				if(Input.GetKey("s"))
				{
				GetComponent<Animation>().CrossFade("MoveOnc");
				Did = true;
				}

			}
			else
			{
			if(Input.GetKey("w"))
			{
			GetComponent<Animation>().CrossFade("MoveOn");
			Did = true;
			}

			if(Input.GetKey("a"))
			{
			GetComponent<Animation>().CrossFade("MoveOn");
			Did = true;
			}

			if(Input.GetKey("d"))
			{
			GetComponent<Animation>().CrossFade("MoveOn");
			Did = true;
			}

			if(Input.GetKey("s"))
			{
			GetComponent<Animation>().CrossFade("MoveOn");
			Did = true;
			}
			}

			if(CharacterMotor.isCrouch)
			{
				if(Input.GetKey("w") == false)
				if(Input.GetKey("a") == false)
				if(Input.GetKey("d") == false)
				if(Input.GetKey("s") == false)
				if(Did)
				{
				GetComponent<Animation>().CrossFade("MoveOffc");
				Did = false;
				}

			}
			else if(CharacterMotor.isAim)
			{
				if(Input.GetKey("w") == false)
				if(Input.GetKey("a") == false)
				if(Input.GetKey("d") == false)
				if(Input.GetKey("s") == false)
				if(Did)
				{
				GetComponent<Animation>().CrossFade("MoveOffc");
				Did = false;
				}

			}
			else
			{
				if(Input.GetKey("w") == false)
				if(Input.GetKey("a") == false)
				if(Input.GetKey("d") == false)
				if(Input.GetKey("s") == false)
				if(Did)
				{
				GetComponent<Animation>().CrossFade("MoveOff");
				Did = false;
				}
			}
		}
		else if(Did)
		{
		// Leaving the ground ends walking with the stop clip of the stance that was active.
		if(CharacterMotor.isCrouch || CharacterMotor.isAim)
		GetComponent<Animation>().CrossFade("MoveOffc");
		else
		GetComponent<Animation>().CrossFade("MoveOff");
		Did = false;
		}
	}
}
