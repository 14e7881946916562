/*
 * Controls sprinting with W plus Left Shift in two animation modes chosen by RunModeCam. Did
 * tracks a cross-faded sprint, and Dom tracks a RunStart/Runing/RunEnd sequence. The static Runing
 * flag is set while either is true and is copied into CharacterMotor.isRun at the start of the
 * next frame. Crouching cancels both and plays the matching end clip once through Button.
 */
using UnityEngine;

[System.Serializable]
public class Run : MonoBehaviour 
{
	public GameObject Fps;
	
	public bool RunModeCam;

	bool Did;
	bool Dom;
	bool Button;

	
	public static bool Runing;
	
	void Update () 
	{
		CharacterMotor.isRun = Runing;
		
		if(Did)
		Runing = true;
		else if(Dom)
		Runing = true;


		if(Did == false)
		if(Dom == false)
		Runing = false;

		if(Crouch.crouching)
		{
			if(Did)
			{
			Button = true;
			Did = false;
			}

			if(Dom)
			{
			Button = true;
			Dom = false;
			}
		}

		if(Button)
		{
			if(RunModeCam)
			GetComponent<Animation>().Play("RunEnd");
			else
			GetComponent<Animation>().Play("RunOff");

			Button = false;
		}

		if(Crouch.crouching == false)
		if(RunModeCam == false)
		{
			if(Fps.GetComponent<CharacterMotor>().grounded == true)
			{
			if(Input.GetKey("w") && Input.GetKey(KeyCode.LeftShift))
			{
			GetComponent<Animation>().CrossFade("RunOn");
			Did = true;
			}
			else if(Did)
			{
			GetComponent<Animation>().CrossFade("RunOff");
			Did = false;
			}
			}
			else if(Did)
			{ 
			GetComponent<Animation>().Stop();
			
			GetComponent<Animation>().CrossFade("RunOff");
			Did = false;
			}
		}
		else if(Fps.GetComponent<CharacterMotor>().grounded == true)
		{
			if(Input.GetKey("w") && Input.GetKey(KeyCode.LeftShift))
			{
			if(Dom == false)
			{
			GetComponent<Animation>().Play("RunStart");
			// Doma sets Dom after 0.25 seconds, which lets RunStart play before the looping Runing
			// clip takes over.
			Invoke("Doma", 0.25f);
			}
			}
			else if(Dom)
			{
			Dom = false;
			GetComponent<Animation>().Play("RunEnd");
			}


			if(Dom)
			GetComponent<Animation>().Play("Runing");
		}
	}
	
	public void Doma()
	{
	Dom = true;
	}
}
