using System;
using UnityEngine;

[System.Serializable]
public class RandomShoot : MonoBehaviour {

	static public int Say;
	

	// Update is called once per frame
	void  Update (){
		// Any Say value outside -1 to 2 leaves the current animation playing.
		if (Say==-1)
		{
			GetComponent<Animation>().Play("Idle"); 
		}
		else if (Say==0)
		{
		GetComponent<Animation>().Play("Ran"); 
		}
		else if (Say==1)
		{
		GetComponent<Animation>().Play("Ran1"); 
		}
		else if (Say==2)
		{
		GetComponent<Animation>().Play("Ran2"); 
		}
	}
}
