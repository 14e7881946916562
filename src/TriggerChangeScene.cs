using UnityEngine;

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
