/*
 * Subtracts damage from bh and, once bh reaches zero or below, spawns the Death object in place
 * and destroys this one.
 */
using UnityEngine;

[System.Serializable]
public class Healt : MonoBehaviour 
{
	public float bh = 100; //Health
	public GameObject Death;
	
	public bool Player;
	
    public void ApplyDamage(float Damage) 
	{
		bh -= Damage; 
	}
	
	void Update () 
	{
        if (bh <= 0)
		{
			Instantiate(Death, transform.position, transform.rotation); 
			Destroy(gameObject);
		}
	}
}
