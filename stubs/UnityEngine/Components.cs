// Stand-in for Unity's built-in components (UnityEngine is not available here). Physics keeps
// plain state and simulates nothing: forces change velocity, overlaps are found by distance, and
// collisions are the host's to deliver. What renders or plays keeps plain state and draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse }

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		Vector3 v, av;
		bool sleeping;
		public float mass = 1f;
		public float drag;
		public bool useGravity = true;
		public bool isKinematic;
		public RigidbodyConstraints constraints;

		public Vector3 velocity { get { return v; } set { v = value; sleeping = false; } }
		public Vector3 angularVelocity { get { return av; } set { av = value; sleeping = false; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

		static Vector3 Change(Vector3 f, ForceMode mode, float mass)
		{
			switch(mode)
			{
				case ForceMode.Force: return f * (Time.fixedDeltaTime / mass);
				case ForceMode.Acceleration: return f * Time.fixedDeltaTime;
				case ForceMode.Impulse: return f / mass;
				default: return f;
			}
		}

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		/// <summary>
		/// Velocity changes as soon as this is called, and isKinematic is not checked. Unity
		/// applies the force at the next physics step and ignores it on a kinematic body.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode) { velocity += Change(force, mode, mass); }
		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }
		public void AddTorque(Vector3 torque, ForceMode mode) { angularVelocity += Change(torque, mode, mass); }

		// Pushes away from the centre, falling off to nothing at the radius.
		public void AddExplosionForce(float force, Vector3 position, float radius)
		{
			Vector3 d = transform.position - position;
			if(d.magnitude > radius) return;
			AddForce(d.normalized * (force * (1f - d.magnitude / radius)));
		}

		public bool IsSleeping() { return sleeping; }
		public void Sleep() { v = av = Vector3.zero; sleeping = true; }
		public void WakeUp() { sleeping = false; }
	}

	public class PhysicMaterial : Object { }

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public PhysicMaterial material;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for(Transform t = transform; t != null; t = t.parent)
					if(t.rigidbody) return t.rigidbody;
				return null;
			}
		}

		// The world box of a unit cube under the transform.
		public virtual Bounds bounds { get { return Box(Vector3.zero, Vector3.one); } }

		protected Bounds Box(Vector3 center, Vector3 size)
		{
			Bounds b = new Bounds(transform.TransformPoint(center), Vector3.zero);
			for(int i = 0; i < 8; i++)
				b.Encapsulate(transform.TransformPoint(center + Vector3.Scale(size * 0.5f,
					new Vector3((i & 1) == 0 ? -1f : 1f, (i & 2) == 0 ? -1f : 1f, (i & 4) == 0 ? -1f : 1f))));
			return b;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public override Bounds bounds { get { return Box(center, size); } }
	}

	public class WheelCollider : Collider
	{
		public float motorTorque;
	}

	// Filled in by the host when it delivers a collision.
	public class Collision
	{
		public GameObject gameObject;
		public Vector3 relativeVelocity;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
	}

	public static class Physics
	{
		// Enabled colliders of live objects on the masked layers that reach into the sphere.
		public static Collider[] OverlapSphere(Vector3 position, float radius) { return OverlapSphere(position, radius, -1); }
		/// <summary>
		/// This tests each collider's axis-aligned world bounds, not its real shape, so a rotated
		/// or round collider can be hit from farther away than in Unity.
		/// </summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			List<Collider> hits = new List<Collider>();
			foreach(Collider c in Object.FindObjectsOfType(typeof(Collider)))
				if(c.enabled && (layerMask & (1 << c.gameObject.layer)) != 0 && c.bounds.SqrDistance(position) <= radius * radius)
					hits.Add(c);
			return hits.ToArray();
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		/// <summary>
		/// Width and height are dropped, and no pixels are allocated.
		/// </summary>
		public Texture2D(int width, int height) { }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1f, 1f);

		internal Material() { }
		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset;
			mainTextureScale = source.mainTextureScale;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;
		bool instance;

		public Material sharedMaterial { get { return shared; } set { shared = value; instance = false; } }

		// The first read makes this renderer's own copy of the shared material, as in Unity.
		public Material material
		{
			get
			{
				if(!instance && shared != null)
				{
					shared = new Material(shared) { name = shared.name + " (Instance)" };
					instance = true;
				}
				return shared;
			}
			set { sharedMaterial = value; }
		}

		/// <summary>
		/// The box is centred on the transform and sized by its scale, not by any mesh; Unity's
		/// renderer bounds enclose the drawn geometry.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}

	public class TrailRenderer : Renderer
	{
		public float time;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
		public float aspect = 4f / 3f;

		public static Camera main
		{
			get { GameObject go = GameObject.FindWithTag("MainCamera"); return go ? go.camera : null; }
		}

		// Viewport x and y run 0 to 1 across the view; z is the distance in front of the camera.
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float h = orthographic ? orthographicSize : Mathf.Abs(l.z) * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector3(0.5f + l.x / (2f * h * aspect), 0.5f + l.y / (2f * h), l.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			float h = orthographic ? orthographicSize : Mathf.Abs(v.z) * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return transform.position + transform.rotation * new Vector3((v.x - 0.5f) * 2f * h * aspect, (v.y - 0.5f) * 2f * h, v.z);
		}
	}

	public class AudioClip : Object
	{
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			// Only the name is kept. Length, channels, frequency and stream are ignored, so the
			// clip holds no samples.
			return new AudioClip { name = name };
		}
	}

	// Plays nothing; it keeps what was played last and how often.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f;
		public float volume = 1f;
		public float spatialBlend;
		public float maxDistance = 500f;
		public AudioClip lastPlayed;
		public float lastPitch;
		public int playCount;

		void Played(AudioClip c)
		{
			lastPlayed = c;
			lastPitch = pitch;
			playCount++;
		}

		public void Play() { Played(clip); }
		/// <summary>
		/// Stop does nothing here, and playCount and lastPlayed stay as they were; in Unity it
		/// halts playback.
		/// </summary>
		public void Stop() { }
		public void PlayOneShot(AudioClip c) { Played(c); }
	}

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float time;
		public bool enabled;
	}

	public class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		List<AnimationState> states = new List<AnimationState>();

		public bool isPlaying { get { return states.Exists(s => s.enabled); } }

		public void AddClip(AnimationClip c, string newName)
		{
			states.Add(new AnimationState { name = newName, clip = c });
		}

		public bool Play()
		{
			if(clip == null) return false;
			AnimationState s = states.Find(x => x.clip == clip);
			if(s == null) AddClip(clip, clip.name);
			foreach(AnimationState st in states)
			{
				st.enabled = st.clip == clip;
				st.time = 0f;
			}
			return true;
		}

		public IEnumerator GetEnumerator() { return states.GetEnumerator(); }
	}

	public class ParticleEmitter : Component { }
	public class Mesh : Object { }
	public class Font : Object { }
	public class GUIStyle { }
	public class GUISkin : Object { }

	// Draws nothing; no button is ever pressed.
	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUILayout
	{
		public static bool Button(string text) { return false; }
	}
}
