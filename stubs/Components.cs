// A plain stand-in for the game engine's components (not the engine itself): each keeps the
// state the scripts set and read; nothing is rendered, heard or simulated beyond that.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Vector3 worldPosition;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// Setting rotation here only stores it; children keep their own positions and rotations,
		/// unlike Unity, where they turn with the parent.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>Moving a transform carries its children with it.</summary>
		public Vector3 position
		{
			get { return worldPosition; }
			set
			{
				var delta = value - worldPosition;
				worldPosition = value;
				foreach (var child in children) child.position += delta;
			}
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 localEulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }
		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			rotation = relativeTo == Space.Self ? rotation * Quaternion.Euler(eulerAngles) : Quaternion.Euler(eulerAngles) * rotation;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public class Texture : Object { }
	public class Texture2D : Texture
	{
		public static readonly Texture2D whiteTexture = new Texture2D(4, 4);
		public Texture2D() { }
		/// <summary>
		/// The size is ignored in this stub, unlike Unity, where the texture keeps its width and
		/// height.
		/// </summary>
		public Texture2D(int width, int height) { }
	}
	public class GUISkin : Object { }
	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new shader here, unlike Unity, which gives null for a shader it can't
		/// find.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Shader shader;
		public Material() { colors["_Color"] = Color.white; }
		public Material(Material source) { colors = new Dictionary<string, Color>(source.colors); shader = source.shader; }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public void SetColor(string propertyName, Color value) { colors[propertyName] = value; }
		public Color GetColor(string propertyName) { return colors.TryGetValue(propertyName, out var c) ? c : Color.clear; }
	}

	public class Renderer : Component
	{
		Material own;
		public bool enabled = true;
		public Material sharedMaterial = new Material();
		/// <summary>The renderer's own copy of sharedMaterial, made on first use.</summary>
		public Material material { get { return own ?? (own = sharedMaterial = new Material(sharedMaterial)); } set { own = sharedMaterial = value; } }
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
		public Color color = Color.white;
	}

	public class GUIText : Behaviour { public string text = ""; }
	public class GUITexture : Behaviour { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1, volume = 1;
		public bool isPlaying { get; private set; }
		/// <summary>Host side: each clip given to PlayOneShot, in order.</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();
		public void Play() { isPlaying = true; }
		/// <summary>
		/// The delay is ignored, and play starts at once, unlike Unity, which waits that many
		/// samples.
		/// </summary>
		public void Play(ulong delay) { isPlaying = true; }
		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
		public void Stop() { isPlaying = false; }
	}

	public class AnimationClip : Object
	{
		public float length = 1;
	}

	public class AnimationState
	{
		internal bool playing;
		public float speed = 1, time;
		public float length { get; internal set; }
	}

	public class Animation : Behaviour
	{
		readonly List<string> names = new List<string>();
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void AddClip(AnimationClip clip, string newName)
		{
			if (!states.ContainsKey(newName)) names.Add(newName);
			states[newName] = new AnimationState { length = clip.length };
		}
		public AnimationState this[string name] { get { return states.TryGetValue(name, out var s) ? s : null; } }
		public bool isPlaying { get { foreach (var s in states.Values) if (s.playing) return true; return false; } }

		public bool Play() { return names.Count > 0 && Play(names[0]); }
		public bool Play(string animation)
		{
			if (!states.ContainsKey(animation)) return false;
			foreach (var s in states.Values) s.playing = false;
			states[animation].playing = true;
			return true;
		}
		public void Stop() { foreach (var s in states.Values) { s.playing = false; s.time = 0; } }

		internal void Advance(float deltaTime)
		{
			foreach (var s in states.Values)
			{
				if (!s.playing) continue;
				s.time += deltaTime * s.speed;
				if (s.time < 0 || s.time > s.length) { s.playing = false; s.time = 0; }
			}
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Vector3 min { get { return center - size / 2; } }
		public Vector3 max { get { return center + size / 2; } }
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
		/// <summary>
		/// The box is the transform's position and scale, unlike Unity, where bounds follow the
		/// collider's shape.
		/// </summary>
		public Bounds bounds { get { return new Bounds { center = transform.position, size = transform.localScale }; } }
	}

	public class CharacterController : Collider
	{
		/// <summary>Host side: whether the controller stands on the ground.</summary>
		public bool isGrounded;
		/// <summary>
		/// The motion is applied in full, with no collision, and isGrounded is never updated here,
		/// unlike Unity, where both come from the physics.
		/// </summary>
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public class ControllerColliderHit
	{
		public Collider collider;
		public Vector3 moveDirection;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public void MovePosition(Vector3 position) { this.position = position; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics
	{
		/// <summary>The nearest collider box the ray crosses within distance; boxes the ray starts in are skipped.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			var dir = direction.normalized;
			var best = distance;
			foreach (var o in Engine.objects.ToArray())
			{
				var c = o.collider;
				if (!o.active || c == null) continue;
				float near = 0, far = float.MaxValue;
				if (!Slab(origin.x, dir.x, c.bounds.min.x, c.bounds.max.x, ref near, ref far)
					|| !Slab(origin.y, dir.y, c.bounds.min.y, c.bounds.max.y, ref near, ref far)
					|| !Slab(origin.z, dir.z, c.bounds.min.z, c.bounds.max.z, ref near, ref far)) continue;
				if (near <= 0 || near > best) continue;
				best = near;
				hitInfo = new RaycastHit { collider = c, point = origin + dir * near };
			}
			return hitInfo.collider != null;
		}

		static bool Slab(float start, float dir, float min, float max, ref float near, ref float far)
		{
			if (System.Math.Abs(dir) < 1e-6f) return start >= min && start <= max;
			float t1 = (min - start) / dir, t2 = (max - start) / dir;
			near = System.Math.Max(near, System.Math.Min(t1, t2));
			far = System.Math.Min(far, System.Math.Max(t1, t2));
			return near <= far;
		}
	}

	public struct Particle
	{
		public Vector3 position;
		public float energy;
		public Color color;
	}

	public class ParticleEmitter : Component
	{
		Particle[] list = new Particle[0];
		public bool emit;
		public float minEnergy;
		public Particle[] particles { get { return (Particle[])list.Clone(); } set { list = (Particle[])value.Clone(); } }
		public int particleCount { get { return list.Length; } }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class LineRenderer : Component
	{
		readonly Dictionary<int, Vector3> positions = new Dictionary<int, Vector3>();
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class Camera : Behaviour
	{
		/// <summary>The camera on the object tagged "MainCamera".</summary>
		public static Camera main
		{
			get { foreach (var o in GameObject.FindGameObjectsWithTag("MainCamera")) if (o.camera != null) return o.camera; return null; }
		}
		public static Camera mainCamera { get { return main; } }
		/// <summary>
		/// The camera's position is only subtracted, with no projection, unlike Unity, which gives
		/// pixel coordinates.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position) { return position - transform.position; }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position + transform.position; }
	}

	public static class Gizmos
	{
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}
}
