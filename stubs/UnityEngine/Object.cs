// Stand-in for the Unity engine (UnityEngine), not Unity itself: objects, components, transforms and
// MonoBehaviour's invokes and coroutines, as far as the game's scripts call them. No physics, rendering
// or animation playback; EngineLoop.Frame runs the script messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }

		public static void Destroy (Object obj, float t = 0)
		{
			if (obj) EngineLoop.destroys.Add ((obj, Time.time + t));
		}

		// Copies the object with its tag, components (field values kept, references inside the copy
		// pointed at the copy) and children; the copy is active even where the original is not.
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object> ();
			GameObject copy = Copy (original, map);
			foreach (Component c in map.Values.OfType<Component> ())
				for (Type t = c.GetType (); t != typeof (Object); t = t.BaseType)
					foreach (var f in t.GetFields (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
						if (f.GetValue (c) is Object o && map.TryGetValue (o, out Object to)) f.SetValue (c, to);
			copy.name = original.name + "(Clone)";
			copy.transform.parent = null;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.active = true;
			EngineLoop.Activate (copy, true);
			return copy;
		}

		static GameObject Copy (GameObject o, Dictionary<Object, Object> map)
		{
			var g = (GameObject)o.MemberwiseClone ();
			g.keep = false;
			g.components = new List<Component> ();
			map[o] = g;
			foreach (Component c in o.components) {
				var k = (Component)c.MemberwiseClone ();
				k.gameObject = g;
				if (k is Behaviour b) b.awoken = b.started = false;
				g.components.Add (k);
				map[c] = k;
			}
			g.transform = (Transform)map[o.transform];
			g.transform.children = new List<Transform> ();
			foreach (Transform child in o.transform.children)
				g.transform.children.Add (Copy (child.gameObject, map).transform);
			EngineLoop.objects.Add (g);
			return g;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).keep = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool active = true, keep;

		public GameObject (string name, params Type[] components)
		{
			this.name = name;
			transform = (Transform)Attach (components.Contains (typeof (RectTransform)) ? new RectTransform () : new Transform ());
			EngineLoop.objects.Add (this);
			foreach (Type t in components.Where (t => !typeof (Transform).IsAssignableFrom (t))) AddComponent (t);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		Component Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		public Component AddComponent (Type type)
		{
			var c = Attach ((Component)Activator.CreateInstance (type));
			if (activeInHierarchy && c is Behaviour b) EngineLoop.Wake (b);
			return c;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T GetComponentInParent<T> ()
		{
			for (Transform t = transform; t != null; t = t.parent)
				if (t.GetComponent<T> () != null) return t.GetComponent<T> ();
			return default (T);
		}

		public bool CompareTag (string tag) { return this.tag == tag; }

		public void SetActive (bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) EngineLoop.Activate (this, !was);
		}

		public static GameObject Find (string name) { return EngineLoop.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy); }

		public static GameObject FindGameObjectWithTag (string tag) { return EngineLoop.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy); }

		// Calls the named method on every script of this object, whatever its access.
		public void SendMessage (string methodName, object value = null)
		{
			foreach (var b in components.OfType<MonoBehaviour> ().ToList ()) EngineLoop.Call (b, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T GetComponentInParent<T> () { return gameObject.GetComponentInParent<T> (); }
		public bool CompareTag (string tag) { return gameObject.CompareTag (tag); }
	}

	public class Behaviour : Component
	{
		bool on = true;
		internal bool awoken, started;

		public bool enabled {
			get { return on; }
			set {
				if (on == value) return;
				on = value;
				if (awoken && gameObject.activeInHierarchy) EngineLoop.Call (this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke (string methodName, float time) { InvokeRepeating (methodName, time, 0); }

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			EngineLoop.invokes.Add (new EngineLoop.Pending { owner = this, method = methodName, at = Time.time + time, every = repeatRate });
		}

		public void CancelInvoke (string methodName) { EngineLoop.invokes.RemoveAll (p => p.owner == this && p.method == methodName); }

		public void StartCoroutine (IEnumerator routine) { EngineLoop.Step (new EngineLoop.Pending { owner = this, routine = routine }); }

		public static void print (object message) { Debug.Log (message); }
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public enum Space { World, Self }

	// Keeps world position and rotation; moving a transform moves its children with it.
	public class Transform : Component
	{
		Vector3 pos;
		public Quaternion rotation = Quaternion.identity;
		Transform par;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get { return pos; }
			set {
				Vector3 delta = value - pos;
				pos = value;
				foreach (Transform c in children) c.position += delta;
			}
		}
		public Vector3 localPosition { get { return par == null ? pos : pos - par.pos; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Transform parent {
			get { return par; }
			set {
				par?.children.Remove (this);
				par = value;
				value?.children.Add (this);
			}
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }
		public void LookAt (Transform target) { LookAt (target.position); }
		public void LookAt (Vector3 point) { rotation = Quaternion.LookRotation (point - pos); }
		public void Translate (Vector3 translation, Space relativeTo = Space.Self) { position += relativeTo == Space.Self ? rotation * translation : translation; }
		public void Translate (float x, float y, float z, Space relativeTo = Space.Self) { Translate (new Vector3 (x, y, z), relativeTo); }
		public void Rotate (Vector3 eulers) { rotation = rotation * Quaternion.Euler (eulers); }
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta, pivot, anchoredPosition;
	}
}
