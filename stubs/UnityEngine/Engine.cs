// Stand-in for Unity's player loop and runtime statics: EngineHost (the host's handle), Time, Input, Debug, Application, SystemInfo, Screen, PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly List<(float t, Object o)> timed = new List<(float, Object)>();
		internal class Inv { public MonoBehaviour owner; public string method; public float due, rate; public int stamp; }
		internal static readonly List<Inv> invokes = new List<Inv>();
		internal static int Stamp => Time.frameCount * 2 + (eof ? 1 : 0);
		static bool eof = true;
		internal static string pendingScene;
		internal static bool additive;
		internal static AsyncOperation pendingOp;

		/// <summary>Creates the named scene's root objects (set by the player).</summary>
		public static Action<string> SceneLoader;
		/// <summary>Scene names by build index.</summary>
		public static string[] SceneNames = new string[0];
		/// <summary>Set by Application.Quit.</summary>
		public static bool QuitRequested;
		/// <summary>What EventSystem.IsPointerOverGameObject answers.</summary>
		public static bool PointerOverUI;
		/// <summary>Called with every exception a game message, coroutine or invoke throws (they are also logged).</summary>
		public static Action<Exception> OnException;

		/// <summary>Runs one frame of dt seconds (unscaled).</summary>
		public static void Step(float dt = 1 / 60f)
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = dt;
			Time.deltaTime = dt * Time.timeScale;
			Time.unscaledTime += dt;
			Time.time += Time.deltaTime;
			eof = false;
			if (pendingScene != null) LoadPending();
			foreach (var b in behaviours.ToArray())
				if (b.on && !b.started)
				{
					b.started = true;
					if (b.Call("Start") is System.Collections.IEnumerator e && b.on) b.StartCoroutine(e);
				}
			foreach (var b in behaviours.ToArray()) if (b.on && b.started) b.Call("Update");
			RunCoroutines(false);
			foreach (var i in invokes.ToArray())
			{
				if (i.due > Time.time || i.stamp >= Stamp || !invokes.Contains(i)) continue;
				if (i.rate > 0) i.due += i.rate; else invokes.Remove(i);
				if (i.owner.destroyed) invokes.Remove(i); else i.owner.Call(i.method);
			}
			foreach (var x in timed.ToArray()) if (x.t <= Time.time) { timed.Remove(x); doomed.Add(x.o); }
			foreach (var b in behaviours.ToArray()) if (b.on && b.started) b.Call("LateUpdate");
			eof = true;
			RunCoroutines(true);
			while (doomed.Count > 0)
			{
				var d = doomed.ToArray();
				doomed.Clear();
				foreach (var o in d) Object.DestroyImmediate(o);
			}
			Input.EndFrame();
		}
		static void RunCoroutines(bool end)
		{
			foreach (var c in coroutines.ToArray()) if (!c.done && c.Ready(end)) c.Step();
			coroutines.RemoveAll(c => c.done);
		}
		static void LoadPending()
		{
			var name = pendingScene;
			pendingScene = null;
			foreach (var g in all.ToArray()) if (!additive && g.transform.parent == null && !g.ddol) g.Kill();
			if (!additive) SceneManagement.SceneManager.active = name;
			SceneLoader?.Invoke(name);
			if (pendingOp != null) pendingOp.isDone = true;
			pendingOp = null;
		}

		/// <summary>Feeds a key press / release for the next frame.</summary>
		public static void KeyDown(KeyCode k) { Input.keys.Add(k); Input.kdown.Add(k); }
		public static void KeyUp(KeyCode k) { Input.keys.Remove(k); Input.kup.Add(k); }
		/// <summary>Moves the mouse (screen pixels, origin bottom left).</summary>
		public static void MouseMove(Vector3 pos) => Input.mousePosition = pos;
		public static void MouseDown(int button) { Input.mheld[button] = Input.mdown[button] = true; }
		public static void MouseUp(int button) { Input.mheld[button] = false; Input.mup[button] = true; }
		/// <summary>Sets the touches of the next frame only.</summary>
		public static void SetTouches(params Touch[] touches) => Input.touches = touches;

		/// <summary>Builds objects from a data file (one object or an array) and makes them live; returns the roots.</summary>
		public static GameObject[] Load(string file)
		{
			var roots = ObjectData.Build(File.ReadAllText(file), Path.GetFileNameWithoutExtension(file));
			foreach (var g in roots) g.GoLive();
			return roots;
		}

		/// <summary>Destroys every object and clears timers, coroutines, input and time (between tests).</summary>
		public static void Reset()
		{
			foreach (var g in all.ToArray()) if (g.transform.parent == null) g.Kill();
			all.Clear(); behaviours.Clear(); coroutines.Clear(); doomed.Clear(); timed.Clear(); invokes.Clear();
			pendingScene = null; pendingOp = null;
			Time.time = Time.unscaledTime = Time.deltaTime = Time.unscaledDeltaTime = 0; Time.frameCount = 0; Time.timeScale = 1;
			Input.keys.Clear(); Input.mheld = new bool[3]; Input.EndFrame();
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float unscaledTime { get; internal set; }
		/// <summary>
		/// Unlike Unity's wall-clock value, this counts only the seconds passed to EngineHost.Step,
		/// so it stands still between steps.
		/// </summary>
		public static float realtimeSinceStartup => unscaledTime;
		public static int frameCount { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, RightShift = 303, LeftShift, RightControl, LeftControl
	}
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
		public int tapCount;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), kdown = new HashSet<KeyCode>(), kup = new HashSet<KeyCode>();
		internal static bool[] mheld = new bool[3], mdown = new bool[3], mup = new bool[3];
		internal static void EndFrame() { kdown.Clear(); kup.Clear(); mdown = new bool[3]; mup = new bool[3]; touches = new Touch[0]; }
		public static Vector3 mousePosition { get; internal set; }
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int i) => touches[i];
		public static bool GetKey(KeyCode k) => keys.Contains(k);
		public static bool GetKeyDown(KeyCode k) => kdown.Contains(k);
		public static bool GetKeyUp(KeyCode k) => kup.Contains(k);
		public static bool GetMouseButton(int b) => mheld[b];
		public static bool GetMouseButtonDown(int b) => mdown[b];
		public static bool GetMouseButtonUp(int b) => mup[b];
	}

	public static class Debug
	{
		/// <summary>
		/// Log and LogWarning print to standard error only when the SPY_LOG environment variable is
		/// set, and every overload ignores its context argument; Unity's console shows them always,
		/// while LogError here always prints.
		/// </summary>
		static bool On => Environment.GetEnvironmentVariable("SPY_LOG") != null;
		public static void Log(object m) { if (On) Console.Error.WriteLine(m); }
		public static void Log(object m, Object context) => Log(m);
		public static void LogWarning(object m) { if (On) Console.Error.WriteLine("Warning: " + m); }
		public static void LogWarning(object m, Object context) => LogWarning(m);
		public static void LogError(object m) => Console.Error.WriteLine("Error: " + m);
		public static void LogError(object m, Object context) => LogError(m);
		public static void LogException(Exception e) { Console.Error.WriteLine(e); EngineHost.OnException?.Invoke(e); }
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string persistentDataPath
		{
			get
			{
				var d = Environment.GetEnvironmentVariable("SPY_DATA") ?? Path.Combine(Directory.GetCurrentDirectory(), "spydata");
				Directory.CreateDirectory(d);
				return d;
			}
		}
		public static string version => Environment.GetEnvironmentVariable("SPY_VERSION") ?? "1.0.0";
		/// <summary>
		/// These are fixed values: whatever machine runs it, this stub reports a Linux player
		/// outside the editor, not mobile, on a local area network.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
		public static bool isEditor => false;
		public static bool isMobilePlatform => false;
		public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
		/// <summary>
		/// Unlike Unity, which closes the player, this only sets EngineHost.QuitRequested, and
		/// nothing stops until the host checks that flag.
		/// </summary>
		public static void Quit() => EngineHost.QuitRequested = true;
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier => Environment.GetEnvironmentVariable("SPY_DEVICE_ID") ?? "device-local-1";
		public static int processorCount => Environment.ProcessorCount;
		/// <summary>
		/// These are fixed sizes in megabytes, not the machine's real memory as Unity reports it.
		/// </summary>
		public static int systemMemorySize => 4096;
		public static int graphicsMemorySize => 1024;
	}

	public static class Screen
	{
		static int w, h;
		static void Init()
		{
			if (w > 0) return;
			var s = (Environment.GetEnvironmentVariable("SPY_SCREEN") ?? "720x1280").Split('x');
			w = int.Parse(s[0]); h = int.Parse(s[1]);
		}
		public static int width { get { Init(); return w; } }
		public static int height { get { Init(); return h; } }
		/// <summary>
		/// This is a fixed value, and SetResolution below ignores its fullscreen argument.
		/// </summary>
		public static float dpi => 320;
		public static void SetResolution(int width, int height, bool fullscreen) { w = width; h = height; }
	}

	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, object> d;
		static Dictionary<string, object> D
		{
			get
			{
				var f = Path.Combine(Application.persistentDataPath, "playerprefs.json");
				if (f != file) { file = f; d = File.Exists(f) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(f)) : new Dictionary<string, object>(); }
				return d;
			}
		}
		/// <summary>
		/// Each set writes the whole JSON file in persistentDataPath at once, where Unity keeps
		/// changes in memory until Save or quit; if SPY_DATA changes between calls, the prefs
		/// switch to another file.
		/// </summary>
		static void Set(string k, object v) { D[k] = v; Save(); }
		public static void Save() => File.WriteAllText(file ?? Path.Combine(Application.persistentDataPath, "playerprefs.json"), JsonConvert.SerializeObject(D));
		public static bool HasKey(string k) => D.ContainsKey(k);
		public static void SetString(string k, string v) => Set(k, v);
		public static void SetInt(string k, int v) => Set(k, v);
		public static string GetString(string k, string def = "") => D.TryGetValue(k, out var v) && v is string s ? s : def;
		public static int GetInt(string k, int def = 0) => D.TryGetValue(k, out var v) && (v is long || v is int) ? Convert.ToInt32(v) : def;
	}
}
