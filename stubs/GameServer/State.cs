// Part of the game server stand-in: what it keeps in memory (accounts, roles, levels, mail) and the config tables it reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;

namespace SpyServer
{
	public class Account
	{
		public long Uid;
		public string Device, User, Pass;
		public Role Role;
	}

	public class Role
	{
		public long Uid;
		public string Nickname, Head, Country, Personage = "4001001", LvStar = "{}", LoginData = "";
		public int Lv = 1, Gold, AccGold, Life, Disk, WorldDisk, Recruit, Praise, Trample, Slots = 3;
		public long Created, LastLogin, LastOnline, LifeTime, InvitedBy;
		public Dictionary<string, int> Items = new Dictionary<string, int>();
		public Dictionary<string, int> Uploaded = new Dictionary<string, int>();
		public List<long> Friends = new List<long>();
		public Dictionary<long, long> HeartSent = new Dictionary<long, long>();
		public HashSet<int> Claimed = new HashSet<int>(), Redeemed = new HashSet<int>();
		public JObject A, Task;

		public int G(string k) { return (int)A[k]; }
		public void Add(string k, int d) { A[k] = G(k) + d; }
		public JObject Map(string k) { return (JObject)A[k]; }
	}

	public class Level
	{
		public long Id, Creator;
		public int Local, Praise, Trample, Challenge, Success, Failed;
		public string Name = string.Empty, Md5;
		public bool Public, Seed;
		public short Icon;
		public byte[] Data;
		public List<long[]> Fast = new List<long[]>();
	}

	public class Mail
	{
		public long Id, Source, Target, Time;
		public int Type;
		public string Data, Accessory;
		public bool Read, Got;
	}

	public static class Cfg
	{
		static Dictionary<string, List<JObject>> tables = new Dictionary<string, List<JObject>>();

		public static void Load(string dir)
		{
			foreach (string f in Directory.GetFiles(dir, "Config_*.json"))
				tables[Path.GetFileNameWithoutExtension(f)] = JArray.Parse(File.ReadAllText(f)).Cast<JObject>().ToList();
		}

		public static List<JObject> Rows(string table) { return tables.TryGetValue(table, out var r) ? r : new List<JObject>(); }

		public static JObject Find(string table, string key, long id) { return Rows(table).FirstOrDefault(r => (long)r[key] == id); }

		public static int I(JToken t) { return Convert.ToInt32((string)t); }
	}

	public class State
	{
		public const int MaxFriends = 50;
		public Dictionary<long, Account> Accounts = new Dictionary<long, Account>();
		public Dictionary<long, Level> Levels = new Dictionary<long, Level>();
		public List<Mail> Mails = new List<Mail>();
		public Dictionary<int, int[]> StoryVotes = new Dictionary<int, int[]>();
		public Dictionary<long, List<JObject>> Words = new Dictionary<long, List<JObject>>();
		public HashSet<string> UsedCodes = new HashSet<string>();
		public List<string> Feedback = new List<string>(), Logs = new List<string>();
		public JArray Notices = new JArray();
		public long NextUid = 1200000000001, NextLevel = 10000001, NextMail = 1, NextWord = 1;
		public int StartDay = Today();

