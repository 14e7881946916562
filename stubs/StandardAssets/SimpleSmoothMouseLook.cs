// Stand-in for the third-party mouse look script: the camera it sits on turns up and down with "Mouse Y", and the
// body at the root of its hierarchy left and right with "Mouse X", each times sensitivity.
using UnityEngine;

public class SimpleSmoothMouseLook : MonoBehaviour
{
	public Vector2 sensitivity = new Vector2(2, 2);
	float pitch;

	void Update()
	{
		pitch = System.Math.Clamp(pitch - Input.GetAxis("Mouse Y") * sensitivity.y, -90f, 90f);
		transform.localEulerAngles = new Vector3(pitch, 0, 0);
		transform.root.Rotate(0, Input.GetAxis("Mouse X") * sensitivity.x, 0);
	}
}
