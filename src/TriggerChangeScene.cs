/*
 * Loads the "Scoreborad" level when a collider tagged Player enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class TriggerChangeScene : MonoBehaviour {
    public virtual void OnTriggerEnter(Collider Col){
        if(Col.tag == "Player")Application.LoadLevel("Scoreborad");
    }
}
