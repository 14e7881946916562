using UnityEngine;

[System.Serializable]
public class Zoom : MonoBehaviour 
{	
	public static float bg = 60;
	
	void Update () 
	{
		// Applied every frame, so whatever last wrote bg sets the main camera's view.
		Camera.main.fieldOfView = bg;
	}
}
