using UnityEngine;

[System.Serializable]
public class HideCursor : UnityEngine.MonoBehaviour {
    public HideCursor() {
    }
    public virtual void Start(){        
    }
    /// <summary>
    /// Set every frame so the cursor is hidden again if anything shows it.
    /// </summary>
    public virtual void Update() {Cursor.visible = false;}
    public virtual void Main(){
    }
}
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
[System.Serializable]
public class TiggerOnGUI : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject Obj;
    public TiggerOnGUI() {
    }
    public virtual void Start(){
        Obj.SetActive(false);
    }
    public virtual void OnTriggerEnter(){
        Obj.SetActive(true);
    }
    public virtual void OnTriggerExit(){
        Obj.SetActive(false);
        // Destroying this object after the first exit means the zone fires only once, and Obj
        // stays hidden from then on.
        Destroy(gameObject);
    }
    public virtual void Main(){
    }
}
[System.Serializable]
public class TriggerChangeScene : UnityEngine.MonoBehaviour {
    public TriggerChangeScene() {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider Col){
        if(Col.tag == "Player")Application.LoadLevel("Scoreborad");
    }
    public virtual void Main(){
    }
}
[System.Serializable]
public enum LaserMode : int {
    None = 0,
    LazerRed = 1,
    LazerGreen = 2,
    Spot = 3,
}
[System.Serializable]
public enum TargetMove : int {
    Tam1 = 1,
    Tam2 = 2,
}
