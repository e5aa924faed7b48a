// Engine stand-in for Unity: audio, animation, rendering, mesh, camera, light and particle components,
// holding their state so a script's effect can be read back.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }
	public class AnimationClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying { get; private set; }
		/// <summary>Every clip started on this source, in order.</summary>
		public readonly List<AudioClip> played = new List<AudioClip> ();
		public void Play () { isPlaying = true; played.Add (clip); }
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip) { played.Add (clip); }
		public void PlayOneShot (AudioClip clip, float volumeScale) { played.Add (clip); }
	}

	public class Animation : Behaviour
	{
		public string playing;
		public bool Play (string name) { playing = name; return true; }
		public bool IsPlaying (string name) { return playing == name; }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object> ();
		public void SetFloat (string name, float value) { parameters [name] = value; }
		public float GetFloat (string name) { object v; return parameters.TryGetValue (name, out v) ? (float)v : 0f; }
		public void SetBool (string name, bool value) { parameters [name] = value; }
		public bool GetBool (string name) { object v; return parameters.TryGetValue (name, out v) && (bool)v; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Material () { }
		public Material (Material source) { name = source.name; color = source.color; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] mats = { new Material () };
		/// <summary>The renderer's own copy.</summary>
		public Material material { get { return mats [0]; } set { mats [0] = value; } }
		/// <summary>Hands out and takes a copy of the array.</summary>
		public Material[] materials { get { return (Material[])mats.Clone (); } set { mats = (Material[])value.Clone (); } }
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3 [0];
		/// <summary>Each instance's vertices moved by its matrix; an instance without a mesh is logged and skipped, as Unity does.</summary>
		public void CombineMeshes (CombineInstance[] combine)
		{
			for (int i = 0; i < combine.Length; i++)
				if (combine [i].mesh == null)
					Debug.Log ("Combine mesh instance " + i + " is null.");
			vertices = combine.Where (c => c.mesh != null).SelectMany (c => c.mesh.vertices.Select (v => c.transform.MultiplyPoint3x4 (v))).ToArray ();
		}
	}

	public struct CombineInstance
	{
		public Mesh mesh;
		public Matrix4x4 transform;
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		/// <summary>The enabled camera tagged MainCamera.</summary>
		public static Camera main {
			get { return GameObject.FindGameObjectsWithTag ("MainCamera").Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled); }
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		/// <summary>Whether a screen point (bottom-left origin) falls on the texture's rect.</summary>
		public bool HitTest (Vector3 screenPosition) { return pixelInset.Contains (new Vector2 (screenPosition.x, screenPosition.y)); }
	}

	public class ParticleEmitter : Component
	{
	}
}
