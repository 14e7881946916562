/*
 * Spins the object by NewAxis degrees each Update, and while the left button is held turns it
 * about Y against mouse X, times RotationSpeed.
 */
using UnityEngine;

[System.Serializable]
public class RotateObjects : MonoBehaviour {
    public float RotationSpeed = 1;
    public Vector3 NewAxis = Vector3.zero;
    public virtual void Update(){
        transform.Rotate(NewAxis); 
        if(Input.GetMouseButton(0))transform.Rotate(0, -Input.GetAxis("Mouse X") * RotationSpeed, 0); 
    }
}
