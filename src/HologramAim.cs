using UnityEngine;

[System.Serializable]
public class HologramAim : MonoBehaviour {

	// Update is called once per frame
	void  Update (){
		// Turns to face the main camera, then zeroes the y component of the rotation quaternion
		// before writing it back.
		transform.LookAt (Camera.main.transform);
		Quaternion rotation=transform.rotation;
		rotation.y=0;
		transform.rotation=rotation;
	}
}
