/*
 * Hides the mouse cursor again on every Update, undoing any code that shows it.
 */
using UnityEngine;

[System.Serializable]
public class HideCursor : MonoBehaviour {
    public virtual void Update() {Cursor.visible = false;}
}
