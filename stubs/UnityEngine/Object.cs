// Engine stand-in for Unity: Object, GameObject, Component and MonoBehaviour with Unity's life cycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name;

		public static bool operator == (Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !(o is null) && !o.destroyed; }
		public override bool Equals (object o) { return o is Object u ? this == u : o == null && destroyed; }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy (Object o) { Destroy (o, 0f); }
		public static void Destroy (Object o, float t)
		{
			if (o)
				Scene.destroys.Add (new KeyValuePair<Object, float> (o, Time.time + t));
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Scene.Clone (original is Component c ? c.gameObject : (GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Activate ();
			// Always returns the copied GameObject here, even when a component was passed; Unity
			// returns the copy of that component instead.
			return copy;
		}

		/// <summary>A component on an active object, enabled or not.</summary>
		public static Object FindObjectOfType (Type type)
		{
			foreach (GameObject g in Scene.objects.ToArray ())
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (type.IsInstanceOfType (c))
							return c;
			return null;
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly List<Component> components = new List<Component> ();
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Scene.objects.Add (this);
		}
		public GameObject () : this ("New Game Object") { }

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			if (value == active)
				return;
			List<Behaviour> before = Scene.Live (this);
			active = value;
			Scene.Toggle (this, before);
		}

		internal void Activate () { Scene.Toggle (this, new List<Behaviour> ()); }

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (GetComponent (r.type) == null)
					AddComponent (r.type);
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			Scene.Serialize (c);
			components.Add (c);
			if (c is Behaviour b)
				Scene.Toggle (b, false);
			return c;
		}

		public Component GetComponent (Type type)
		{
			return components.FirstOrDefault (c => !c.destroyed && type.IsInstanceOfType (c));
		}
		public T GetComponent<T> () { return (T)(object)GetComponent (typeof (T)); }
		public T GetComponentInChildren<T> () { return GetComponentsInChildren<T> ().FirstOrDefault (); }
		/// <summary>This object and its active children, depth first.</summary>
		public T[] GetComponentsInChildren<T> ()
		{
			var found = new List<T> ();
			foreach (GameObject g in transform.Tree ())
				if (g.activeInHierarchy || g == this)
					found.AddRange (g.components.Where (c => !c.destroyed).OfType<T> ());
			return found.ToArray ();
		}

		public static GameObject Find (string name)
		{
			// A name with slashes is matched whole in this stub, while Unity treats it as a path
			// through the hierarchy.
			return Scene.objects.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}
		public static GameObject FindGameObjectWithTag (string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			return Scene.objects.FirstOrDefault (g => g.tag == tag && g.activeInHierarchy);
		}
		public static GameObject FindWithTag (string tag) { return FindGameObjectWithTag (tag); }
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Scene.objects.Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}

		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Light light { get { return GetComponent<Light> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public new string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Component GetComponent (Type type) { return gameObject.GetComponent (type); }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T GetComponentInChildren<T> () { return gameObject.GetComponentInChildren<T> (); }
		public T[] GetComponentsInChildren<T> () { return gameObject.GetComponentsInChildren<T> (); }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public Light light { get { return gameObject.light; } }
		public Camera camera { get { return gameObject.camera; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true;
		public bool enabled {
			get { return isEnabled; }
			set {
				if (value == isEnabled)
					return;
				bool was = Scene.IsLive (this);
				isEnabled = value;
				Scene.Toggle (this, was);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string method, float time) { InvokeRepeating (method, time, -1f); }
		public void InvokeRepeating (string method, float time, float repeatRate)
		{
			Scene.invokes.Add (new Scene.Invocation { target = this, method = method, due = Time.time + time, repeat = repeatRate });
		}
		public void CancelInvoke () { Scene.invokes.RemoveAll (i => i.target == (object)this); }
		public void CancelInvoke (string method) { Scene.invokes.RemoveAll (i => i.target == (object)this && i.method == method); }

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			var co = new Coroutine { owner = this, routine = routine };
			// Runs the coroutine even when the object is inactive, while Unity refuses to start it
			// there and logs an error.
			if (Scene.Step (co))
				Scene.coroutines.Add (co);
			return co;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
	}
}
