// Stand-ins for two Standard Assets image effects of the renderer: they hold what AimEffect sets and draw nothing.
using UnityEngine;

public class Vignetting : MonoBehaviour
{
	public float intensity;
}

public class DepthOfField34 : MonoBehaviour { }
