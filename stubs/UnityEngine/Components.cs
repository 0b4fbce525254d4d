// Stand-in for Unity's built-in components (Collider, BoxCollider, Animator, AudioSource,
// ParticleEmitter, Camera): state only; physics, clips, sound and particles are not simulated.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Behaviour {
	}

	public class BoxCollider : Collider {
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool (string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool (string name) {
			return bools.TryGetValue(name, out bool value) && value;
		}
	}

	public class AudioSource : Behaviour {
		public bool mute;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}
	}

	public class ParticleEmitter : Component {
		public bool emit;
	}

	/// <summary>
	/// An orthographic camera: orthographicSize is half the screen's height in world units.
	/// </summary>
	public class Camera : Behaviour {
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;

		public static Camera main {
			get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); }
		}

		public Vector3 WorldToScreenPoint (Vector3 p) {
			Vector3 c = transform.position;
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3(((p.x - c.x) / (orthographicSize * aspect) + 1) * Screen.width / 2,
				((p.y - c.y) / orthographicSize + 1) * Screen.height / 2, p.z - c.z);
		}
	}
}
