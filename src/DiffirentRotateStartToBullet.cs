using UnityEngine;
using System.Collections;

[System.Serializable]
public class DiffirentRotateStartToBullet : MonoBehaviour {
	
	// Use this for initialization
	IEnumerator  Start (){
		// Int Range excludes 361, so each angle is 0 to 360 inclusive.
		int X=Random.Range(0,361);
		int Y=Random.Range(0,361);
		int Z=Random.Range(0,361);
		
		transform.eulerAngles=new Vector3(X,Y,Z);
		// The spinning shell is removed two seconds after it spawns.
		yield return new WaitForSeconds(2);
		Destroy(gameObject);
	}
	
	// Update is called once per frame
	void  Update (){
		transform.Rotate (45 * Time.deltaTime, 70 * Time.deltaTime, 45 * Time.deltaTime);
	}
}
