// Part of the game server stand-in: settings, the socket and HTTP listeners on 127.0.0.1, and the HTTP APIs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace SpyServer
{
	public class Settings
	{
		public int SocketPort = 9100, HttpPort = 9101, MainServer = 1, Ads = 0, Pay = 0, Chat = 1, LevelMsg = 1, Log = 1;
		public string Version = "1.0.0", Config, Levels, Notices;

		// Each setting from "--name value", else the environment variable SPY_NAME, else its default.
		public static Settings From(string[] args)
		{
			Settings s = new Settings();
			string root = Root();
			if (root != null && File.Exists(Path.Combine(root, "src/Assets/Resources/ConnectConfig.json")))
			{
				JObject c = JObject.Parse(File.ReadAllText(Path.Combine(root, "src/Assets/Resources/ConnectConfig.json")));
				s.SocketPort = (int)c["socket_port"];
				s.HttpPort = (int)c["main_port"];
			}
			string Get(string name, string def)
			{
				int i = Array.IndexOf(args, "--" + name);
				if (i >= 0 && i + 1 < args.Length) return args[i + 1];
				return Environment.GetEnvironmentVariable("SPY_" + name.Replace('-', '_').ToUpperInvariant()) ?? def;
			}
			s.SocketPort = int.Parse(Get("socket-port", s.SocketPort.ToString()));
			s.HttpPort = int.Parse(Get("http-port", s.HttpPort.ToString()));
			s.Version = Get("version", s.Version);
			s.MainServer = int.Parse(Get("main-server", "1"));
			s.Ads = int.Parse(Get("ads", "0"));
			s.Pay = int.Parse(Get("pay", "0"));
			s.Chat = int.Parse(Get("chat", "1"));
			s.LevelMsg = int.Parse(Get("level-msg", "1"));
			s.Log = int.Parse(Get("log", "1"));
			s.Config = Get("config", null);
			s.Levels = Get("levels", null);
			s.Notices = Get("notices", null);
			return s;
		}

		// The repository: the first folder above the working folder, the program or this source file that holds src/Assets/Resources/Config.
		public static string Root()
		{
			foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory, Path.GetDirectoryName(Source()) })
				for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
					if (Directory.Exists(Path.Combine(d.FullName, "src/Assets/Resources/Config"))) return d.FullName;
			return null;
		}

		static string Source([System.Runtime.CompilerServices.CallerFilePath] string file = "") { return file; }
	}

	public static class ServerHost
	{
		// For tests: starts the stand-in in this process; Stop() (or Dispose) ends it.
		public static Server Start(int socketPort, int httpPort, Settings settings = null)
		{
			settings ??= new Settings();
			settings.SocketPort = socketPort;
			settings.HttpPort = httpPort;
			Server s = new Server(settings);
			s.Start();
			return s;
		}
	}

	public class Session
	{
		public TcpClient Client;
		public long Uid;
		public string Ip;

		public void Send(Writer w)
		{
			byte[] f = Frames.Wrap(w.Bytes());
			try { lock (this) Client.GetStream().Write(f, 0, f.Length); }
			catch (Exception) { Client.Close(); }
		}
	}

	public partial class Server : IDisposable
	{
		readonly Settings cfg;
		readonly State st = new State();
		readonly List<Session> sessions = new List<Session>();
		TcpListener tcp;
		HttpListener http;

		public Server(Settings settings)
		{
			cfg = settings;
			string root = Settings.Root();
			Cfg.Load(cfg.Config ?? Path.Combine(root ?? ".", "src/Assets/Resources/Config"));
			st.LoadSeeds(cfg.Levels ?? (root == null ? null : Path.Combine(root, "stubs/GameServer/Levels")));
			if (cfg.Notices != null) st.Notices = JArray.Parse(File.ReadAllText(cfg.Notices));
		}

		public void Start()
		{
			tcp = new TcpListener(IPAddress.Loopback, cfg.SocketPort);
			tcp.Start();
			http = new HttpListener();
			http.Prefixes.Add("http://127.0.0.1:" + cfg.HttpPort + "/");
			http.Start();
			new Thread(AcceptLoop) { IsBackground = true }.Start();
			new Thread(HttpLoop) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			try { tcp?.Stop(); } catch (Exception) { }
			try { http?.Close(); } catch (Exception) { }
			lock (sessions) foreach (Session s in sessions) s.Client.Close();
		}

		public void Dispose() { Stop(); }

		void AcceptLoop()
		{
			while (true)
			{
				TcpClient c;
				try { c = tcp.AcceptTcpClient(); } catch (Exception) { return; }
				Session s = new Session { Client = c, Ip = ((IPEndPoint)c.Client.RemoteEndPoint).Address.ToString() };
				lock (sessions) sessions.Add(s);
				new Thread(() => Serve(s)) { IsBackground = true }.Start();
			}
		}

		void Serve(Session s)
		{
			try
			{
				NetworkStream ns = s.Client.GetStream();
				for (byte[] body; (body = Frames.Read(ns)) != null;)
				{
					Reader r = new Reader(body);
					int p = r.I32();
					Writer w, role = null, account = null;
					lock (st)
					{
						string before = RoleShown(s.Uid), purse = Purse(s.Uid);
						try { w = Dispatch(s, p, r); }
						catch (Exception e) { Console.WriteLine("protocol " + p + ": " + e.Message); w = null; }
						// The game takes its role only from the role-data reply: after a grant or charge it goes ahead of the answer, so the answer's handler redraws the new numbers;
						// it follows the answers whose handler applies the change itself (RoleLate), which would otherwise count it twice. The client's own upload (268435477) is not echoed.
						if (before != null && p != 268435477 && RoleShown(s.Uid) != before) role = new Writer(268435476).Str(J(st.RoleJson(st.RoleOf(s.Uid)))).I32(1);
						// Gold or lives changed: GETROLEACCOUNT (no body) after the role, on which the game redraws them on its headers.
						if (role != null && Purse(s.Uid) != purse) account = new Writer(268435527);
					}
					bool late = Array.IndexOf(RoleLate, p) >= 0;
					if (role != null && !late) s.Send(role);
					if (w != null) s.Send(w);
					if (role != null && late) s.Send(role);
					if (account != null) s.Send(account);
				}
			}
			catch (Exception) { }
			lock (sessions) sessions.Remove(s);
			lock (st) if (st.RoleOf(s.Uid) is Role me) me.LastOnline = State.NowS();
			s.Client.Close();
		}

		// Answers whose handler changes the role itself (ServerResponseManager): world and story disks, agent bought, item and slot unlocks.
		static readonly int[] RoleLate = { 268435538, 268435542, 268435545, 268435552, 268435553 };

		// The role data as the game reads it, without the login/logout stamps.
		string RoleShown(long uid)
		{
			if (!(st.RoleOf(uid) is Role me)) return null;
			JObject j = st.RoleJson(me);
			j.Remove("lastLoginTime");
			j.Remove("lastOnlineTime");
			return J(j);
		}

		string Purse(long uid) { return st.RoleOf(uid) is Role me ? me.Gold + "/" + me.Life : null; }

		void Push(long uid, Writer w)
		{
			lock (sessions) foreach (Session s in sessions) if (s.Uid == uid) s.Send(w);
		}

		JObject StatusJson()
		{
			return new JObject { ["version"] = cfg.Version, ["ads"] = cfg.Ads, ["pay"] = cfg.Pay, ["chat"] = cfg.Chat, ["main_server"] = cfg.MainServer, ["levelMsg"] = cfg.LevelMsg, ["log"] = cfg.Log };
		}

		void HttpLoop()
		{
			while (true)
			{
				HttpListenerContext c;
				try { c = http.GetContext(); } catch (Exception) { return; }
				ThreadPool.QueueUserWorkItem(_ => HttpServe(c));
			}
		}

		void HttpServe(HttpListenerContext c)
		{
			int code = 200;
			byte[] reply;
			try
			{
				string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
				var f = HttpUtility.ParseQueryString(c.Request.HttpMethod == "POST" ? body : c.Request.Url.Query.TrimStart('?'));
				lock (st) reply = Api(c.Request.Url.AbsolutePath.Trim('/'), f, ref code);
			}
			catch (Exception e) { Console.WriteLine("http: " + e.Message); reply = new byte[0]; code = 400; }
			try
			{
				c.Response.StatusCode = code;
				c.Response.OutputStream.Write(reply, 0, reply.Length);
				c.Response.Close();
			}
			catch (Exception) { }
		}

		static byte[] Text(string s) { return Encoding.UTF8.GetBytes(s); }

		JObject Login(Account a, string type, bool isNew, long uid = 0)
		{
			return new JObject { ["loginTime"] = State.NowS(), ["uid"] = a?.Uid ?? uid, ["facebook_id"] = string.Empty, ["google_id"] = string.Empty, ["isHasRole"] = a?.Role != null ? 1 : -1, ["type"] = type, ["new"] = isNew ? 1 : 0, ["data"] = string.Empty };
		}

		byte[] Api(string api, System.Collections.Specialized.NameValueCollection f, ref int code)
		{
			switch (api)
			{
				case "DeviceIDLogin":
					{
						string id = f["DeviceID"];
						if (string.IsNullOrEmpty(id)) return Text(J(Login(null, "Tourist", false, -1)));
						Account a = st.Find(x => x.Device == id && x.User == null);
						bool isNew = a == null;
						if (isNew) { a = st.NewAccount(); a.Device = id; }
						return Text(J(Login(a, "Tourist", isNew)));
					}
				case "UsernameLogin":
					{
						Account a = st.Find(x => x.User != null && x.User == f["username"]);
						if (a == null || a.Pass != f["password"]) return Text(J(Login(null, "Tourist", false, a == null ? -1 : -2)));
						return Text(J(Login(a, "Tourist", false)));
					}
				case "UserRegister":
					{
						string user = f["username"];
						Account a = null;
						if (!string.IsNullOrEmpty(user) && st.Find(x => x.User == user) == null) { a = st.NewAccount(); a.User = user; a.Pass = f["password"]; a.Device = f["deviceid"]; }
						return Text(J(new JObject { ["data"] = new JObject { ["uid"] = a?.Uid ?? -1, ["isHasRole"] = -1, ["loginTime"] = State.NowS() } }));
					}
				case "GoogleLogin": return Text(J(Login(null, "GP", false, -3)));
				case "FacebookLogin": return Text(J(Login(null, "FB", false, -4)));
				case "GetServerStatus": return Text(J(StatusJson()));
				case "Log": st.Logs.Add(string.Join("&", f.AllKeys.Select(k => k + "=" + f[k]))); return new byte[0];
				case "SaveLevel": return Text(SaveLevelFile(f).ToString());
				case "CheckoutLevel":
					{
						int.TryParse(f["count"], out int n);
						var found = Enumerable.Range(0, Math.Max(0, n)).Select(i => long.TryParse(f[i.ToString()], out long id) && st.Levels.TryGetValue(id, out Level l) && l.Data != null ? l : null).Where(l => l != null);
						return Text(J(State.Numbered(found.Select(l => new JObject { ["level_id"] = l.Id, ["local_id"] = l.Local, ["MD5"] = l.Md5 }), 0)));
					}
				case "CheckoutOneLevel":
					{
						if (long.TryParse(f["id"], out long id) && st.Levels.TryGetValue(id, out Level l) && l.Data != null) return Text(l.Md5);
						code = 404;
						return new byte[0];
					}
				case "DownloadLevel":
					{
						if (long.TryParse(f["level_id"], out long id) && st.Levels.TryGetValue(id, out Level l) && l.Data != null) return l.Data;
						code = 404;
						return new byte[0];
					}
			}
			code = 404;
			return new byte[0];
		}

		// SaveLevel: the file's bytes come as a JSON array of numbers; they are kept under a new id (lid "0") or the given one.
		long SaveLevelFile(System.Collections.Specialized.NameValueCollection f)
		{
			byte[] data;
			try { data = JArray.Parse(f["level"] ?? "[]").Select(t => (byte)(int)t).ToArray(); } catch (Exception) { return 0; }
			string md5 = State.Md5(data);
			if (data.Length == 0 || !string.IsNullOrEmpty(f["md5"]) && !string.Equals(f["md5"], md5, StringComparison.OrdinalIgnoreCase)) return 0;
			if (!long.TryParse(f["lid"] ?? "0", out long id) || id < 0 || id > int.MaxValue) return 0;
			if (id == 0) { while (st.Levels.ContainsKey(st.NextLevel)) st.NextLevel++; id = st.NextLevel++; }
			if (!st.Levels.TryGetValue(id, out Level l)) st.Levels[id] = l = new Level { Id = id };
			if (l.Seed) return 0;
			int.TryParse(f["nid"], out l.Local);
			l.Data = data;
			l.Md5 = md5;
			return id;
		}

		public static void Main(string[] args)
		{
			Settings s = Settings.From(args);
			Server server = new Server(s);
			server.Start();
			Console.WriteLine("Game server stand-in: socket 127.0.0.1:" + s.SocketPort + ", http 127.0.0.1:" + s.HttpPort + ", version " + s.Version + ", main_server " + s.MainServer);
			ManualResetEvent quit = new ManualResetEvent(false);
			Console.CancelKeyPress += (o, e) => { e.Cancel = true; quit.Set(); };
			AppDomain.CurrentDomain.ProcessExit += (o, e) => quit.Set();
			quit.WaitOne();
			server.Stop();
		}
	}
}
