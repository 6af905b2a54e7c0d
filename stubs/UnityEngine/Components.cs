// Stand-in for the Unity engine's built-in components (UnityEngine 4.x): AudioSource, Light,
// Renderer, Camera and BoxCollider keep their state; sounds are printed, not played.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;

		private static string ClipName(AudioClip audioClip)
		{
			return audioClip == null ? "none" : audioClip.name;
		}

		public void Play()
		{
			Engine.Print("sound: play " + ClipName(clip));
		}

		public void Stop()
		{
			Engine.Print("sound: stop " + ClipName(clip));
		}

		public void Pause()
		{
			Engine.Print("sound: pause " + ClipName(clip));
		}

		public void PlayOneShot(AudioClip oneShotClip)
		{
			Engine.Print("sound: oneshot " + ClipName(oneShotClip));
		}

		public void PlayOneShot(AudioClip oneShotClip, float volumeScale)
		{
			PlayOneShot(oneShotClip);
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>
		/// The first active camera in the scene.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject gameObject in Engine.objects)
				{
					Camera camera = gameObject.GetComponent<Camera>();
					if (camera != null && gameObject.activeInHierarchy)
					{
						return camera;
					}
				}
				return null;
			}
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	/// <summary>
	/// Spans its position +/- size x scale / 2.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public class Collision
	{
		public readonly Collider collider;

		internal Collision(Collider collider)
		{
			this.collider = collider;
		}

		public GameObject gameObject
		{
			get { return collider.gameObject; }
		}
	}
}
