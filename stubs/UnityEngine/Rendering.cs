// Stand-in for Unity's rendering and animation components and assets (state holders; nothing is drawn).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Keeps renderer, material, texture, sprite, animator, particle and camera state that can be
	/// read back; no pixels are produced or decoded.
	/// </summary>
	public abstract class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public string sortingLayerName = "Default";
		public Material sharedMaterial;
		[NonSerialized] Material own;
		public Material material { get => own ??= sharedMaterial == null ? new Material((Shader)null) : new Material(sharedMaterial); set => own = value; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public bool flipX, flipY;
	}

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new shader here, unlike Unity, which returns null for a shader it
		/// cannot find.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Texture mainTexture;
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material m) { shader = m.shader; color = m.color; mainTexture = m.mainTexture; }
	}

	public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

	public class Texture : Object
	{
		public virtual int width { get; set; } = 100;
		public virtual int height { get; set; } = 100;
	}

	public class Texture2D : Texture
	{
		Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
		public void SetPixel(int x, int y, Color c) { }
		public void Apply() { }
		public void ReadPixels(Rect source, int destX, int destY) { }
		/// <summary>
		/// This gives an empty array, unlike Unity, which returns the encoded PNG bytes.
		/// </summary>
		public byte[] EncodeToPNG() => new byte[0];
		/// <summary>
		/// Any non-null data counts as loaded and the size is left unchanged, unlike Unity, which
		/// decodes the image, resizes the texture and returns false for invalid data.
		/// </summary>
		public bool LoadImage(byte[] data) => data != null;
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get; private set; } = 100;
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100) =>
			new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture?.name };
	}

	public class AudioClip : Object { public float length; }
	public class AnimationClip : Object { public float length; }
	public class RuntimeAnimatorController : Object { }

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		public float speed = 1;
		/// <summary>The state last played and the triggers now set (what logic and tests read).</summary>
		[NonSerialized] public string state;
		[NonSerialized] public bool playback;
		[NonSerialized] public HashSet<string> triggers = new HashSet<string>();
		[NonSerialized] public Dictionary<string, float> floats = new Dictionary<string, float>();
		public void Play(string stateName, int layer = -1, float normalizedTime = 0) => state = stateName;
		/// <summary>By hash only the current state is known (GetCurrentAnimatorStateInfo): it plays on from its start.</summary>
		public void Play(int stateNameHash, int layer, float normalizedTime) { }
		/// <summary>
		/// The hash is string.GetHashCode of the state name, unlike Unity's Animator.StringToHash.
		/// </summary>
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { fullPathHash = state?.GetHashCode() ?? 0 };
		public void SetTrigger(string n) => triggers.Add(n);
		public void ResetTrigger(string n) => triggers.Remove(n);
		public void SetFloat(string n, float v) => floats[n] = v;
		public float GetFloat(string n) => floats.TryGetValue(n, out var v) ? v : 0;
		public void StartPlayback() => playback = true;
		public void StopPlayback() => playback = false;
	}

	public struct AnimatorStateInfo { public int fullPathHash; }

	public class ParticleSystem : Component
	{
		[NonSerialized] public bool isPlaying;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public bool orthographic = true;
		public RenderTexture targetTexture;
		public float aspect => (float)pixelWidth / pixelHeight;
		public int pixelWidth => targetTexture?.width ?? Screen.width;
		public int pixelHeight => targetTexture?.height ?? Screen.height;
		public static Camera main
		{
			get
			{
				var cams = EngineHost.all.Where(g => g.activeInHierarchy).SelectMany(g => g.comps.OfType<Camera>()).Where(c => c.enabled).ToList();
				// When no camera is tagged MainCamera, the first enabled camera is returned,
				// unlike Unity, which gives null.
				return cams.FirstOrDefault(c => c.tag == "MainCamera") ?? cams.FirstOrDefault();
			}
		}
		float Unit => 2 * orthographicSize / pixelHeight;
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			var c = transform.position;
			return new Vector3(c.x + (s.x - pixelWidth / 2f) * Unit, c.y + (s.y - pixelHeight / 2f) * Unit, c.z + s.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			var c = transform.position;
			return new Vector3((w.x - c.x) / Unit + pixelWidth / 2f, (w.y - c.y) / Unit + pixelHeight / 2f, w.z - c.z);
		}
	}
}
