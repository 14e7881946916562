// Stand-in for the Unity engine's objects, components and small services, only as far as the game's scripts, the
// other stand-ins, the example and the tests call them. It draws and plays nothing: what a player would see or hear
// goes to StandIn.Report, one line each.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		// A null or destroyed object is false, as in if(col).
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		// A copy of the object with its components' fields and its children, active, placed there; its Start runs next frame.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = original.Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive(true);
			StandIn.Say("new " + copy.name);
			return copy;
		}

		// Removes a GameObject with its children, or a component, at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj) StandIn.doomed.Add(obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		bool activeSelf = true;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			StandIn.objects.Add(this);
		}

		public bool active { get => activeSelf; set => activeSelf = value; }
		public void SetActive(bool value) => activeSelf = value;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

		Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) StandIn.behaviours.Add(b);
			return c;
		}

		// Calls the method on each behaviour here that has it, with the value where it takes one.
		public void SendMessage(string method, object value = null)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
			{
				var m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (m != null)
					m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}

		public static GameObject Find(string name) => StandIn.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => StandIn.objects.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);

		internal GameObject Copy(Transform parent)
		{
			var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (var c in components.Where(c => c is not Transform))
			{
				var clone = (Component)c.Clone();
				if (clone is MonoBehaviour b) b.started = false;
				copy.Attach(clone);
			}
			foreach (var child in transform.children.ToList()) child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(string type) => gameObject.components.FirstOrDefault(c => c.GetType().Name == type);
		internal object Clone() => MemberwiseClone();
	}

	public class Transform : Component
	{
		Transform up;
		internal readonly List<Transform> children = new List<Transform>();
		Quaternion local = Quaternion.identity;
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Quaternion localRotation { get => local; set => local = value.normalized; }

		// Setting the parent keeps the world pose. Scale does not pass to children.
		public Transform parent
		{
			get => up;
			set
			{
				var p = position; var r = rotation;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = p; rotation = r;
			}
		}
		public Transform root => up == null ? this : up.root;
		public Vector3 position
		{
			get => up == null ? localPosition : up.position + up.rotation * localPosition;
			set => localPosition = up == null ? value : Quaternion.Inverse(up.rotation) * (value - up.position);
		}
		public Quaternion rotation
		{
			get => up == null ? localRotation : up.rotation * localRotation;
			set => localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * new Vector3(1, 0, 0);
		public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
		public void Rotate(Vector3 angles) => Rotate(angles.x, angles.y, angles.z);
		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void StartCoroutine(IEnumerator routine) => StandIn.Run(this, routine);
		public void Invoke(string method, float delay) => StandIn.invokes.Add((this, method, Time.time + delay));
		public void CancelInvoke() => StandIn.invokes.RemoveAll(c => c.owner == this);
		public void CancelInvoke(string method) => StandIn.invokes.RemoveAll(c => c.owner == this && c.method == method);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime => 0.02f;
		public static float time => StandIn.frame * 0.02f;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
	}

	// Clips are names only; it keeps the name of the clip that plays.
	public class Animation : Behaviour
	{
		public string playing;
		public void Play(string clip)
		{
			if (clip != playing) StandIn.Say(gameObject.name + " plays " + clip);
			playing = clip;
		}
		public void CrossFade(string clip) => Play(clip);
		// Back to its start, so the Play that follows starts it anew.
		public void Rewind(string clip) { if (clip == playing) playing = null; }
		public void Stop() => playing = null;
	}

	// A named placeholder, no sound data.
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play() => StandIn.Say("sound " + clip?.name);
		public void PlayOneShot(AudioClip clip, float volume) => StandIn.Say("sound " + clip?.name);
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => StandIn.Say("sound " + clip?.name);
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		public static string loadedLevelName;
		// Scenes are not written: the level asked for is recorded.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			StandIn.Say("level " + name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
