// Stand-in for the Unity player: loads the game, builds each scene it loads from Scenes/<name>.json, runs the frame loop,
// and turns typed commands (standard input or a file) into a player's touches, printing the screen after each.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using FairyGUI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Player
{
	const float Dt = 1 / 30f;       // one frame of game time
	const int Speed = 10;           // game time runs at most this many times real time
	const int QuietFrames = 100;    // idle: the screen unchanged for this many frames
	const int QuietMs = 600;        // and for this much real time (replies from the server)
	const int MaxFrames = 900;      // at most this many frames after a command
	const int KeyGap = 6;           // frames from one key to the next in one `key` command
	static readonly string[] scenes = { "Logo", "Loading", "Announcement", "StoryShow", "MainScene", "UIScene", "EditorScene", "PlayScene" };
	static readonly List<GameObject> roots = new List<GameObject>();
	static readonly Stopwatch clock = Stopwatch.StartNew();
	static Type[] components;

	static int Main(string[] args)
	{
		Assembly.Load("Game");
		EngineHost.SceneNames = scenes;
		EngineHost.SceneLoader = LoadScene;
		EngineHost.OnException = e => Console.WriteLine("exception: " + e.GetType().Name + ": " + e.Message);
		SceneManager.LoadScene(scenes[0]);
		Settle();
		Print();
		var input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		bool echo = args.Length > 0 || Console.IsInputRedirected;
		string line;
		while (!EngineHost.QuitRequested && (line = input.ReadLine()) != null)
		{
			line = line.Trim();
			if (line == "" || line.StartsWith("#")) continue;
			if (echo) Console.WriteLine("> " + line);
			string error;
			try { error = Command(line); }
			catch (Exception e) { error = e.GetType().Name + ": " + e.Message; }
			if (error == "quit") break;
			if (error != null) Console.WriteLine("error: " + error);
			else Print();
		}
		if (EngineHost.QuitRequested) Console.WriteLine("-- Application.Quit");
		return 0;
	}

	/// <summary>Runs one command; returns an error line, "quit", or null.</summary>
	static string Command(string line)
	{
		var w = line.Split(' ', 2);
		var rest = w.Length > 1 ? w[1].Trim() : "";
		switch (w[0].ToLowerInvariant())
		{
			case "click":
				var o = StageHost.Find(rest);
				if (o != null)
				{
					if (!StageHost.Click(o)) return "not touchable: " + rest;
				}
				else
				{
					var u = Ui().FirstOrDefault(x => x.path == rest).g;
					if (u == null) return "no object at " + rest;
					Touch(u.transform.position, null, 0);
				}
				break;
			case "type":
				var p = rest.Split(' ', 2);
				var t = StageHost.Find(p[0]);
				if (t == null)
				{
					var bar = Ui().FirstOrDefault(x => x.path == p[0]).g?.GetComponents<Scrollbar>().FirstOrDefault();
					if (bar == null) return "no object at " + p[0];
					if (p.Length < 2 || !float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float v) || v < 0 || v > 1) return "a slider takes a value from 0 to 1";
					// a slider: pressed and held where its handle stands at that value
					var r = (RectTransform)bar.transform;
					float len = r.sizeDelta.x * r.lossyScale.x, h = len * bar.size;
					Touch(new Vector3(r.position.x - len * r.pivot.x + h / 2 + v * (len - h), r.position.y), null, 0.1f);
					break;
				}
				if (!StageHost.Type(t, p.Length > 1 ? p[1] : "")) return "cannot type into " + p[0];
				break;
			case "key":
				var ks = new List<KeyCode>();
				foreach (var name in rest.Split(' ', StringSplitOptions.RemoveEmptyEntries))
				{
					if (!Enum.TryParse(name, true, out KeyCode k) || !Enum.IsDefined(k)) return "no key " + name;
					ks.Add(k);
				}
				if (ks.Count == 0) return "key NAME [NAME...]";
				for (int i = 0; i < ks.Count; i++)
				{
					for (int j = 1; i > 0 && j < KeyGap; j++) Frame();
					EngineHost.KeyDown(ks[i]);
					Frame();
					EngineHost.KeyUp(ks[i]);
				}
				break;
			case "touch":
				var n = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
				if (n.Length != 2 && n.Length != 4 && n.Length != 5) return "touch X Y [X2 Y2 [HOLD]]";
				Touch(new Vector3(n[0], n[1]), n.Length > 2 ? new Vector3(n[2], n[3]) : (Vector3?)null, n.Length > 4 ? n[4] : 0);
				break;
			case "frames":
				if (!int.TryParse(rest, out int f) || f < 0) return "frames N";
				for (int i = 0; i < f && !EngineHost.QuitRequested; i++) Frame();
				return null;
			case "screen":
				return null;
			case "quit":
				return "quit";
			default:
				return "unknown command " + w[0] + " (click, type, key, touch, frames, screen, quit)";
		}
		Settle();
		return null;
	}

	/// <summary>Presses at a screen point, holds (seconds), drags to a second point if given, and lets go.</summary>
	static void Touch(Vector3 at, Vector3? to, float hold)
	{
		EngineHost.MouseMove(at);
		EngineHost.MouseDown(0);
		Frame();
		for (int i = 0; i < hold / Dt; i++) Frame();
		if (to != null)
		{
			for (int i = 1; i <= 10; i++)
			{
				EngineHost.MouseMove(Vector3.Lerp(at, to.Value, i / 10f));
				Frame();
			}
			Frame();    // the finger rests there a frame before it lets go (a slider is read in that frame)
		}
		EngineHost.MouseUp(0);
	}

	static void Frame()
	{
		int left = (int)(Dt * 1000 / Speed - clock.Elapsed.TotalMilliseconds);
		if (left > 0) Thread.Sleep(left);
		clock.Restart();
		EngineHost.Step(Dt);
	}

	/// <summary>Runs frames until the scene and the screen (digits aside) stay the same for QuietFrames; then game time stands
	/// still until QuietMs of real time have passed since the last change and no HTTP request waits for its reply, and one more frame takes in what the server answered
	/// meanwhile (a change starts the count again); at most MaxFrames. So the frames a command takes do not hang on the machine's speed.</summary>
	static void Settle()
	{
		string last = Snap();
		var still = Stopwatch.StartNew();
		for (int n = 0, quiet = 0; n < MaxFrames && quiet <= QuietFrames && !EngineHost.QuitRequested; n++)
		{
			while (quiet == QuietFrames && ZENDENOR.NetFrame.HttpConnect.Pending > 0 && still.ElapsedMilliseconds < 10000) Thread.Sleep(10);
			if (quiet == QuietFrames && still.ElapsedMilliseconds < QuietMs) Thread.Sleep(QuietMs - (int)still.ElapsedMilliseconds);
			Frame();
			var s = Snap();
			if (s == last) quiet++;
			else { last = s; quiet = 0; still.Restart(); }
		}
	}
	static string Snap() => SceneManager.GetActiveScene().name + "\n" + Regex.Replace(StageHost.Dump(), "[0-9]+", "#");

	static void Print()
	{
		Console.WriteLine("-- scene " + SceneManager.GetActiveScene().name + ", frame " + Time.frameCount + ", " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s");
		Console.Write(StageHost.Dump());
		foreach (var (path, g) in Ui())
		{
			var text = g.GetComponentsInChildren<Text>().Select(x => x.text).FirstOrDefault(x => x != "");
			var p = g.transform.position;
			Console.WriteLine(path + " uGUI " + string.Join(",", g.GetComponents<IEventSystemHandler>().Select(h => h.GetType().Name).Distinct())
				+ (text == null ? "" : " \"" + text.Replace("\n", "\\n") + "\"") + " at " + Math.Round(p.x) + "," + Math.Round(p.y));
		}
	}

	/// <summary>The active uGUI objects that take touches, under the scene roots, by path ("#i" for a shared name).</summary>
	static IEnumerable<(string path, GameObject g)> Ui()
	{
		roots.RemoveAll(r => r == null);
		return roots.SelectMany(r => Walk(r.transform, r.name)).Where(x => x.g.activeInHierarchy && x.g.GetComponents<IEventSystemHandler>().Length > 0);
	}
	static IEnumerable<(string path, GameObject g)> Walk(Transform t, string path)
	{
		yield return (path, t.gameObject);
		for (int i = 0; i < t.childCount; i++)
		{
			var c = t.GetChild(i);
			int same = Enumerable.Range(0, t.childCount).Count(j => t.GetChild(j).name == c.name);
			foreach (var x in Walk(c, path + "/" + (same == 1 && c.name != "" ? c.name : "#" + i))) yield return x;
		}
	}

	/// <summary>EngineHost.SceneLoader: builds Scenes/&lt;name&gt;.json, or says why it cannot.</summary>
	static void LoadScene(string name)
	{
		var file = Path.Combine(AppContext.BaseDirectory, "Scenes", name + ".json");
		if (!File.Exists(file)) { Console.WriteLine("scene " + name + ": no file " + file); return; }
		components ??= AppDomain.CurrentDomain.GetAssemblies().SelectMany(a =>
		{
			try { return a.GetTypes(); }
			catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); }
		}).Where(typeof(Component).IsAssignableFrom).ToArray();
		var missing = Types(JsonNode.Parse(File.ReadAllText(file))).Distinct().Where(n => !components.Any(x => x.FullName == n || x.Name == n)).ToList();
		if (missing.Count > 0) { Console.WriteLine("scene " + name + ": component types not in the build: " + string.Join(", ", missing)); return; }
		try { roots.AddRange(EngineHost.Load(file)); }
		catch (Exception e) { Console.WriteLine("scene " + name + ": " + e.Message); }
	}
	static IEnumerable<string> Types(JsonNode n) => n switch
	{
		JsonArray a => a.SelectMany(Types),
		JsonObject o => ((o["components"] as JsonArray) ?? new JsonArray()).Select(c => (string)c["type"])
			.Concat(((o["children"] as JsonArray) ?? new JsonArray()).SelectMany(Types)),
		_ => Enumerable.Empty<string>()
	};
}
