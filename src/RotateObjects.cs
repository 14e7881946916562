using UnityEngine;

[System.Serializable]
public class RotateObjects : UnityEngine.MonoBehaviour {
    public float RotationSpeed;
    public UnityEngine.Vector3 NewAxis;
    public RotateObjects() {
        RotationSpeed = 1;
        NewAxis = UnityEngine.Vector3.zero;
    }
    public virtual void Update(){
        // NewAxis is applied as Euler degrees every frame with no deltaTime, so spin speed follows
        // the frame rate; the zero default means no spin.
        transform.Rotate(NewAxis); 
        // The mouse delta is negated, so dragging right turns the object left around Y.
        if(Input.GetMouseButton(0))transform.Rotate(0, -Input.GetAxis("Mouse X") * RotationSpeed, 0); 
    }
    public virtual void Main(){
    }
}
