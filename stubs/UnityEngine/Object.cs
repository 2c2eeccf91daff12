// Stand-in for Unity's object model: Object, GameObject, Component, Transform, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string nm;
		public virtual string name { get => nm; set => nm = value; }
		/// <summary>
		/// This is built from the runtime's identity hash, which is not guaranteed unique the way
		/// Unity's instance IDs are.
		/// </summary>
		public int GetInstanceID() => RuntimeHelpers.GetHashCode(this);
		public override int GetHashCode() => GetInstanceID();
		public override bool Equals(object o) => o is Object u ? this == u : o == null && destroyed;
		public override string ToString() => name + " (" + GetType().FullName + ")";
		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;

		public static void Destroy(Object o, float t = 0)
		{
			if (o is null) return;
			if (t > 0) EngineHost.timed.Add((Time.time + t, o)); else EngineHost.doomed.Add(o);
		}
		public static void DestroyImmediate(Object o, bool allowAssets = false)
		{
			if (o is GameObject g) g.Kill(); else if (o is Component c) c.EngineKill(); else if (!(o is null)) o.destroyed = true;
		}
		public static void DontDestroyOnLoad(Object o)
		{
			var g = o as GameObject ?? (o as Component)?.gameObject;
			if (g != null) g.ddol = true;
		}
		public static Object Instantiate(Object o) => Clone(o, null, false, null);
		public static Object Instantiate(Object o, Transform parent) => Clone(o, parent, false, null);
		public static Object Instantiate(Object o, Transform parent, bool worldStays) => Clone(o, parent, worldStays, null);
		public static Object Instantiate(Object o, Vector3 pos, Quaternion rot) => Clone(o, null, false, (pos, rot));
		public static Object Instantiate(Object o, Vector3 pos, Quaternion rot, Transform parent) => Clone(o, parent, false, (pos, rot));
		public static T Instantiate<T>(T o) where T : Object => (T)Clone(o, null, false, null);
		public static T Instantiate<T>(T o, Transform parent) where T : Object => (T)Clone(o, parent, false, null);
		public static T Instantiate<T>(T o, Transform parent, bool worldStays) where T : Object => (T)Clone(o, parent, worldStays, null);
		public static T Instantiate<T>(T o, Vector3 pos, Quaternion rot) where T : Object => (T)Clone(o, null, false, (pos, rot));
		public static T Instantiate<T>(T o, Vector3 pos, Quaternion rot, Transform parent) where T : Object => (T)Clone(o, parent, false, (pos, rot));

		static Object Clone(Object o, Transform parent, bool stays, (Vector3 p, Quaternion r)? at)
		{
			var src = o as GameObject ?? (o as Component)?.gameObject;
			if (src == null) { var m = (Object)o.MemberwiseClone(); m.name = o.name + "(Clone)"; return m; }
			var map = new Dictionary<Object, Object>();
			var g = Copy(src, map);
			foreach (var kv in map) if (kv.Key is Component a && !(a is Transform)) CopyFields(a, (Component)kv.Value, map);
			g.name = src.name + "(Clone)";
			if (parent != null) g.transform.SetParent(parent, stays);
			if (at != null) { g.transform.position = at.Value.p; g.transform.rotation = at.Value.r; }
			g.GoLive();
			return map[o];
		}
		static GameObject Copy(GameObject s, Dictionary<Object, Object> map)
		{
			var g = new GameObject(s.name, false) { tag = s.tag, layer = s.layer, fixedKids = s.fixedKids };
			g.active = s.active;
			map[s] = g; map[s.transform] = g.transform;
			g.transform.CopyFrom(s.transform);
			foreach (var c in s.comps.Skip(1)) map[c] = g.Attach((Component)Activator.CreateInstance(c.GetType(), true));
			foreach (var k in s.transform.kids) Copy(k.gameObject, map).transform.SetParent(g.transform, false);
			return g;
		}
		static void CopyFields(Component a, Component b, Dictionary<Object, Object> map)
		{
			for (var t = a.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				bool engine = t.Assembly == typeof(Object).Assembly;
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsDefined(typeof(NonSerializedAttribute)) && (engine || (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && Serialized(f.FieldType)))
						f.SetValue(b, CopyValue(f.GetValue(a), map));
			}
		}
		static bool Serialized(Type t) => !typeof(Delegate).IsAssignableFrom(t) && !t.IsInterface && (!t.IsGenericType || t.GetGenericTypeDefinition() == typeof(List<>));
		internal static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			switch (v)
			{
				case null: return null;
				case Object u: return map.TryGetValue(u, out var r) ? r : u;
				// Event fields come out as new empty events, so listeners on the source are not
				// carried over, unlike Unity, which copies persistent ones.
				case Events.UnityEventBase e: return Activator.CreateInstance(e.GetType());
				case Array a:
					var n = (Array)a.Clone();
					for (int i = 0; i < n.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map), i);
					return n;
				case IList l when v.GetType().IsGenericType:
					var nl = (IList)Activator.CreateInstance(v.GetType());
					foreach (var x in l) nl.Add(CopyValue(x, map));
					return nl;
			}
			var t = v.GetType();
			if (t.IsClass && t.IsDefined(typeof(SerializableAttribute)) && t.Assembly != typeof(object).Assembly && !(v is Delegate))
			{
				var c = Activator.CreateInstance(t, true);
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) f.SetValue(c, CopyValue(f.GetValue(v), map));
				return c;
			}
			return v;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool live, ddol, active = true, fixedKids;
		public string tag = "Untagged";
		public int layer;
		readonly Transform t;
		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] types) : this(name, true)
		{
			foreach (var ty in types) AddComponent(ty);
		}
		internal GameObject(string name, bool live)
		{
			this.name = name;
			// Every object gets a RectTransform here, even where Unity would give a plain
			// Transform.
			t = (Transform)Attach(new RectTransform());
			if (live) { this.live = true; EngineHost.all.Add(this); }
		}
		internal Component Attach(Component c) { c.go = this; comps.Add(c); return c; }
		public Transform transform => t;
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => live && active && (t.p == null || t.p.gameObject.activeInHierarchy);
		public bool CompareTag(string s) => tag == s;
		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Sync();
		}
		internal void Sync()
		{
			if (!live || destroyed) return;
			foreach (var c in comps.ToArray()) c.EngineSync();
			foreach (var k in t.kids.ToArray()) k.gameObject.Sync();
		}
		internal void GoLive()
		{
			Mark(this);
			Sync();
			static void Mark(GameObject g)
			{
				if (!g.live) { g.live = true; EngineHost.all.Add(g); }
				foreach (var k in g.t.kids) Mark(k.gameObject);
			}
		}
		internal void Kill()
		{
			if (destroyed) return;
			foreach (var c in comps.Skip(1).Reverse().ToArray()) c.EngineKill();
			foreach (var k in t.kids.ToArray()) k.gameObject.Kill();
			destroyed = true;
			t.destroyed = true;
			t.Detach();
			EngineHost.all.Remove(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			var c = Attach((Component)Activator.CreateInstance(type, true));
			if (live) c.EngineSync();
			return c;
		}
		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type) => comps.FirstOrDefault(c => type.IsInstanceOfType(c)) ?? Fresh(type);
		/// <summary>
		/// Unity returns null for a missing component, but here GetComponent,
		/// GetComponentInChildren and GetComponentInParent add a fresh one when the type is a
		/// concrete component from this engine assembly.
		/// </summary>
		internal Component Fresh(Type type) => type.Assembly == typeof(Object).Assembly && !type.IsAbstract && typeof(Component).IsAssignableFrom(type) ? AddComponent(type) : null;
		public T[] GetComponents<T>() => comps.OfType<T>().ToArray();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => Below(includeInactive).SelectMany(g => g.comps.OfType<T>()).ToArray();
		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			var r = Below(includeInactive).SelectMany(g => g.comps.OfType<T>()).FirstOrDefault();
			return r != null ? r : (T)(object)Fresh(typeof(T));
		}
		public T GetComponentInParent<T>()
		{
			for (var x = t; x != null; x = x.p) { var r = x.gameObject.comps.OfType<T>().FirstOrDefault(); if (r != null) return r; }
			return (T)(object)Fresh(typeof(T));
		}
		internal IEnumerable<GameObject> Below(bool inactive)
		{
			if (!inactive && live && !activeInHierarchy) yield break;
			yield return this;
			foreach (var k in t.kids.ToArray()) foreach (var g in k.gameObject.Below(inactive)) yield return g;
		}
		public static GameObject Find(string path)
		{
			var rooted = path.StartsWith("/");
			var parts = path.Trim('/').Split('/');
			foreach (var g in EngineHost.all.ToArray())
			{
				if (!g.activeInHierarchy || g.name != parts[parts.Length - 1]) continue;
				var x = g.t;
				int i = parts.Length - 1;
				while (i > 0 && x.p != null && x.p.name == parts[i - 1]) { x = x.p; i--; }
				if (i == 0 && (!rooted || x.p == null)) return g;
			}
			return null;
		}
	}

	public abstract class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go?.transform;
		public override string name { get => go.name; set => go.name = value; }
		public string tag { get => go.tag; set => go.tag = value; }
		public bool CompareTag(string s) => go.tag == s;
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(Type type) => go.GetComponent(type);
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
		public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
		internal virtual void EngineSync() { }
		internal virtual void EngineKill()
		{
			if (destroyed) return;
			destroyed = true;
			go.comps.Remove(this);
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform p;
		internal readonly List<Transform> kids = new List<Transform>();
		Vector3 lp, le, ls = Vector3.one;
		internal Transform() { }
		internal virtual void CopyFrom(Transform s) { lp = s.lp; le = s.le; ls = s.ls; }
		public Vector3 localPosition { get => lp; set => lp = value; }
		public Vector3 localScale { get => ls; set => ls = value; }
		public Vector3 localEulerAngles { get => le; set => le = new Vector3(Deg(value.x), Deg(value.y), Deg(value.z)); }
		public Quaternion localRotation { get => Quaternion.Euler(le); set => localEulerAngles = value.eulerAngles; }
		static float Deg(float a) { a %= 360; if (a < 0) a += 360; return a >= 360 ? 0 : a; }
		bool Flat => p == null || p.le == Vector3.zero && p.Flat;
		public Quaternion rotation { get => Flat ? localRotation : p.rotation * localRotation; set => localRotation = Flat ? value : Quaternion.Inverse(p.rotation) * value; }
		public Vector3 eulerAngles { get => Flat ? le : rotation.eulerAngles; set { if (Flat) localEulerAngles = value; else rotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale => p == null ? ls : Vector3.Scale(p.lossyScale, ls);
		public Vector3 position { get => p == null ? lp : p.TransformPoint(lp); set => lp = p == null ? value : p.InverseTransformPoint(value); }
		public Vector3 TransformPoint(Vector3 v) => position + rotation * Vector3.Scale(lossyScale, v);
		public Vector3 InverseTransformPoint(Vector3 v)
		{
			var s = lossyScale;
			var d = Quaternion.Inverse(rotation) * (v - position);
			return new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
		}
		public void Rotate(float x, float y, float z) => localRotation = localRotation * Quaternion.Euler(x, y, z);
		public void Rotate(Vector3 e) => Rotate(e.x, e.y, e.z);

		public Transform parent { get => p; set => SetParent(value, true); }
		public Transform root => p == null ? this : p.root;
		public int childCount => kids.Count;
		public Transform GetChild(int i) => kids[i];
		public IEnumerator GetEnumerator() => kids.ToArray().GetEnumerator();
		public int GetSiblingIndex() => p == null ? 0 : p.kids.IndexOf(this);
		public void SetSiblingIndex(int i) { if (p == null) return; p.kids.Remove(this); p.kids.Insert(Math.Clamp(i, 0, p.kids.Count), this); }
		public void SetAsFirstSibling() => SetSiblingIndex(0);
		public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
		public void SetParent(Transform np) => SetParent(np, true);
		public void SetParent(Transform np, bool worldStays)
		{
			Vector3 wp = position, ws = lossyScale; var wr = rotation;
			Detach();
			p = np;
			if (np != null) np.kids.Add(this);
			if (worldStays)
			{
				position = wp; rotation = wr;
				var s = p == null ? Vector3.one : p.lossyScale;
				ls = new Vector3(s.x == 0 ? ws.x : ws.x / s.x, s.y == 0 ? ws.y : ws.y / s.y, s.z == 0 ? ws.z : ws.z / s.z);
			}
			go.Sync();
		}
		internal void Detach() { p?.kids.Remove(this); p = null; }
		public Transform Find(string path)
		{
			var x = this;
			foreach (var s in path.Split('/'))
			{
				var c = x.kids.FirstOrDefault(k => k.name == s);
				if (c == null)
				{
					// Missing children along the path are created unless the object is marked
					// fixedKids; Unity's Transform.Find returns null instead.
					if (x.go.fixedKids) return null;
					c = new GameObject(s, x.go.live).transform;
					c.SetParent(x, false);
				}
				x = c;
			}
			return x;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta, pivot = new Vector2(0.5f, 0.5f);
		internal RectTransform() { }
		/// <summary>
		/// This is the same as localPosition in x and y; unlike Unity's RectTransform, anchors and
		/// pivot play no part.
		/// </summary>
		public Vector2 anchoredPosition { get => localPosition; set => localPosition = new Vector3(value.x, value.y, localPosition.z); }
		internal override void CopyFrom(Transform s)
		{
			base.CopyFrom(s);
			var r = (RectTransform)s;
			sizeDelta = r.sizeDelta; pivot = r.pivot;
		}
	}

	public abstract class Behaviour : Component
	{
		bool en = true;
		public bool enabled { get => en; set { if (en == value) return; en = value; if (go != null && go.live) EngineSync(); } }
		public bool isActiveAndEnabled => en && go.activeInHierarchy;
	}

	public abstract class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, on, dying;
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		internal static MethodInfo Method(Type t, string name, int args = 0)
		{
			if (methods.TryGetValue((t, name, args), out var m)) return m;
			for (var x = t; m == null && x != typeof(MonoBehaviour) && x != null; x = x.BaseType)
				m = x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(i => i.Name == name && i.GetParameters().Length == args);
			return methods[(t, name, args)] = m;
		}
		internal object Call(string name, params object[] args)
		{
			var m = Method(GetType(), name, args.Length);
			if (m == null) return null;
			try { return m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null); }
			catch (Exception e) { Debug.LogException(e); return null; }
		}
		internal override void EngineSync()
		{
			bool act = !dying && go.activeInHierarchy;
			if (act && !awoken) { awoken = true; EngineHost.behaviours.Add(this); Call("Awake"); }
			bool want = act && enabled && !dying && go.activeInHierarchy;
			if (want && !on) { on = true; Call("OnEnable"); }
			else if (!want && on) { on = false; Call("OnDisable"); }
			if (!go.activeInHierarchy || dying) StopAllCoroutines();
		}
		internal override void EngineKill()
		{
			if (destroyed) return;
			dying = true;
			if (go.live) EngineSync();
			if (awoken) Call("OnDestroy");
			CancelInvoke();
			EngineHost.behaviours.Remove(this);
			base.EngineKill();
		}

		public Coroutine StartCoroutine(IEnumerator e)
		{
			if (dying || !go.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!"); return null; }
			var c = new Coroutine { owner = this };
			c.st.Push(e);
			EngineHost.coroutines.Add(c);
			c.Step();
			return c;
		}
		public Coroutine StartCoroutine(string method, object arg = null)
		{
			var r = (IEnumerator)(Method(GetType(), method, 1) != null ? Call(method, arg) : Call(method));
			var c = StartCoroutine(r);
			if (c != null) c.method = method;
			return c;
		}
		public void StopCoroutine(Coroutine c) { if (c != null) c.done = true; }
		public void StopCoroutine(IEnumerator e) { foreach (var c in EngineHost.coroutines) if (c.owner == this && c.st.Contains(e)) c.done = true; }
		public void StopCoroutine(string method) { foreach (var c in EngineHost.coroutines) if (c.owner == this && c.method == method) c.done = true; }
		public void StopAllCoroutines() { foreach (var c in EngineHost.coroutines) if (c.owner == this) c.done = true; }

		public void Invoke(string method, float time) => EngineHost.invokes.Add(new EngineHost.Inv { owner = this, method = method, due = Time.time + time, stamp = EngineHost.Stamp });
		public void InvokeRepeating(string method, float time, float rate) => EngineHost.invokes.Add(new EngineHost.Inv { owner = this, method = method, due = Time.time + time, rate = rate, stamp = EngineHost.Stamp });
		public void CancelInvoke() => EngineHost.invokes.RemoveAll(i => i.owner == this);
		public void CancelInvoke(string method) => EngineHost.invokes.RemoveAll(i => i.owner == this && i.method == method);
		public bool IsInvoking(string method) => EngineHost.invokes.Exists(i => i.owner == this && i.method == method);
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction { internal float t; public WaitForSeconds(float seconds) { t = seconds; } }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current => null;
		public bool MoveNext() => keepWaiting;
		public void Reset() { }
	}
	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> f;
		public WaitUntil(Func<bool> predicate) { f = predicate; }
		public override bool keepWaiting => !f();
	}
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
		/// <summary>
		/// Progress is only 0 or 1, and allowSceneActivation is ignored: a pending scene loads on
		/// the next EngineHost.Step regardless, where Unity holds it at 0.9 until activation is
		/// allowed.
		/// </summary>
		public float progress => isDone ? 1 : 0;
		public bool allowSceneActivation = true;
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string method;
		internal readonly Stack<IEnumerator> st = new Stack<IEnumerator>();
		internal object wait;
		internal float until;
		internal int stamp;
		internal bool done;
		internal void Step()
		{
			stamp = EngineHost.Stamp;
			while (!done && st.Count > 0)
			{
				var e = st.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception x) { Debug.LogException(x); break; }
				if (!more) { st.Pop(); continue; }
				wait = e.Current;
				if (wait is IEnumerator n && !(wait is CustomYieldInstruction)) { st.Push(n); continue; }
				if (wait is WaitForSeconds w) until = Time.time + w.t;
				return;
			}
			done = true;
		}
		internal bool Ready(bool endOfFrame) => EngineHost.Stamp > stamp && wait switch
		{
			WaitForEndOfFrame _ => endOfFrame,
			_ when endOfFrame => false,
			WaitForSeconds _ => Time.time >= until,
			CustomYieldInstruction c => !c.keepWaiting,
			Coroutine c => c.done,
			AsyncOperation a => a.isDone,
			_ => true
		};
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
}
