/*
 * Shows a hit marker by scale. A raised Doo cancels pending Cm calls and sets the size after 0.1
 * s. Once Cm sets Can and St is set, the marker shrinks 0.0002 per frame, with its size clamped at
 * 0.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class Hitted : MonoBehaviour {
	static public bool Doo;
	public float Sam;
	public bool St;
	private bool Can;

	void Start () {Sam=0;}

	// Update is called once per frame
	void  Update ()
	{
	transform.localScale=new Vector3(Sam,Sam,Sam);
	
	if (Can&&St)
	Sam-=0.0002f;

	if (Sam<0)
	{
	Sam=0;
	St=false;
	}
	
		if (Doo)
		{
		CancelInvoke();
		Can=false;
		StartCoroutine(ShowMarker());
		Doo=false;
		}
		
	else
		Invoke("Cm",0.7f);
		
	}
	
	void Cm()
	{
		Can=true;
	}
	
	
	IEnumerator ShowMarker () {
			yield return new WaitForSeconds(0.1f);
			Sam=0.0008558895f;
			yield return new WaitForSeconds(0.6f);
			if (Sam>0)
			St=true;
	}
}
