using System;
using UnityEngine;

[System.Serializable]
public class RandomShoot : MonoBehaviour {

	static public int ClipIndex;
	

	// Update is called once per frame
	void  Update (){
		// Any ClipIndex value outside -1 to 2 leaves the current animation playing.
		if (ClipIndex==-1)
		{
			GetComponent<Animation>().Play("Idle"); 
		}
		else if (ClipIndex==0)
		{
		GetComponent<Animation>().Play("Ran"); 
		}
		else if (ClipIndex==1)
		{
		GetComponent<Animation>().Play("Ran1"); 
		}
		else if (ClipIndex==2)
		{
		GetComponent<Animation>().Play("Ran2"); 
		}
	}
}
