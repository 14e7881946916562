/*
 * Pushes this sight's aim position, sensitivity and zoom onto the Gun component every frame,
 * writing each value only when it differs. It also passes SniperZoom to ScopeZoom.
 */
using UnityEngine;

[System.Serializable]
public class SightAimInformation : MonoBehaviour 
{
	public Vector3 AimPos; //OverWiritingScript GunAimPos
	public GameObject Gun;
	public float Sensitivity = 2;
	public bool AutoSensitivity = true;
	
	public float Zoom = 60; //Main Camera Zoom
	public float SniperZoom = 60; //Script Zoom
	public bool ZoomCam; //Script Zoom system to camera system transition
	
	void Update()
	{
		ScopeZoom.Zoomx = SniperZoom;
		// ScopeZoom receives the value before this override, so the forced 12 reaches it from the
		// next frame.
		if(ZoomCam == false)
		SniperZoom = 12;
		
		if(AutoSensitivity == true)
		Sensitivity = ((SniperZoom / 3) - (Zoom / 50));
		
		if(Gun.GetComponent<Gun>().GunOptions.AimOption.AimPoz != AimPos)
		Gun.GetComponent<Gun>().GunOptions.AimOption.AimPoz = AimPos;
		
		if(Gun.GetComponent<Gun>().GunOptions.AimSensitivity != Sensitivity)
		Gun.GetComponent<Gun>().GunOptions.AimSensitivity = Sensitivity;
		
		if(Gun.GetComponent<Gun>().GunOptions.Zoom != Zoom)
		Gun.GetComponent<Gun>().GunOptions.Zoom = Zoom;
	}
}
