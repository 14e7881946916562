/*
 * Copies the static Zoomx into this camera's field of view every frame, showing it in Show.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ScopeZoom : MonoBehaviour {
static public float Zoomx;
public float Show;




void  Update (){
	Show=Zoomx;
GetComponent<Camera>().fieldOfView=Show;
}
}
