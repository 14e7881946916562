/*
 * Keeps Obj hidden from Start, shows it when a trigger is entered, and on the first exit hides it
 * and destroys this object, so it works once.
 */
using UnityEngine;

[System.Serializable]
public class TiggerOnGUI : MonoBehaviour {
    public GameObject Obj;
    public virtual void Start(){
        Obj.SetActive(false);
    }
    public virtual void OnTriggerEnter(){
        Obj.SetActive(true);
    }
    public virtual void OnTriggerExit(){
        Obj.SetActive(false);
        Destroy(gameObject);
    }
}
