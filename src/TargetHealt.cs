/*
 * Counts Healt down on damage, and at zero turns the target into a falling physics body. Retagging
 * to Metal or Wood keeps its surface sound. Removing this component makes the collapse run only
 * once.
 */
using UnityEngine;

[System.Serializable]
public class TargetHealt : MonoBehaviour 
{
	public float Healt = 100; //GunDamageReST

    public void ApplyDamage(float Damage) 
	{
		Healt -= Damage; 
	}
	
	void Update () 
	{
        if (Healt <= 0)
		{
			if(this.gameObject.tag == "TargetMetal")
			this.gameObject.tag = "Metal";
			if(this.gameObject.tag == "TargetWood")
			this.gameObject.tag = "Wood";
			
			this.gameObject.AddComponent<Rigidbody>();
			Destroy(GetComponent("MoveLeftRight"));
			
			Vector3 angles = transform.eulerAngles;
			angles.x = 10;
			transform.eulerAngles = angles;
			Destroy(GetComponent("TargetHealt"));
		}
	}
}
