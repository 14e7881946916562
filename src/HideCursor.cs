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
