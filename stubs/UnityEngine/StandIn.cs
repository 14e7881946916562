// The stand-in engine's own part, which the real engine has inside and no script calls: the scene's objects, the
// frame that the host steps, the input that the host holds, and the report of what a player would see or hear.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class StandIn
	{
		public static TextWriter Report = TextWriter.Null;
		internal static int frame;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		internal static readonly List<Object> doomed = new List<Object>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Say(string line) => Report.WriteLine($"{Time.time,6:0.00} {line}");

		// An empty scene at time 0, nothing held.
		public static void Reset()
		{
			frame = 0;
			objects.Clear(); behaviours.Clear(); invokes.Clear(); routines.Clear(); doomed.Clear(); touching.Clear();
			Hold();
			Input.was.Clear();
			Cursor.visible = true;
			Application.loadedLevelName = null;
		}

		// What is held for the coming frames (the engine's key names), and the mouse's movement each frame.
		public static void Hold(IEnumerable<string> inputs = null, float mouseX = 0, float mouseY = 0)
		{
			Input.held = new HashSet<string>(inputs ?? new string[0]);
			Input.mouseX = mouseX;
			Input.mouseY = mouseY;
		}

		// One frame of 0.02 s, in the engine's order.
		public static void Step()
		{
			frame++;
			foreach (var b in behaviours.ToList())
				if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
			foreach (var b in behaviours.ToList()) if (b.started && Runs(b)) Call(b, "FixedUpdate");
			foreach (var body in objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null).ToList())
			{
				if (body.useGravity) body.velocity += Vector3.down * (9.81f * Time.deltaTime);
				body.transform.position += body.velocity * Time.deltaTime;
			}
			foreach (var b in behaviours.ToList()) if (b.started && Runs(b)) Call(b, "Update");
			foreach (var c in invokes.Where(c => c.due <= Time.time + 1e-4f).ToList())
				if (invokes.Remove(c) && c.owner) Call(c.owner, c.method);
			foreach (var r in routines.Where(r => r.due <= Time.time + 1e-4f).ToList())
			{
				routines.Remove(r);
				if (r.owner && r.owner.gameObject.activeInHierarchy) Run(r.owner, r.routine);
			}
			Triggers();
			foreach (var o in doomed.ToList()) Kill(o);
			doomed.Clear();
			behaviours.RemoveAll(b => b.destroyed);
			invokes.RemoveAll(c => c.owner.destroyed);
			Input.was = new HashSet<string>(Input.held);
		}

		static bool Runs(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

		static void Call(MonoBehaviour b, string name)
		{
			var m = b.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new System.Type[0], null);
			var result = m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
			if (result is IEnumerator routine) Run(b, routine);
		}

		// Runs a coroutine up to its next yield: a WaitForSeconds resumes it when that time is over, anything else next frame.
		internal static void Run(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0.01f)));
		}

		internal static List<Collider> Colliders() =>
			objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).ToList();

		// A trigger that starts or stops overlapping a collider, where one of the two is a character or a rigidbody.
		static void Triggers()
		{
			var all = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = 0; j < all.Count; j++)
				{
					// Two triggers make one pair, the earlier first.
					var t = all[i]; var o = all[j];
					if (t.isTrigger && t.gameObject != o.gameObject && (!o.isTrigger || j > i) && (Moves(t) || Moves(o)) && t.Overlaps(o))
						now.Add((t, o));
				}
			foreach (var (a, b) in now.Except(touching).ToList()) Touch(a, b, "OnTriggerEnter");
			foreach (var (a, b) in touching.Except(now).ToList())
				if (a && b) Touch(a, b, "OnTriggerExit");
			touching = now;
		}

		static bool Moves(Collider c) => c is CharacterController || c.GetComponent<Rigidbody>() != null;

		static void Touch(Collider a, Collider b, string message)
		{
			a.gameObject.SendMessage(message, b);
			b.gameObject.SendMessage(message, a);
		}

		static void Kill(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				Say("gone " + g.name);
				Bury(g);
				g.transform.parent?.children.Remove(g.transform);
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		static void Bury(GameObject g)
		{
			g.destroyed = true;
			objects.Remove(g);
			foreach (var c in g.components) c.destroyed = true;
			foreach (var child in g.transform.children) Bury(child.gameObject);
		}
	}
}
