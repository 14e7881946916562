// Stand-in for the Unity engine's physics and input, only as far as the game's scripts, the other stand-ins, the
// example and the tests call them: axis-aligned boxes, rays, a character controller that stands on what is below it,
// rigidbodies that fly without collision response, and the keys and mouse that the host holds.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		internal virtual Vector3 Center => transform.position;
		internal virtual Vector3 Half => new Vector3(Math.Abs(transform.localScale.x), Math.Abs(transform.localScale.y), Math.Abs(transform.localScale.z)) / 2;
		internal Vector3 Min => Center - Half;
		internal Vector3 Max => Center + Half;
		internal bool Holds(Vector3 p, int axis) => p[axis] >= Min[axis] && p[axis] <= Max[axis];
		internal bool Holds(Vector3 p) => Holds(p, 0) && Holds(p, 1) && Holds(p, 2);
		internal bool Overlaps(Collider o) => Enumerable.Range(0, 3).All(i => Min[i] <= o.Max[i] && o.Min[i] <= Max[i]);
	}

	// An axis-aligned box at the object's world position, the size of its localScale.
	public class BoxCollider : Collider { }

	public class CharacterController : Collider
	{
		public float height = 2;
		public float radius = 0.5f;
		public Vector3 center;
		public bool isGrounded;
		internal override Vector3 Center => transform.position + center;
		internal override Vector3 Half => new Vector3(radius, height / 2, radius);

		// Moves the object, and stands it on the collider below when its bottom reaches that collider's top.
		public void Move(Vector3 motion)
		{
			var bottom = Min.y;
			transform.position += motion;
			isGrounded = false;
			if (motion.y > 0) return;
			foreach (var c in StandIn.Colliders().Where(c => !c.isTrigger && c != this))
				if (c.Holds(Center, 0) && c.Holds(Center, 2) && c.Max.y <= bottom + 1e-4f && c.Max.y >= Min.y - 1e-4f)
				{
					transform.position += new Vector3(0, c.Max.y - Min.y, 0);
					isGrounded = true;
				}
		}
	}

	// Mass 1, no collision response; the stand-in moves it each FixedUpdate.
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		// The nearest non-trigger collider that the ray enters; one that holds the origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
		{
			hit = default;
			var d = direction.normalized;
			foreach (var c in StandIn.Colliders().Where(c => !c.isTrigger && !c.Holds(origin)))
			{
				float near = 0, far = maxDistance;
				int face = -1;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					if (Math.Abs(d[i]) < 1e-9f)
					{
						if (!c.Holds(origin, i)) near = far + 1;
						continue;
					}
					float t1 = (c.Min[i] - origin[i]) / d[i], t2 = (c.Max[i] - origin[i]) / d[i];
					if (Math.Min(t1, t2) > near) { near = Math.Min(t1, t2); face = i; }
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (face < 0 || near > far || (hit.collider != null && near >= hit.distance)) continue;
				var normal = new float[3];
				normal[face] = -Math.Sign(d[face]);
				hit = new RaycastHit { point = origin + d * near, normal = new Vector3(normal[0], normal[1], normal[2]), collider = c, distance = near };
			}
			return hit.collider != null;
		}
	}

	public enum KeyCode { Space, LeftShift }

	// Key names as the engine's: "w", "space", "left shift"; the mouse buttons are "mouse 0" and "mouse 1".
	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>(), was = new HashSet<string>();
		internal static float mouseX, mouseY;
		static string Name(KeyCode key) => key == KeyCode.Space ? "space" : "left shift";
		static string Button(string button) => button == "Fire1" ? "mouse 0" : "mouse 1";
		static float Axis(string plus, string minus) => (held.Contains(plus) ? 1 : 0) - (held.Contains(minus) ? 1 : 0);

		public static bool GetKey(string key) => held.Contains(key);
		public static bool GetKey(KeyCode key) => GetKey(Name(key));
		public static bool GetKeyDown(string key) => held.Contains(key) && !was.Contains(key);
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));
		public static bool GetButton(string button) => GetKey(Button(button));
		public static bool GetButtonDown(string button) => GetKeyDown(Button(button));
		public static bool GetMouseButton(int button) => GetKey("mouse " + button);
		public static float GetAxis(string axis) => axis switch
		{
			"Mouse X" => mouseX,
			"Mouse Y" => mouseY,
			"Horizontal" => Axis("d", "a"),
			_ => Axis("w", "s"),
		};
	}
}
