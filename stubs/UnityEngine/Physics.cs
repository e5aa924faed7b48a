// Engine stand-in for Unity: plain sphere physics with trigger and collision messages and raycasts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112, FreezeAll = 126
	}

	/// <summary>Holds its settings; nothing falls.</summary>
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public RigidbodyConstraints constraints;
	}

	/// <summary>A sphere of the radius the host sets, around the object's position.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
		public bool enabled = true;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		internal static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>> ();

		static List<Collider> Active ()
		{
			return Scene.objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<Collider> ()).Where (c => c.enabled && !c.destroyed).ToList ();
		}

		static void Send (Collider to, string message, object arg)
		{
			foreach (MonoBehaviour m in to.gameObject.components.OfType<MonoBehaviour> ().ToList ())
				if (!m.destroyed && to.gameObject.activeInHierarchy)
					Scene.Call (m, message, arg);
		}

		/// <summary>Overlapping colliders get OnTriggerEnter/OnTriggerStay when either is a trigger, else OnCollisionEnter on first contact.</summary>
		internal static void Step ()
		{
			// Unity also sends OnTriggerExit, OnCollisionStay and OnCollisionExit and needs a
			// Rigidbody on one side of a pair; this stub sends none of those and needs no
			// Rigidbody.
			List<Collider> all = Active ();
			var now = new HashSet<Tuple<Collider, Collider>> ();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Collider a = all [i], b = all [j];
					if (a.gameObject == b.gameObject || Vector3.Distance (a.transform.position, b.transform.position) > a.radius + b.radius)
						continue;
					var pair = Tuple.Create (a, b);
					now.Add (pair);
					bool first = !touching.Contains (pair);
					if (a.isTrigger || b.isTrigger) {
						if (first) {
							Send (a, "OnTriggerEnter", b);
							Send (b, "OnTriggerEnter", a);
						}
						Send (a, "OnTriggerStay", b);
						Send (b, "OnTriggerStay", a);
					} else if (first) {
						Send (a, "OnCollisionEnter", new Collision { collider = b });
						Send (b, "OnCollisionEnter", new Collision { collider = a });
					}
				}
			touching = now;
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, float maxDistance)
		{
			RaycastHit hit;
			return Raycast (origin, direction, out hit, maxDistance);
		}

		/// <summary>The nearest sphere along the ray, ignoring one the ray starts inside.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			Vector3 d = direction.normalized;
			foreach (Collider c in Active ()) {
				Vector3 oc = c.transform.position - origin;
				if (oc.magnitude <= c.radius)
					continue;
				float along = Vector3.Dot (oc, d);
				float miss2 = oc.magnitude * oc.magnitude - along * along;
				if (along < 0 || miss2 > c.radius * c.radius)
					continue;
				float t = along - (float)Math.Sqrt (c.radius * c.radius - miss2);
				if (t <= maxDistance && t < hit.distance)
					hit = new RaycastHit { collider = c, distance = t, point = origin + d * t };
			}
			return hit.collider != null;
		}
	}
}
