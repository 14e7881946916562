using UnityEngine;

[System.Serializable]
public class AimEffect : MonoBehaviour {

	// Update is called once per frame
	void  Update (){
		// Lerp with fixed ends moves only a small frame-dependent step from the start value, not a
		// smooth fade over time.
		if (CharacterMotor.isAim==true)
		{
			GetComponent<Vignetting>().intensity=Mathf.Lerp(9,5,Time.deltaTime*1);			
			GetComponent<DepthOfField34>().enabled=true;
		}
		else
		{
			GetComponent<Vignetting>().intensity=Mathf.Lerp(5,9,Time.deltaTime*1);			
			GetComponent<DepthOfField34>().enabled=false;
		}
	}
}
