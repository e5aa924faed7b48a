// Engine stand-in for Unity: the scene's objects, the frame loop, messages, invokes, coroutines and
// destruction, as the engine runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Scene
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due, repeat;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static bool IsLive (Behaviour b) { return b.isEnabled && !b.destroyed && b.gameObject.activeInHierarchy; }

		internal static List<Behaviour> Live (GameObject root)
		{
			return root.transform.Tree ().SelectMany (g => g.components.OfType<Behaviour> ()).Where (IsLive).ToList ();
		}

		/// <summary>Awake on first activation, then OnEnable or OnDisable where a behaviour's state changed.</summary>
		internal static void Toggle (GameObject root, List<Behaviour> before)
		{
			foreach (GameObject g in root.transform.Tree ().ToList ())
				foreach (Behaviour b in g.components.OfType<Behaviour> ().ToList ())
					Toggle (b, before.Contains (b));
		}

		internal static void Toggle (Behaviour b, bool was)
		{
			var m = b as MonoBehaviour;
			if (m != null && !m.awoken && !m.destroyed && m.gameObject.activeInHierarchy) {
				m.awoken = true;
				Call (m, "Awake");
			}
			bool now = IsLive (b);
			if (m != null && now != was)
				Call (m, now ? "OnEnable" : "OnDisable");
		}

		static MethodInfo Find (Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo found;
			if (!methods.TryGetValue (key, out found)) {
				for (Type t = type; t != null && found == null; t = t.BaseType)
					found = t.GetMethods (Any).FirstOrDefault (mi => mi.Name == name && mi.GetParameters ().Length <= 1);
				methods [key] = found;
			}
			return found;
		}

		/// <summary>Calls a message method, private or public, with or without its parameter. An exception is logged.</summary>
		internal static bool Call (object target, string name, object arg = null)
		{
			MethodInfo mi = Find (target.GetType (), name);
			if (mi == null)
				return false;
			try {
				mi.Invoke (target, mi.GetParameters ().Length == 0 ? null : new [] { arg });
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
			}
			return true;
		}

		/// <summary>Gives null public fields what Unity's serializer gives them.</summary>
		internal static void Serialize (object o)
		{
			foreach (FieldInfo f in o.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
				Type t = f.FieldType;
				if (f.GetValue (o) != null || typeof (Object).IsAssignableFrom (t))
					continue;
				if (t == typeof (string))
					f.SetValue (o, string.Empty);
				else if (t.IsArray)
					f.SetValue (o, Array.CreateInstance (t.GetElementType (), 0));
				else if (t == typeof (GUIStyle) || (t.IsClass && t.IsDefined (typeof (SerializableAttribute), false) && !typeof (Delegate).IsAssignableFrom (t))) {
					object value = Activator.CreateInstance (t);
					Serialize (value);
					f.SetValue (o, value);
				}
			}
		}

		/// <summary>Deep copy of an object tree; references into the tree point at the copies.</summary>
		internal static GameObject Clone (GameObject original)
		{
			var map = new Dictionary<object, object> ();
			GameObject root = CloneTree (original, null, map);
			root.name = original.name + "(Clone)";
			// Every field is copied here, private and non-serialized ones too, while Unity's
			// Instantiate copies only serialized fields.
			foreach (KeyValuePair<object, object> pair in map.ToList ())
				if (pair.Key is Component && !(pair.Key is Transform))
					for (Type t = pair.Key.GetType (); t != typeof (Component); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields (Any)) {
							object v = f.GetValue (pair.Key), mapped;
							f.SetValue (pair.Value, v != null && map.TryGetValue (v, out mapped) ? mapped : v);
						}
			foreach (MonoBehaviour m in map.Values.OfType<MonoBehaviour> ())
				m.awoken = m.started = false;
			return root;
		}

		static GameObject CloneTree (GameObject g, Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject (g.name) { tag = g.tag, active = g.active };
			map [g] = copy;
			map [g.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = g.transform.localPosition;
			copy.transform.localRotation = g.transform.localRotation;
			copy.transform.localScale = g.transform.localScale;
			foreach (Component c in g.components.Where (c => !(c is Transform) && !c.destroyed)) {
				var cc = (Component)Activator.CreateInstance (c.GetType ());
				cc.gameObject = copy;
				map [c] = cc;
				copy.components.Add (cc);
			}
			foreach (Transform child in g.transform.children)
				CloneTree (child.gameObject, copy.transform, map);
			return copy;
		}

		/// <summary>Steps a coroutine once; false when it has finished.</summary>
		internal static bool Step (Coroutine co)
		{
			// Only a pending WWW holds a coroutine back; any other yielded value, such as a wait
			// in seconds, resumes next frame here, where Unity would honour it.
			if (co.routine.Current is WWW www && !www.isDone)
				return true;
			try {
				return co.routine.MoveNext ();
			} catch (Exception e) {
				Debug.LogException (e);
				return false;
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours ()
		{
			return objects.ToList ().SelectMany (g => g.components.OfType<MonoBehaviour> ().ToList ());
		}

		/// <summary>One frame: Start, physics, Update, invokes, coroutines, OnGUI, then end-of-frame work.</summary>
		internal static void Frame (float seconds)
		{
			Time.Advance (seconds);
			foreach (MonoBehaviour m in Behaviours ())
				if (IsLive (m) && !m.started) {
					m.started = true;
					Call (m, "Start");
				}
			Physics.Step ();
			// No FixedUpdate or LateUpdate is sent in this stub, while Unity calls both
			// (FixedUpdate at its own fixed rate).
			foreach (MonoBehaviour m in Behaviours ())
				if (IsLive (m) && m.started)
					Call (m, "Update");
			foreach (Invocation i in invokes.Where (i => i.due <= Time.time).OrderBy (i => i.due).ToList ()) {
				if (!invokes.Contains (i))
					continue;
				if (i.repeat > 0)
					i.due += i.repeat;
				else
					invokes.Remove (i);
				if (!Call (i.target, i.method))
					Debug.LogError ("Trying to Invoke method: " + i.target.GetType ().Name + "." + i.method + " couldn't be called.");
			}
			// Only a destroyed owner ends a coroutine here; Unity also stops an object's
			// coroutines when that object is deactivated.
			foreach (Coroutine co in coroutines.ToList ())
				if (co.owner.destroyed || !Step (co))
					coroutines.Remove (co);
			GUI.Begin ();
			// Called once per frame here, while Unity calls OnGUI several times a frame, once for
			// each GUI event such as layout and repaint.
			foreach (MonoBehaviour m in Behaviours ())
				if (IsLive (m) && m.started)
					Call (m, "OnGUI");
			GUI.End ();
			foreach (KeyValuePair<Object, float> d in destroys.Where (d => d.Value <= Time.time).ToList ()) {
				destroys.Remove (d);
				Remove (d.Key);
			}
			Application.EndFrame ();
			Input.EndFrame ();
		}

		internal static void Remove (Object o)
		{
			if (!o)
				return;
			var g = o as GameObject;
			if (g == null) {
				var c = (Component)o;
				if (c is Behaviour b && IsLive (b) && b is MonoBehaviour)
					Call (b, "OnDisable");
				// Unity also calls OnDestroy on destroyed behaviours; this stub sends only
				// OnDisable.
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				invokes.RemoveAll (i => i.target == (object)c);
				return;
			}
			foreach (Behaviour b in Live (g))
				if (b is MonoBehaviour)
					Call (b, "OnDisable");
			if (g.transform.parent != null)
				g.transform.parent.children.Remove (g.transform);
			foreach (GameObject x in g.transform.Tree ().ToList ()) {
				x.destroyed = true;
				foreach (Component c in x.components)
					c.destroyed = true;
				objects.Remove (x);
				invokes.RemoveAll (i => i.target.gameObject == (object)x);
			}
		}

		/// <summary>Unloads every scene object, as a level load does; static fields stay.</summary>
		internal static void Clear ()
		{
			foreach (GameObject g in objects.Where (g => g.transform.parent == null).ToList ())
				Remove (g);
			objects.Clear ();
			destroys.Clear ();
			invokes.Clear ();
			coroutines.Clear ();
		}
	}
}