		public static long NowMs() { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
		public static long NowS() { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
		public static int Day(DateTime d) { return d.Year * 10000 + d.Month * 100 + d.Day; }
		public static int Today() { return Day(DateTime.Now); }
		public static string Md5(byte[] b) { return Convert.ToHexString(MD5.HashData(b)).ToLowerInvariant(); }

		public Account Find(Func<Account, bool> f) { return Accounts.Values.FirstOrDefault(f); }

		public Role RoleOf(long uid) { return Accounts.TryGetValue(uid, out var a) ? a.Role : null; }

		public Account NewAccount()
		{
			Account a = new Account { Uid = NextUid++ };
			Accounts[a.Uid] = a;
			return a;
		}

		// Seed levels: every world and tower level id the config names, with files from Levels/ named by id lists ("900001-900040.lmd").
		public void LoadSeeds(string dir)
		{
			List<long> ids = Cfg.Rows("Config_worldlevel").Select(r => (long)r["worldlevel_id"]).ToList();
			ids.AddRange(Cfg.Rows("Config_challenge_0").Select(r => long.Parse((string)r["challengelevel_id"])));
			foreach (long id in ids) Levels[id] = new Level { Id = id, Name = id.ToString(), Seed = true };
			if (dir == null || !Directory.Exists(dir)) return;
			foreach (string f in Directory.GetFiles(dir))
			{
				byte[] data = File.ReadAllBytes(f);
				foreach (string part in Path.GetFileNameWithoutExtension(f).Split(','))
				{
					string[] ab = part.Split('-');
					if (!long.TryParse(ab[0], out long a)) continue;
					long b = ab.Length > 1 && long.TryParse(ab[1], out long e) ? e : a;
					for (long id = a; id <= b; id++)
					{
						if (!Levels.TryGetValue(id, out Level l)) Levels[id] = l = new Level { Id = id, Name = id.ToString(), Seed = true };
						l.Data = data;
						l.Md5 = Md5(data);
					}
				}
			}
		}

		public Role NewRole(Account a, string nickname, string head, string country)
		{
			int max = Cfg.I(Cfg.Find("Config_activityCondition", "activity_id", 8005003)?["activity_count"] ?? "30");
			int babel = Cfg.I(Cfg.Find("Config_activityCondition", "activity_id", 8005001)?["activity_count"] ?? "5");
			Role r = new Role { Uid = a.Uid, Nickname = nickname, Head = head, Country = country, Gold = 200, AccGold = 200, Life = max, Created = NowS(), LifeTime = NowMs() };
			r.Items["4001001"] = 1;
			r.A = new JObject
			{
				["operate_level"] = new JObject(), ["collect_level"] = new JArray(), ["recommandLevelItemStatusMap"] = new JObject(),
				["worldLevelStatusMap"] = new JObject(), ["playerLevelStatusMap"] = new JObject(), ["storyLevelStatusMap"] = new JObject(),
				["babelLevelStatusMap"] = new JObject(), ["shop_info"] = new JObject(), ["babelAwardMap"] = new JObject(),
				["liveness"] = 0, ["liveness_date"] = 0, ["recommandlevel_award"] = 0, ["loginAward_days"] = 1,
				["loginAward_time"] = Day(DateTime.Now.AddDays(-1)), ["viewvideo_count"] = 0, ["share_count"] = 0, ["worldlevel_unlock"] = 1,
				["playerlevel_disk"] = 0, ["babel_disk"] = 0, ["babel_life"] = babel, ["story_perfect"] = 0, ["suggest_count"] = 0,
				["world_perfect"] = 0, ["sendheart_count"] = 0, ["sharelevel_count"] = 0, ["paycount"] = 0, ["story_stay"] = 0,
				["world_stay"] = 0, ["teachingStatus"] = "1:0,2:0,3:0,4:0,5:0,6:0", ["daily_online_time"] = string.Empty,
			};
			r.Task = new JObject();
			foreach (string k in TaskFields) r.Task[k] = Counter(k) ? 0 : 1;
			r.Task["ad_point"] = string.Empty;
			a.Role = r;
			Touch(r);
			return r;
		}

		public static readonly string[] TaskFields = { "story_perfect", "story_pass", "world_perfect", "world_pass", "share_game", "couple_back", "login_game",
			"praise_count", "trample_count", "uplevel_count", "liveness", "video_award", "send_heart", "challage_pass", "creat_level", "share_level",
			"own_alia", "own_marcus", "own_david", "daily_sharelevel", "daily_worldperfect", "daily_storyperfect", "daily_vedioaward", "daily_sendheart",
			"daily_sharelevel_count", "daily_worldperfect_count", "daily_storyperfect_count", "daily_vedioaward_count", "daily_sendheart_count",
			"daily_fbshare_count", "daily_shop_ads", "daily_level_ads", "daily_get_life" };

		public static bool Counter(string k) { return k.StartsWith("daily_") && (k.EndsWith("_count") || k == "daily_shop_ads" || k == "daily_level_ads" || k == "daily_get_life"); }

		// The task field that holds a task group's stage (JudgeTask.GetTaskID).
		public static readonly string[] Sched = { null, "story_perfect", "story_pass", "world_perfect", "world_pass", "share_game", "couple_back", "login_game",
			"praise_count", "trample_count", "uplevel_count", "liveness", "video_award", "send_heart", "challage_pass", "creat_level", "share_level",
			"own_alia", "own_marcus", "own_david", "daily_sharelevel", "daily_worldperfect", "daily_storyperfect", null, "daily_sendheart_count" };

		// A new day: liveness, its chest, tower lives, video/share counts and the daily tasks start again.
		public void Touch(Role r)
		{
			if (r.G("liveness_date") == Today()) return;
			r.A["liveness_date"] = Today();
			r.A["liveness"] = 0;
			r.A["recommandlevel_award"] = (int)(Cfg.Rows("Config_recommended").FirstOrDefault()?["Recommended_id"] ?? 0);
			r.A["recommandLevelItemStatusMap"] = new JObject();
			r.A["viewvideo_count"] = 0;
			r.A["share_count"] = 0;
			r.A["babel_life"] = Cfg.I(Cfg.Find("Config_activityCondition", "activity_id", 8005001)?["activity_count"] ?? "5");
			foreach (string k in TaskFields) if (k.StartsWith("daily_")) r.Task[k] = Counter(k) ? 0 : 1;
			foreach (JObject t in Cfg.Rows("Config_taskone"))
				if ((int)t["gametask_nature"] != 2 && Sched[(int)t["gametask_groupid"]] is string f && !Counter(f)) r.Task[f] = 1;
			r.Claimed.Clear();
		}

		public void Grant(Role r, int item, int count)
		{
			if (item == 101)
			{
				int max = (int)(Cfg.Find("Config_items", "item_id", 101)?["item_ceiling"] ?? 999999);
				r.Gold = Math.Min(max, r.Gold + count);
				r.AccGold += count;
			}
			else if (item == 102) r.Life += count;
			else r.Items[item.ToString()] = 1;
		}

		public bool Pay(Role r, int cost)
		{
			if (cost < 0 || r.Gold < cost) return false;
			r.Gold -= cost;
			return true;
		}

		public int FastestCount(long uid) { return Levels.Values.Count(l => l.Fast.Count > 0 && l.Fast[0][0] == uid); }

		public static string ItemList(Role r) { return new JObject(r.Items.Select(i => new JProperty(i.Key, new JObject { ["v"] = i.Value }))).ToString(Newtonsoft.Json.Formatting.None); }

		public static string Record(Role r) { return new JObject(r.Uploaded.Select(i => new JProperty(i.Key, i.Value))).ToString(Newtonsoft.Json.Formatting.None); }

		public JObject RoleJson(Role r)
		{
			return new JObject
			{
				["uid"] = r.Uid, ["nickname"] = r.Nickname, ["lV"] = r.Lv, ["gold"] = r.Gold, ["head"] = r.Head, ["currentPersonage"] = r.Personage,
				["country"] = r.Country, ["lvStar"] = r.LvStar, ["itemMap"] = JObject.Parse(ItemList(r)), ["createTime"] = r.Created,
				["lastLoginTime"] = r.LastLogin, ["lastOnlineTime"] = r.LastOnline, ["life"] = r.Life, ["lifeTime"] = r.LifeTime,
				["loginData"] = r.LoginData, ["disk"] = r.Disk, ["recruitThroughCount"] = r.Recruit, ["uploadLevelRecord"] = Record(r),
				["accumulated_gold"] = r.AccGold, ["max_gold"] = (int)(Cfg.Find("Config_items", "item_id", 101)?["item_ceiling"] ?? 999999),
				["season_disk"] = r.Disk.ToString(), ["hightest_floor"] = r.Map("babelLevelStatusMap").Count, ["world_disk"] = r.WorldDisk,
				["rolePraiseCount"] = r.Praise, ["roleTrampleCount"] = r.Trample, ["EditorLevelunLockCount"] = r.Slots, ["fastestCount"] = FastestCount(r.Uid),
			};
		}

		public JObject OtherJson(Role r)
		{
			return new JObject
			{
				["uid"] = r.Uid, ["nickname"] = r.Nickname, ["head"] = r.Head, ["country"] = r.Country, ["lv"] = r.Lv, ["gold"] = r.Gold,
				["life"] = r.Life, ["disk"] = r.Disk, ["fastestCount"] = FastestCount(r.Uid), ["recruitThroughCount"] = r.Recruit,
				["rolePraiseCount"] = r.Praise, ["roleTrampleCount"] = r.Trample, ["uploadLevelCount"] = r.Uploaded.Count, ["uploadLevelRecord"] = Record(r),
			};
		}

		public string FastText(Level l)
		{
			var e = l.Fast.Select(f => f[0] + "," + f[1]).ToList();
			while (e.Count < 3) e.Add("0,0");
			return string.Join(";", e);
		}

		// A level without a creator role (the seed levels) is drawn with head 1 and flag 1, a new role's defaults.
		public JObject LevelJson(Level l)
		{
			Role c = RoleOf(l.Creator);
			return new JObject
			{
				["level_id"] = l.Id, ["local_id"] = l.Local, ["name"] = l.Name, ["Public"] = l.Public, ["praise_count"] = l.Praise,
				["trample_count"] = l.Trample, ["challenge_count"] = l.Challenge, ["successed_count"] = l.Success, ["failed_count"] = l.Failed,
				["fastest_data"] = FastText(l), ["creator_uid"] = l.Creator, ["creator_name"] = c?.Nickname ?? string.Empty,
				["creator_lv"] = (c?.Lv ?? 0).ToString(), ["creator_country"] = c?.Country ?? "1", ["creator_head"] = c?.Head ?? "1",
			};
		}

		public JObject RankLevelJson(Level l)
		{
			Role c = RoleOf(l.Creator);
			return new JObject
			{
				["level_id"] = l.Id.ToString(), ["level_name"] = l.Name, ["challenge_count"] = l.Challenge, ["praise_count"] = l.Praise,
				["trample_count"] = l.Trample, ["failed_count"] = l.Failed, ["creator_uid"] = l.Creator.ToString(), ["creator_head"] = c?.Head ?? string.Empty,
				["creator_name"] = c?.Nickname ?? string.Empty, ["creator_lv"] = c?.Lv ?? 0, ["creator_country"] = c?.Country ?? string.Empty,
			};
		}

		public JObject RankRoleJson(Role r, int count)
		{
			return new JObject { ["uid"] = r.Uid, ["nickname"] = r.Nickname, ["head"] = r.Head, ["lv"] = r.Lv, ["country"] = r.Country, ["fastest_count"] = count };
		}

		public static JObject MailJson(Mail m, bool full)
		{
			JObject j = new JObject { ["emailid"] = m.Id, ["source"] = m.Source, ["data"] = m.Data, ["type"] = m.Type, ["accessory"] = m.Accessory, ["time"] = m.Time };
			if (full) { j["isGetAcc"] = m.Got ? 1 : 0; j["isRead"] = m.Read ? 1 : 0; }
			return j;
		}

		public static JObject Numbered(IEnumerable<JToken> items, int first)
		{
			JObject o = new JObject();
			int i = first;
			foreach (JToken t in items) o[(i++).ToString()] = t;
			return o;
		}

		public IEnumerable<Level> Published() { return Levels.Values.Where(l => l.Public && !l.Seed); }
	}
}
