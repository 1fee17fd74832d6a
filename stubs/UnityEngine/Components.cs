// Stand-in for the Unity engine's built-in components and assets; nothing is drawn or heard.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;

		// The enabled camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (Camera c in FindObjectsOfType<Camera>())
					if (c.enabled && c.gameObject.tag == "MainCamera") return c;
				return null;
			}
		}

		// An orthographic view straight down the z axis, centred on the camera.
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float scale = Screen.height / (2 * orthographicSize);
			return new Vector3((p.x - c.x) * scale + Screen.width / 2f, (p.y - c.y) * scale + Screen.height / 2f, p.z - c.z);
		}
	}

	public class Shader : Object { public bool isSupported = true; }
	public class Texture : Object { }
	public class RenderTexture : Texture { }

	public class Material : Object
	{
		public Shader shader;
		public Texture mainTexture;
		public Material(Shader shader) { this.shader = shader; }
		public void SetFloat(string propertyName, float value) { }
		public void SetVector(string propertyName, Vector2 value) { }
		public void SetColor(string propertyName, Color value) { }
	}

	public static class Graphics
	{
		public static void Blit(RenderTexture source, RenderTexture dest, Material mat) { }
	}

	public class Renderer : Component { public Material material = new Material(null); }

	public enum PlayMode { StopSameLayer, StopAll }

	// Remembers the clip it was last told to play.
	public class Animation : Behaviour
	{
		string playing;
		public void Play(string animation) { playing = animation; }
		public void Play(string animation, PlayMode mode) { playing = animation; }
		public bool IsPlaying(string name) { return playing == name; }
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		public bool mute;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Light : Behaviour { public float intensity; }

	public class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { }

	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, steerAngle, rpm;
		public float radius = 0.5f;
	}

	public class Rigidbody : Component { public bool isKinematic; }

	public class Collision
	{
		public GameObject gameObject { get; private set; }
		public Collision(GameObject other) { gameObject = other; }
	}
}
