using UnityEngine;

[System.Serializable]
public class Zoom : MonoBehaviour 
{	
	public static float Zoomx = 60;
	
	void Update () 
	{
		// Applied every frame, so whatever last wrote Zoomx sets the main camera's view.
		Camera.main.fieldOfView = Zoomx;
	}
}
