using UnityEngine;

[System.Serializable]
public class MuzzleFlashRot : MonoBehaviour {

	/// <summary>
	/// Static flags shared by every instance; Gun.Shoot sets Fire when the shot is not silenced.
	/// </summary>
	static public bool Fire;
	static public bool FireS;
}
