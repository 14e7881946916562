/*
 * Starts the jump clip and sends the Jumpx message on Space while grounded and standing. Did is
 * set on every airborne frame, so the first grounded frame afterwards plays the landing clip and
 * sends Fall once.
 */
using UnityEngine;

[System.Serializable]
public class Jump : MonoBehaviour
{	
	public GameObject Fps;
	
	public AudioClip JumpSound;
	public AudioClip FallSound;
	
	public bool Did;
	
	public GameObject SoundEditor;
	
	void Update ()
	{
		if(Fps.GetComponent<CharacterMotor>().grounded == true)
		{
			if(CharacterMotor.isCrouch == false)
			if(Input.GetKeyDown(KeyCode.Space))
			{
			GetComponent<Animation>().CrossFade("JumpOn");
			SoundEditor.SendMessage("Jumpx");
			}
			
			if(Did)
			{
			GetComponent<Animation>().CrossFade("JumpOff");
			SoundEditor.SendMessage("Fall");
			Did = false;
			}
		}
		else
		Did = true;
	}
}
