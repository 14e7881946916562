/*
 * FixedUpdate writes Pos to the x rotation. A shot lowers Pos by Damage after 0.1 s. Pos then
 * climbs back to 0 at Damage*Speed per second, and Aman raises Speed from 5 to 50 after 0.2 s.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Recoil : MonoBehaviour {
static public bool Doo;
static public float Damage;
public float Pos;
public float Speed=5;

void  FixedUpdate ()
{
Vector3 angles=transform.eulerAngles;
angles.x=Pos;
transform.eulerAngles=angles;
if (Doo)
{
Speed=5;
StartCoroutine(Kick());
CancelInvoke();
Doo=false;
}
if (Pos>0)Pos=0;
	
if (Doo==false)
if (Pos<0)
{
Pos=Pos+Time.deltaTime*Damage*Speed;
Invoke("Aman",0.2f);
}
}
void Aman(){
Speed=50;
}

IEnumerator Kick () {
yield return new WaitForSeconds(0.1f);
Pos=Pos-Damage;
}
}
