// Stand-in for Unity's scene manager, UnityEvent, WWW (local files), Profiler, iOS.Device, IMGUI and the Android bridge (no JVM here: calls do nothing).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }
	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex => Array.IndexOf(EngineHost.SceneNames, name);
		public bool IsValid() => name != null;
	}
	public static class SceneManager
	{
		internal static string active;
		public static Scene GetActiveScene() => new Scene { name = active };
		public static void LoadScene(string name, LoadSceneMode mode = LoadSceneMode.Single) => LoadSceneAsync(name, mode);
		public static void LoadScene(int index, LoadSceneMode mode = LoadSceneMode.Single) => LoadSceneAsync(EngineHost.SceneNames[index], mode);
		public static AsyncOperation LoadSceneAsync(int index, LoadSceneMode mode = LoadSceneMode.Single) => LoadSceneAsync(EngineHost.SceneNames[index], mode);
		public static AsyncOperation LoadSceneAsync(string name, LoadSceneMode mode = LoadSceneMode.Single)
		{
			EngineHost.pendingScene = name;
			EngineHost.additive = mode == LoadSceneMode.Additive;
			return EngineHost.pendingOp = new AsyncOperation();
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public abstract class UnityEventBase
	{
		internal readonly List<Delegate> calls = new List<Delegate>();
		public void RemoveAllListeners() => calls.Clear();
		public int GetListenerCount() => calls.Count;
	}
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction a) => calls.Add(a);
		public void RemoveListener(UnityAction a) => calls.Remove(a);
		public void Invoke() { foreach (UnityAction a in calls.ToArray()) a(); }
	}
	public class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> a) => calls.Add(a);
		public void RemoveListener(UnityAction<T0> a) => calls.Remove(a);
		public void Invoke(T0 v) { foreach (UnityAction<T0> a in calls.ToArray()) a(v); }
	}
}

namespace UnityEngine.Profiling
{
	public static class Profiler
	{
		/// <summary>
		/// These report the .NET garbage-collected heap and the process working set, not Unity's
		/// own allocator totals.
		/// </summary>
		public static uint GetTotalAllocatedMemory() => (uint)GC.GetTotalMemory(false);
		public static uint GetTotalReservedMemory() => (uint)Environment.WorkingSet;
	}
}

namespace UnityEngine.iOS
{
	public static class Device
	{
		public static string vendorIdentifier => SystemInfo.deviceUniqueIdentifier;
	}
}

namespace UnityEngine
{
	public static class GUI
	{
		/// <summary>
		/// This always returns false, since no clicks reach this stub; Unity returns true on the
		/// frame the button is clicked.
		/// </summary>
		public static bool Button(Rect position, string text) => false;
	}

	public class AndroidJavaObject
	{
		public AndroidJavaObject(string className, params object[] args) { }
		static T None<T>() => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("") : default;
		public void Call(string method, params object[] args) { }
		public T Call<T>(string method, params object[] args) => None<T>();
		public T CallStatic<T>(string method, params object[] args) => None<T>();
		public T GetStatic<T>(string field) => None<T>();
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public class WWW : CustomYieldInstruction, IDisposable
	{
		public string url { get; }
		public byte[] bytes { get; }
		public string error { get; }
		public bool isDone => true;
		public override bool keepWaiting => false;
		public string text => bytes == null ? "" : Encoding.UTF8.GetString(bytes);
		public WWW(string url)
		{
			this.url = url;
			var path = url.StartsWith("file://") ? url.Substring(7) : url;
			try { bytes = File.ReadAllBytes(path); }
			catch (Exception e) { error = e.Message; bytes = new byte[0]; }
		}
		public static string UnEscapeURL(string s) => UnEscapeURL(s, Encoding.UTF8);
		public static string UnEscapeURL(string s, Encoding e) => System.Web.HttpUtility.UrlDecode(s, e);
		public void Dispose() { }
	}
}
