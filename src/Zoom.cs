using UnityEngine;

[System.Serializable]
public class Zoom : MonoBehaviour 
{	
	public static float FieldOfView = 60;
	
	void Update () 
	{
		// Applied every frame, so whatever last wrote FieldOfView sets the main camera's view.
		Camera.main.fieldOfView = FieldOfView;
	}
}
