/*
 * Gives the mouse look a uniform sensitivity of Speed while aiming and restores the value captured
 * at Start otherwise; Gun writes Speed every frame.
 */
using UnityEngine;

[System.Serializable]
public class AimSpeed : MonoBehaviour 
{
  static public float Speed;
  public float SpeedS;
  private Vector2 StartGet;

  void Start()
  {
    StartGet = GetComponent<SimpleSmoothMouseLook>().sensitivity;
  }

  void Update() 
  {
    SpeedS = Speed;

    //Player Speed
    if (CharacterMotor.isAim == true)
      GetComponent<SimpleSmoothMouseLook>().sensitivity = new Vector2(Speed, Speed);
    else
      GetComponent<SimpleSmoothMouseLook>().sensitivity = StartGet;
  }
}
