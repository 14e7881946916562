using UnityEngine;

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
