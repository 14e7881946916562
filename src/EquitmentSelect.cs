/*
 * Shows the sight chosen by AimSelect at start. After 0.1 s, it sets the Gun's sway mode one value
 * lower, because Before minus two equals the original value minus one. For example, X3 (2) stores
 * 3 and becomes X2 (1), X2 becomes X1, and X1 is left unchanged.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EquitmentSelect : MonoBehaviour {

  public GameObject[] Sights;
  public int AimSelect;
  private int Before;
  public LaserMode Mode = LaserMode.LazerRed;
  public GameObject Laser;
  public bool Silinced;
  private int Lock;
  private bool LockNow = true;
  private bool Change = false;

  void Start()
  {
    // Before stores the enum value plus one; X1 (0) becomes 1, which LowerSway treats as no change.
    Before = (int)GetComponent<Gun>().GunOptions.RandomShoot + 1;
    Sights[AimSelect].active = true;
    StartCoroutine(LowerSway());
  }

  IEnumerator LowerSway()
  {
    yield return new WaitForSeconds(0.1f);

		if(Before!=1)
    GetComponent<Gun>().GunOptions.RandomShoot=(Shootx.Sway)(Before-2);
  }
}

[System.Serializable]
public enum LaserMode : int {
    None = 0,
    LazerRed = 1,
    LazerGreen = 2,
    Spot = 3,
}
