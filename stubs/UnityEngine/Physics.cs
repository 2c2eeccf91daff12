// Stand-in for Unity's colliders, 2D ray casts and layers (boxes only, no simulation).
using System;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Box-only colliders with a 2D ray cast that tests enabled BoxCollider2D components on active
	/// objects in the mask, returning the nearest hit.
	/// </summary>
	public abstract class Collider : Component { public bool enabled = true; }
	public class BoxCollider : Collider { public Vector3 center, size = Vector3.one; }
	public abstract class Collider2D : Component { public bool enabled = true; public Vector2 offset; }
	public class BoxCollider2D : Collider2D { public Vector2 size = new Vector2(1, 1); }

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public Vector2 point { get; internal set; }
		public float distance { get; internal set; }
		public Transform transform => collider?.transform;
		public static implicit operator bool(RaycastHit2D h) => h.collider != null;
	}

	public static class Physics2D
	{
		public const int DefaultRaycastLayers = ~4;
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			var best = new RaycastHit2D();
			var d = direction.normalized;
			foreach (var b in EngineHost.all.Where(g => g.activeInHierarchy && (layerMask & 1 << g.layer) != 0).SelectMany(g => g.comps.OfType<BoxCollider2D>()).Where(c => c.enabled))
			{
				// The box is treated as axis-aligned, ignoring rotation, unlike Unity; the offset
				// is also added without the object's scale.
				Vector2 c = b.transform.position + (Vector3)b.offset, s = Vector3.Scale(b.size, b.transform.lossyScale);
				float lo = 0, hi = distance;
				if (!Slab(origin.x, d.x, c.x, Math.Abs(s.x) / 2, ref lo, ref hi) || !Slab(origin.y, d.y, c.y, Math.Abs(s.y) / 2, ref lo, ref hi)) continue;
				if (best.collider == null || lo < best.distance) best = new RaycastHit2D { collider = b, distance = lo, point = origin + d * lo };
			}
			return best;
		}
		static bool Slab(float o, float d, float c, float h, ref float lo, ref float hi)
		{
			if (d == 0) return o >= c - h && o <= c + h;
			float a = (c - h - o) / d, b = (c + h - o) / d;
			lo = Math.Max(lo, Math.Min(a, b)); hi = Math.Min(hi, Math.Max(a, b));
			return lo <= hi;
		}
	}

	public struct LayerMask
	{
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "LastFloor", "MapObj", "BackPlane", "MapObj_Sel", "MapObj_Spe", "MidFloor" };
		public int value;
		public static implicit operator int(LayerMask m) => m.value;
		public static implicit operator LayerMask(int v) => new LayerMask { value = v };
		public static int NameToLayer(string n) => string.IsNullOrEmpty(n) ? -1 : Array.IndexOf(names, n);
		public static string LayerToName(int i) => i >= 0 && i < names.Length ? names[i] : "";
		public static int GetMask(params string[] n) => n.Select(NameToLayer).Where(i => i >= 0).Aggregate(0, (m, i) => m | 1 << i);
	}
}
