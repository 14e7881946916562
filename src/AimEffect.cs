using UnityEngine;

[System.Serializable]
public class AimEffect : MonoBehaviour {

	// Update is called once per frame
	void  Update (){
		// Each frame eases the vignette a step from its current intensity toward the aim or hip value.
		if (CharacterMotor.isAim==true)
		{
			GetComponent<Vignetting>().intensity=Mathf.Lerp(GetComponent<Vignetting>().intensity,5,Time.deltaTime*1);			
			GetComponent<DepthOfField34>().enabled=true;
		}
		else
		{
			GetComponent<Vignetting>().intensity=Mathf.Lerp(GetComponent<Vignetting>().intensity,9,Time.deltaTime*1);			
			GetComponent<DepthOfField34>().enabled=false;
		}
	}
}
