using UnityEngine;

[System.Serializable]
public class MuzzleFlashRot : MonoBehaviour {

	/// <summary>
	/// Static flags shared by every instance; Gun.Shoot sets Fire when the shot is not silenced.
	/// </summary>
	static public bool Fire;
	static public bool FireS;

	// Update is called once per frame
	void  Update (){
		// A shot shows the flash for one frame, turned to a random angle about its forward axis.
		if (Fire)
		{
			transform.localScale=new Vector3(1,1,1);
			transform.localEulerAngles=new Vector3(0,0,Random.Range(0,360));
			Fire=false;
		}
		else
			transform.localScale=new Vector3(0,0,0);
	}
}
