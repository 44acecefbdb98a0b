// Stand-in for Unity's assets, audio, cameras, rendering and animation: plain objects that hold what is set
// and report what is asked. No rendering and no sound.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[AttributeUsage (AttributeTargets.Field)] public class HideInInspector : Attribute { }
	[AttributeUsage (AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }

	public partial class Texture : Object { }
	public partial class Texture2D : Texture { }
	public partial class Material : Object
	{
		public int renderQueue = 2000;
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public partial class AudioClip : Object
	{
		public float length = 1;
	}

	public partial class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop, mute, playOnAwake = true;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		public void Pause () { isPlaying = false; }
		public void PlayOneShot (AudioClip c) { Console.WriteLine ("[audio] " + c?.name); }
		public static void PlayClipAtPoint (AudioClip c, Vector3 p) { Console.WriteLine ("[audio] " + c?.name); }
	}

	public partial class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public partial class Camera : Behaviour
	{
		public float fieldOfView = 60, depth;
		/// <summary>
		/// The point is ignored: every ray starts at the camera and runs along its forward axis,
		/// unlike Unity, which casts through the given screen point.
		/// </summary>
		public Ray ScreenPointToRay (Vector3 p) => new Ray (transform.position, transform.forward);
		public static Camera main => GameObject.FindWithTag ("MainCamera")?.GetComponent<Camera> ();
	}

	public partial class Skybox : Behaviour
	{
		public Material material;
	}

	public partial class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>
		/// These are two separate materials, unlike Unity, where reading material gives a
		/// per-renderer copy of sharedMaterial.
		/// </summary>
		public Material material = new Material (), sharedMaterial = new Material ();
	}

	public partial class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public partial class Animator : Behaviour
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public void SetInteger (string name, int v) { ints[name] = v; }
		public int GetInteger (string name) => ints.TryGetValue (name, out int v) ? v : 0;
	}

	public partial class AnimationState
	{
		public string name;
		public float length = 1, speed = 1, time;
		public float normalizedTime { get { return length > 0 ? time / length : 1; } set { time = value * length; } }
	}

	/// <summary>Holds clips by name; a played clip's normalizedTime runs from 0 to 1 over its length.</summary>
	public partial class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		public string playing;
		/// <summary>
		/// An unknown name gets a new state of length 1 here, unlike Unity, which gives null;
		/// likewise Play of any name returns true here.
		/// </summary>
		public AnimationState this [string name] {
			get { if (!states.TryGetValue (name, out AnimationState s)) states[name] = s = new AnimationState { name = name }; return s; }
		}
		public bool Play () => Play (playing ?? "default");
		public bool Play (string name) { playing = name; this[name].time = 0; return true; }
		public void Stop () { playing = null; }
		public bool IsPlaying (string name) => playing == name;
		public bool isPlaying => playing != null;
		internal void Tick () {
			if (playing == null) return;
			AnimationState s = this[playing];
			s.time += Time.deltaTime * s.speed;
			if (s.time >= s.length) { s.time = s.length; playing = null; }
		}
	}

	public partial class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public partial class Component
	{
		public Rigidbody rigidbody => GetComponent<Rigidbody> ();
		public Collider collider => GetComponent<Collider> ();
		public Renderer renderer => GetComponent<Renderer> ();
		public Animation animation => GetComponent<Animation> ();
		public AudioSource audio => GetComponent<AudioSource> ();
		public Camera camera => GetComponent<Camera> ();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter> ();
	}

	public sealed partial class GameObject
	{
		public Rigidbody rigidbody => GetComponent<Rigidbody> ();
		public Collider collider => GetComponent<Collider> ();
		public Renderer renderer => GetComponent<Renderer> ();
		public Animation animation => GetComponent<Animation> ();
		public AudioSource audio => GetComponent<AudioSource> ();
		public Camera camera => GetComponent<Camera> ();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter> ();
	}
}
