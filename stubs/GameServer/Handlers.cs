// Part of the game server stand-in: one small method per socket protocol, each answer computed from the State.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SpyServer
{
	public partial class Server
	{
		static string J(JToken t) { return t.ToString(Formatting.None); }

		Writer Dispatch(Session s, int p, Reader r)
		{
			switch (p)
			{
				case 256: return EntryGame(s, r);
				case 257: return new Writer(p).Byte(r.Byte());
				case 16: return CreatRole(s, r);
				case 268435457: return new Writer(p).I32(r.I32()).I64(r.I64()).Str(r.Str());
				case 268435507: return new Writer(p).Str(J(StatusJson()));
				case 268435513: return new Writer(p).I64(State.NowMs());
			}
			Role me = st.RoleOf(s.Uid);
			if (me == null) { Console.WriteLine("protocol " + p + " before a role: no answer"); return null; }
			st.Touch(me);
			switch (p)
			{
				case 17: return SendEmail(me, r);
				case 18: return new Writer(p).Str(J(State.Numbered(st.Mails.Where(m => m.Target == me.Uid).Select(m => State.MailJson(m, true)), 0)));
				case 19: { long id = r.I64(); st.Mails.RemoveAll(m => m.Id == id && m.Target == me.Uid); return new Writer(p); }
				case 268435476: return DownloadRoleData(me, r);
				case 268435477: return UploadRoleData(me, r);
				case 268435478: return FriendValidation(me, r);
				case 268435479: return new Writer(p).Str(J(State.Numbered(me.Friends.Select(f => FriendJson(me, f)), 0)));
				case 268435480: return UploadLevelData(me, r);
				case 268435481: return new Writer(p).Str(st.Levels.TryGetValue(r.I64(), out Level dl) ? J(st.LevelJson(dl)) : string.Empty);
				case 268435488: WorldChat(me, r); return null;
				case 268435489: return WriteLevelWords(me, r);
				case 268435490: { long id = r.I64(); return new Writer(p).Str(J(State.Numbered(st.Words.TryGetValue(id, out List<JObject> w) ? w : new List<JObject>(), 0))).I64(id); }
				case 268435491: return GetAccessory(me, r);
				case 268435492: { long id = r.I64(); Mail m = st.Mails.Find(x => x.Id == id && x.Target == me.Uid); if (m != null) m.Read = true; return new Writer(p).I32(m != null ? 1 : 0).I64(id); }
				case 268435493: return DeleteFriend(me, r);
				case 268435494: return OpenTheLevel(me, r);
				case 268435497: return SaveLevel(me, r);
				case 268435505: return SearchLevel(r);
				case 268435506: return RemoveLocalLevel(me, r);
				case 268435508: return LevelRank(p, st.Published().Where(l => l.Praise > 0).OrderByDescending(l => l.Praise));
				case 268435509: return LevelRank(p, st.Published().Where(l => l.Failed > 0).OrderByDescending(l => l.Failed));
				case 268435510: return LevelRank(p, st.Published().Where(l => l.Success == 0 && l.Challenge > 0).OrderByDescending(l => l.Challenge));
				case 268435511: return RoleRank(p, r2 => r2.Recruit);
				case 268435512: return RoleRank(p, r2 => st.FastestCount(r2.Uid));
				case 268435520: return new Writer(p).Str(J(State.Numbered(Recommended().Select(l => (JToken)l.Id.ToString()), 1)));
				case 268435521: return RandLevelList(me, r);
				case 268435522: return Collect(me, r, true);
				case 268435523: return Collect(me, r, false);
				case 268435524: return new Writer(p).Str(J(me.A));
				case 268435525: return Settle(p, me, r, "recommandLevelItemStatusMap");
				case 268435526: { int v = r.I32(); byte t = r.Byte(); return new Writer(p).Byte(v < 0 && st.Pay(me, -v) ? 1 : 0).Byte(t); }
				case 268435528: return Shop(me, r);
				case 268435529: return LoginAward(me, r);
				case 268435536: return VideoAward(me);
				case 268435537: return ShareAward(me);
				case 268435538: return Settle(p, me, r, "worldLevelStatusMap");
				case 268435539: return LivenessAward(me);
				case 268435540: { int c = r.I32(); bool ok = me.Items.ContainsKey(c.ToString()); if (ok) me.Personage = c.ToString(); return new Writer(p).I32(ok ? c : -1); }
				case 268435541: return UnlockWorld(me);
				case 268435542: return Settle(p, me, r, "storyLevelStatusMap");
				case 268435543: return Settle(p, me, r, "playerLevelStatusMap");
				case 268435544: return Settle(p, me, r, "babelLevelStatusMap");
				case 268435545: return BuyPersonage(me, r);
				case 268435552: return LevelItemUnlock(me, r);
				case 268435553: return LevelCountUnlock(me);
				case 268435554: { bool ok = me.G("babel_life") > 0; if (ok) me.Add("babel_life", -1); return new Writer(p).I32(ok ? 1 : 0); }
				case 268435555: return BabelAward(me, r);
				case 268435556: return FinishGameTask(me, r);
				case 268435557: return OperateStoryLevel(me, r);
				case 268435558: { int id = r.I32(); st.StoryVotes.TryGetValue(id, out int[] v); bool ok = Cfg.Find("Config_level", "level_id", id) != null; return new Writer(p).I32(id).I32(ok ? v?[0] ?? 0 : -1).I32(ok ? v?[1] ?? 0 : -1); }
				case 268435559: return Fastest(me, r);
				case 268435560: { long src = r.I64(); r.Str(); r.Str(); return new Writer(p).I32(src != me.Uid && st.RoleOf(src) != null ? 1 : 0); }
				case 268435561: return Teaching(me, r);
				case 268435568: return new Writer(p).Str(J(me.Task));
				case 268435569: { string c = r.Str(); bool ok = c.Trim().Length > 0; if (ok) { st.Feedback.Add(me.Uid + ": " + c); me.Add("suggest_count", 1); } return new Writer(p).I32(ok ? 1 : 0); }
				case 268435570: { long inv = r.I64(); bool ok = inv != me.Uid && me.InvitedBy == 0 && st.RoleOf(inv) != null; if (ok) me.InvitedBy = inv; return new Writer(p).I32(ok ? 1 : 0); }
				case 268435571: return new Writer(p).Str(J(new JObject { ["babel_start_time"] = st.StartDay, ["babel_excel_id"] = 0 }));
				case 268435572: return new Writer(p).I32(Redeem(me, r.Str()));
				case 268435573: case 268435574: case 268435575: case 268435577: return new Writer(p).Byte(0);
				case 268435576: me.A["daily_online_time"] = r.Str(); return new Writer(p).I32(1);
				case 268435584: return Notice(r.Str());
				case 268435585: { long t = r.I64(); string o = r.Str(); return new Writer(p).Str("[\"-1\"]").Str(o).I64(t); }
				case 268435586: me.LastOnline = State.NowS(); return new Writer(p).I32(1);
			}
			Console.WriteLine("unknown protocol " + p);
			return null;
		}

		Writer EntryGame(Session s, Reader r)
		{
			long uid = r.I64();
			if (st.Accounts.ContainsKey(uid)) s.Uid = uid;
			if (st.RoleOf(uid) is Role me) me.LastLogin = State.NowS();
			return new Writer(256).Str(s.Ip);
		}

		bool NameFree(string name, Role me)
		{
			// no longer than the game lets through (FuiRegisterManager.LimitCount: 20 bytes)
			return name.Length > 0 && Encoding.UTF8.GetByteCount(name) <= 20 && !st.Accounts.Values.Any(a => a.Role != null && a.Role != me && string.Equals(a.Role.Nickname, name, StringComparison.OrdinalIgnoreCase));
		}

		Writer CreatRole(Session s, Reader r)
		{
			JObject j = JObject.Parse(r.Str());
			string name = ((string)j["nickname"] ?? string.Empty).Trim();
			int status = -1;
			if (st.Accounts.TryGetValue(s.Uid, out Account a) && (a.Role != null || NameFree(name, null)))
			{
				if (a.Role == null) st.NewRole(a, name, (string)j["head"] ?? "1", (string)j["country"] ?? "1").LastLogin = State.NowS();
				status = 1;
			}
			return new Writer(16).I32(status).I64(a?.Role?.Created ?? State.NowS());
		}

		Writer DownloadRoleData(Role me, Reader r)
		{
			bool self = r.I32() == 1;
			if (self) return new Writer(268435476).Str(J(st.RoleJson(me))).I32(1);
			Role o = st.RoleOf(r.I64());
			return new Writer(268435476).Str(o == null ? string.Empty : J(st.OtherJson(o))).I32(0);
		}

		Writer UploadRoleData(Role me, Reader r)
		{
			JObject j = JObject.Parse(r.Str());
			int type = r.I32();
			int max = Cfg.I(Cfg.Find("Config_activityCondition", "activity_id", 8005003)?["activity_count"] ?? "30");
			if (j["NICKNAME"] != null && !NameFree(((string)j["NICKNAME"]).Trim(), me)) return new Writer(268435477).I32(type).I32(0);
			foreach (var kv in j)
			{
				string v = (string)kv.Value ?? string.Empty;
				switch (kv.Key)
				{
					case "NICKNAME": me.Nickname = v.Trim(); break;
					case "HEAD": me.Head = v; break;
					case "COUNTRY": me.Country = v; break;
					case "LV": if (int.TryParse(v, out int lv) && lv > 0) me.Lv = lv; break;
					case "LVSTAR": me.LvStar = v; break;
					case "LIFE": if (int.TryParse(v, out int life) && life >= 0) me.Life = Math.Min(life, Math.Max(me.Life, max)); break;
					case "LIFETIME": if (long.TryParse(v, out long lt)) me.LifeTime = lt; break;
				}
			}
			return new Writer(268435477).I32(type).I32(1);
		}

		// Mail: the server sets the attachment by the mail type (a private mail carries one life, a heart is paid on claim).
		Writer SendEmail(Role me, Reader r)
		{
			string json = r.Str();
			long target = r.I64();
			int type = r.I32();
			return new Writer(17).I32(Mail(me, json, target, type)).I32(type).I64(target);
		}

		int Mail(Role me, string json, long target, int type)
		{
			Role t = st.RoleOf(target);
			if (t == null) return 2;
			if (target == me.Uid) return 0;
			JObject j;
			try { j = JObject.Parse(json); } catch (JsonException) { return 0; }
			string acc = string.Empty;
			switch (type)
			{
				case 0: acc = "{\"0\":{\"count\":1,\"item_id\":102}}"; break;
				case 1:
					if (me.Friends.Contains(target) || st.Mails.Any(m => m.Type == 1 && m.Source == me.Uid && m.Target == target)) return 0;
					if (t.Friends.Count >= State.MaxFriends || me.Friends.Count >= State.MaxFriends) return 3;
					break;
				case 2:
					if (!me.Friends.Contains(target)) return 0;
					if (me.HeartSent.TryGetValue(target, out long last) && State.Day(DateTimeOffset.FromUnixTimeSeconds(last).LocalDateTime) == State.Today()) return 0;
					me.HeartSent[target] = State.NowS();
					me.Add("sendheart_count", 1);
					me.Task["daily_sendheart_count"] = (int)me.Task["daily_sendheart_count"] + 1;
					break;
				case 4:
					acc = (string)j["accessory"] ?? string.Empty;
					try { if (!st.Levels.ContainsKey((long)JObject.Parse(acc)["level"])) return 0; } catch (Exception) { return 0; }
					me.Add("sharelevel_count", 1);
					me.Task["daily_sharelevel_count"] = (int)me.Task["daily_sharelevel_count"] + 1;
					break;
				default: return 0;
			}
			Mail mail = new Mail { Id = st.NextMail++, Source = me.Uid, Target = target, Type = type, Data = (string)j["data"] ?? string.Empty, Accessory = acc, Time = State.NowS() };
			st.Mails.Add(mail);
			Push(target, new Writer(18).Str(J(State.MailJson(mail, false))));
			return 1;
		}

		Writer GetAccessory(Role me, Reader r)
		{
			long id = r.I64();
			Mail m = st.Mails.Find(x => x.Id == id && x.Target == me.Uid && !x.Got);
			int lives = 0, got = 0;
			if (m != null)
			{
				if (m.Type == 2) { lives = 1; got = 1; }
				else if (m.Accessory.Length > 0 && m.Type == 0)
					foreach (var kv in JObject.Parse(m.Accessory))
					{
						int item = (int)kv.Value["item_id"], count = (int)kv.Value["count"];
						if (item == 102) lives += count; else st.Grant(me, item, count);
						got++;
					}
				if (got > 0) m.Got = m.Read = true;
			}
			if (got == 0) return new Writer(268435491).I32(0).I64(id).Str(string.Empty).Byte(0);
			st.Grant(me, 102, lives);
			me.Task["daily_get_life"] = (int)me.Task["daily_get_life"] + lives;
			JObject items = new JObject { ["gold"] = me.Gold, ["max_gold"] = (int)st.RoleJson(me)["max_gold"], ["accumulated_gold"] = me.AccGold, ["life"] = me.Life, ["item_list"] = State.ItemList(me) };
			return new Writer(268435491).I32(lives > 0 ? lives : 1).I64(id).Str(J(items)).Byte(lives > 0 ? 1 : 0);
		}

		JObject FriendJson(Role me, long uid)
		{
			Role f = st.RoleOf(uid);
			me.HeartSent.TryGetValue(uid, out long last);
			return new JObject { ["role_b_uid"] = uid, ["role_b_nickname"] = f?.Nickname ?? string.Empty, ["lv"] = f?.Lv ?? 0, ["lastSendHeartTime"] = last };
		}

		Writer FriendValidation(Role me, Reader r)
		{
			long id = r.I64();
			long.TryParse(r.Str(), out long target);
			bool accept = r.I32() == 1;
			Mail m = st.Mails.Find(x => x.Id == id && x.Target == me.Uid && x.Type == 1 && x.Source == target);
			Role t = st.RoleOf(target);
			if (m != null) st.Mails.Remove(m);
			if (m == null || t == null || !accept || me.Friends.Count >= State.MaxFriends && !me.Friends.Contains(target)) return new Writer(268435478).I32(0).I64(target);
			if (!me.Friends.Contains(target)) me.Friends.Add(target);
			if (!t.Friends.Contains(me.Uid)) t.Friends.Add(me.Uid);
			return new Writer(268435478).I32(1).I64(target).Str(J(FriendJson(me, target)));
		}

		Writer DeleteFriend(Role me, Reader r)
		{
			long target = r.I64();
			bool ok = me.Friends.Remove(target);
			st.RoleOf(target)?.Friends.Remove(me.Uid);
			return new Writer(268435493).I32(ok ? 1 : 0).I64(target);
		}

		void WorldChat(Role me, Reader r)
		{
			string msg = (string)JObject.Parse(r.Str())["message"] ?? string.Empty;
			if (cfg.Chat != 1 || msg.Length == 0) return;
			JObject j = new JObject { ["source_uid"] = me.Uid, ["source_nickname"] = me.Nickname, ["source_lv"] = me.Lv, ["source_head"] = me.Head, ["source_country"] = me.Country, ["message"] = msg };
			Writer w = new Writer(268435488).Str(J(j)).I64(State.NowMs());
			lock (sessions) foreach (Session x in sessions) if (st.RoleOf(x.Uid) != null) x.Send(w);
		}

		Writer UploadLevelData(Role me, Reader r)
		{
			int type = r.I32();
			string data = r.Str();
			bool ok = false;
			if (type == 5)
			{
				JObject j = JObject.Parse(data);
				string name = ((string)j["name"] ?? string.Empty).Trim();
				if (long.TryParse((string)j["level_id"], out long id) && st.Levels.TryGetValue(id, out Level l) && l.Creator == me.Uid && name.Length > 0) { l.Name = name; ok = true; }
			}
			else if (long.TryParse(data, out long id) && st.Levels.TryGetValue(id, out Level l))
			{
				JObject op = me.Map("operate_level");
				ok = true;
				if (type == 1 || type == 2)
				{
					if (op.ContainsKey(data)) ok = false;
					else if (type == 1) { op[data] = 1; l.Praise++; me.Praise++; }
					else { op[data] = -1; l.Trample++; me.Trample++; }
				}
				else if (type == 3) { l.Success++; l.Challenge++; }
				else if (type == 4) { l.Failed++; l.Challenge++; }
				else ok = false;
			}
			return new Writer(268435480).I16(ok ? 1 : 0).I32(type);
		}

		Writer WriteLevelWords(Role me, Reader r)
		{
			JObject j = JObject.Parse(r.Str());
			string content = (string)j["content"] ?? string.Empty;
			bool ok = long.TryParse((string)j["level_id"], out long id) && cfg.LevelMsg == 1 && content.Trim().Length > 0;
			if (ok)
			{
				if (!st.Words.TryGetValue(id, out List<JObject> words)) st.Words[id] = words = new List<JObject>();
				words.Add(new JObject { ["word_id"] = st.NextWord++, ["content"] = content, ["source_uid"] = me.Uid, ["source_name"] = me.Nickname, ["source_head"] = me.Head, ["time"] = State.NowS() });
			}
			return new Writer(268435489).I32(ok ? 1 : 0);
		}

		Writer OpenTheLevel(Role me, Reader r)
		{
			int local = r.I32();
			Level l = st.Levels.Values.FirstOrDefault(x => x.Creator == me.Uid && x.Local == local && me.Uploaded.ContainsKey(x.Id.ToString()));
			if (l == null) return new Writer(268435494).I32(0);
			l.Public = true;
			me.Uploaded[l.Id.ToString()] = 1;
			return new Writer(268435494).I32(1).Str(State.Record(me));
		}

		Writer SaveLevel(Role me, Reader r)
		{
			r.Byte();
			int id = r.I32(), local = r.I32();
			string name = r.Str();
			short icon = r.I16();
			if (!st.Levels.TryGetValue(id, out Level l) || l.Seed || l.Data == null || l.Creator != 0 && l.Creator != me.Uid) return new Writer(268435497).I32(local).I64(0);
			l.Creator = me.Uid;
			l.Local = local;
			l.Name = name;
			l.Icon = icon;
			if (!me.Uploaded.ContainsKey(l.Id.ToString())) me.Uploaded[l.Id.ToString()] = 0;
			return new Writer(268435497).I32(local).I64(l.Id).Str(State.Record(me));
		}

		Writer SearchLevel(Reader r)
		{
			int type = r.I32();
			string c = r.Str().Trim();
			Func<Level, bool> f = type switch
			{
				0 => l => c.Length > 0 && l.Name.Contains(c, StringComparison.OrdinalIgnoreCase),
				1 => l => l.Id.ToString() == c,
				2 => l => c.Length > 0 && (st.RoleOf(l.Creator)?.Nickname ?? string.Empty).Contains(c, StringComparison.OrdinalIgnoreCase),
				3 => l => l.Creator.ToString() == c,
				_ => l => false,
			};
			return new Writer(268435505).Str(J(new JArray(st.Published().Where(f).Take(50).Select(st.LevelJson))));
		}

		Writer RemoveLocalLevel(Role me, Reader r)
		{
			long id = r.I64();
			r.Byte();
			if (!st.Levels.TryGetValue(id, out Level l) || l.Creator != me.Uid) return new Writer(268435506).I32(0).I64(id);
			st.Levels.Remove(id);
			me.Uploaded.Remove(id.ToString());
			foreach (Account a in st.Accounts.Values)
				if (a.Role != null) ((JArray)a.Role.A["collect_level"]).Where(t => (string)t == id.ToString()).ToList().ForEach(t => t.Remove());
			return new Writer(268435506).I32(1).Str(State.Record(me)).I64(id);
		}

		Writer LevelRank(int p, IOrderedEnumerable<Level> levels)
		{
			return new Writer(p).Str(J(State.Numbered(levels.ThenBy(l => l.Id).Take(50).Select(st.RankLevelJson), 1)));
		}

		Writer RoleRank(int p, Func<Role, int> count)
		{
			var roles = st.Accounts.Values.Where(a => a.Role != null).Select(a => new { r = a.Role, n = count(a.Role) }).Where(x => x.n > 0).OrderByDescending(x => x.n).ThenBy(x => x.r.Uid).Take(50);
			return new Writer(p).Str(J(State.Numbered(roles.Select(x => st.RankRoleJson(x.r, x.n)), 1)));
		}

		IEnumerable<Level> Recommended()
		{
			return st.Published().OrderByDescending(l => l.Praise - l.Trample).ThenByDescending(l => l.Success).ThenBy(l => l.Id).Take(5);
		}

		Writer RandLevelList(Role me, Reader r)
		{
			int page = r.I32();
			Random rnd = new Random((int)(State.NowMs() % int.MaxValue) + page);
			var ids = st.Published().Where(l => l.Creator != me.Uid).OrderBy(l => rnd.Next()).Take(10).Select(l => l.Id.ToString());
			return new Writer(268435521).Str(JsonConvert.SerializeObject(ids));
		}

		Writer Collect(Role me, Reader r, bool add)
		{
			long id = r.I64();
			JArray list = (JArray)me.A["collect_level"];
			JToken had = list.FirstOrDefault(t => (string)t == id.ToString());
			bool ok = add ? had == null && st.Levels.ContainsKey(id) : had != null;
			if (ok && add) list.Add(id.ToString());
			if (ok && !add) had.Remove();
			return new Writer(add ? 268435522 : 268435523).I32(ok ? 1 : 0).I64(id);
		}

		// Settlements: the server merges the disk/crystal status itself and counts the new disks.
		Writer Settle(int p, Role me, Reader r, string mapName)
		{
			long id = p == 268435543 ? r.I64() : r.I32();
			r.I32();
			string ds = r.Str();
			int diamond = r.I32();
			r.I32();
			bool known = p switch
			{
				268435538 => Cfg.Rows("Config_worldlevel").FindIndex(x => (long)x["world_id"] == id) is int wi && wi >= 0 && wi < me.G("worldlevel_unlock") * 20,
				268435542 => Cfg.Find("Config_level", "level_id", id) != null,
				268435544 => Cfg.Find("Config_challenge_0", "challenge_id", id) != null,
				_ => st.Levels.ContainsKey(id),
			};
			JObject map = me.Map(mapName), old = (JObject)map[id.ToString()], merged = null;
			int added = 0;
			bool perfect = false, crystal = false, first = old == null;
			try
			{
				JArray inc = JArray.Parse(ds), oldList = (JArray)old?["dsList"] ?? new JArray(), list = new JArray();
				bool wasPerfect = oldList.Count > 0 && oldList.All(d => (int)d["status"] == 1);
				for (int i = 0; i < inc.Count; i++)
				{
					int was = i < oldList.Count ? (int)oldList[i]["status"] : 0, now = (int)inc[i]["status"] == 1 || was == 1 ? 1 : 0;
					if (now > was) added++;
					list.Add(new JObject { ["name"] = (string)inc[i]["name"], ["status"] = now });
				}
				int oldDia = (int?)old?["diamondStatus"] ?? 0;
				crystal = diamond == 1 && oldDia == 0;
				perfect = !wasPerfect && list.Count > 0 && list.All(d => (int)d["status"] == 1);
				merged = new JObject { ["diamondStatus"] = crystal || oldDia == 1 ? 1 : 0, ["dsList"] = list };
			}
			catch (Exception) { known = false; }
			Writer w = new Writer(p);
			if (p == 268435543) w.I64(id); else w.I32((int)id);
			if (!known)
			{
				w.I32(-1);
				return p == 268435538 || p == 268435542 || p == 268435543 || p == 268435544 ? w.I32(0) : w;
			}
			map[id.ToString()] = merged;
			if (crystal) st.Grant(me, 102, 1);
			switch (p)
			{
				case 268435525: me.Add("liveness", added); break;
				case 268435538:
					me.WorldDisk += added;
					me.A["world_stay"] = Math.Max(me.G("world_stay"), (int)id);
					if (perfect) { me.Add("world_perfect", 1); me.Task["daily_worldperfect_count"] = (int)me.Task["daily_worldperfect_count"] + 1; }
					break;
				case 268435542:
					me.Disk += added;
					me.A["story_stay"] = Math.Max(me.G("story_stay"), (int)id);
					if (perfect) { me.Add("story_perfect", 1); me.Task["daily_storyperfect_count"] = (int)me.Task["daily_storyperfect_count"] + 1; }
					break;
				case 268435543: me.Add("playerlevel_disk", added); if (first) me.Recruit++; break;
				case 268435544: me.Add("babel_disk", added); break;
			}
			w.I32(added);
			if (p == 268435538 || p == 268435542) w.I32(perfect ? 1 : 0);
			if (p == 268435543 || p == 268435544) w.I32(crystal ? 1 : 0);
			return w.Str(J(merged));
		}

		int GoodsLeft(Role me, JObject g)
		{
			int once = Cfg.I(g["once_key"]);
			if (once < 0) return int.MaxValue;
			JObject info = (JObject)me.Map("shop_info")[(string)g["goods_id"]];
			if (info == null) return once;
			int days = (DateTime.ParseExact(State.Today().ToString(), "yyyyMMdd", null) - DateTime.ParseExact((string)info["time"], "yyyyMMdd", null)).Days;
			return days >= Math.Max(1, (int)g["once_refreshday"]) ? once : once - (int)info["count"];
		}

		Writer Shop(Role me, Reader r)
		{
			long ts = r.I64();
			int count = r.I32();
			string token = r.Str();
			r.Str();
			r.Byte();
			long gid = Base62(token.Split('#')[0]) - ts - me.Uid;
			JObject g = Cfg.Find("Config_shop", "goods_id", gid);
			int status = 0;
			if (g != null && count > 0 && (int)g["resourcetype"] == 101 && GoodsLeft(me, g) >= count && !me.Items.ContainsKey((string)g["goods_itemid"]) && st.Pay(me, (int)g["goods_price"] * count))
			{
				st.Grant(me, Cfg.I(g["goods_itemid"]), (int)g["goods_num"] * count);
				if (Cfg.I(g["once_key"]) >= 0)
				{
					int left = GoodsLeft(me, g);
					me.Map("shop_info")[gid.ToString()] = new JObject { ["count"] = Cfg.I(g["once_key"]) - left + count, ["time"] = State.Today() };
				}
				status = 1;
			}
			return new Writer(268435528).I32(status).I32((int)gid);
		}

		static long Base62(string s)
		{
			const string code = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
			long n = 0;
			foreach (char c in s) n = n * 62 + code.IndexOf(c);
			return n;
		}

		Writer LoginAward(Role me, Reader r)
		{
			r.I32();
			if (me.G("loginAward_time") == State.Today()) return new Writer(268435529).I32(0).I32(State.Today());
			int day = me.G("loginAward_days") > 7 ? 1 : me.G("loginAward_days");
			if (Cfg.Find("Config_loginAward", "login_days", day) is JObject a) st.Grant(me, (int)a["awarditem_id"], (int)a["award_count"]);
			me.A["loginAward_days"] = day + 1;
			me.A["loginAward_time"] = State.Today();
			return new Writer(268435529).I32(1).I32(State.Today());
		}

		Writer ShareAward(Role me)
		{
			JObject a = Cfg.Find("Config_shareAward", "share_count", me.G("share_count") + 1);
			if (a == null) return new Writer(268435537).I32(0);
			st.Grant(me, Cfg.I(a["awarditem_id"]), Cfg.I(a["award_count"]));
			me.Add("share_count", 1);
			return new Writer(268435537).I32(1);
		}

		Writer VideoAward(Role me)
		{
			JObject a = Cfg.Find("Config_videoAward", "view_count", (int)me.Task["daily_vedioaward_count"] + 1);
			if (a == null) return new Writer(268435536).I32(0);
			st.Grant(me, Cfg.I(a["awarditem_id"]), Cfg.I(a["award_count"]));
			me.Task["daily_vedioaward_count"] = (int)me.Task["daily_vedioaward_count"] + 1;
			me.Add("viewvideo_count", 1);
			return new Writer(268435536).I32(1);
		}

		Writer LivenessAward(Role me)
		{
			int id = me.G("recommandlevel_award");
			JObject a = Cfg.Find("Config_recommended", "Recommended_id", id);
			bool ok = a != null && me.G("liveness") >= (int)a["gametask_groupid"];
			if (ok) { st.Grant(me, (int)a["item_id"], (int)a["taskitem_num"]); me.A["recommandlevel_award"] = id + 1; }
			return new Writer(268435539).I32(ok ? 1 : 0).I32(me.G("recommandlevel_award"));
		}

		Writer UnlockWorld(Role me)
		{
			List<JObject> rows = Cfg.Rows("Config_worldunlock");
			int cur = me.G("worldlevel_unlock"), i = rows.FindIndex(x => (int)x["unlock_id"] == cur);
			if (i >= 0 && i < rows.Count - 1 && me.WorldDisk >= (int)rows[i]["unlock_price"]) me.A["worldlevel_unlock"] = (int)rows[i + 1]["unlock_id"];
			return new Writer(268435541).I32(me.G("worldlevel_unlock"));
		}

		Writer BuyPersonage(Role me, Reader r)
		{
			int id = r.I32();
			JObject pl = Cfg.Find("Config_player", "chapter_id", id), g = pl == null ? null : Cfg.Find("Config_shop", "goods_id", (int)pl["shop_id"]);
			bool ok = g != null && (int)g["resourcetype"] == 101 && !me.Items.ContainsKey(id.ToString()) && st.Pay(me, (int)g["goods_price"]);
			if (ok) me.Items[id.ToString()] = 1;
			return new Writer(268435545).I32(id).I32(ok ? 1 : 0);
		}

		Writer LevelItemUnlock(Role me, Reader r)
		{
			int id = r.I32();
			JObject it = Cfg.Find("Config_levelitem", "levelitem_id", id);
			bool ok = it != null && (int)it["unlock_res"] == 101 && !me.Items.ContainsKey(id.ToString()) && st.Pay(me, (int)it["unlock_count"]);
			if (ok) me.Items[id.ToString()] = 1;
			return new Writer(268435552).I32(id).I32(ok ? 1 : 0);
		}

		Writer LevelCountUnlock(Role me)
		{
			List<JObject> rows = Cfg.Rows("Config_levelcount");
			bool ok = me.Slots < rows.Count && (int)rows[me.Slots]["unlock_res"] == 101 && st.Pay(me, (int)rows[me.Slots]["unlock_count"]);
			if (ok) me.Slots++;
			return new Writer(268435553).I32(ok ? 1 : 0);
		}

		Writer BabelAward(Role me, Reader r)
		{
			int id = r.I32();
			r.I32();
			JObject a = Cfg.Find("Config_challengegift", "Recommended_id", id);
			JObject got = me.Map("babelAwardMap");
			bool ok = a != null && !got.ContainsKey(id.ToString()) && me.Map("babelLevelStatusMap").Count >= (int)a["gametask_groupid"];
			if (ok) { st.Grant(me, (int)a["item_id"], (int)a["taskitem_num"]); got[id.ToString()] = 1; }
			return new Writer(268435555).I32(ok ? id : -1);
		}

		// A task is paid when its group is at its stage (or, for a daily one, not yet claimed today) and the server's own counts meet its need.
		Writer FinishGameTask(Role me, Reader r)
		{
			int id = r.I32();
			JObject t = Cfg.Find("Config_taskone", "gametask_id", id);
			if (t == null) return new Writer(268435556).I32(-1);
			int group = (int)t["gametask_groupid"], need = (int)t["task_need"];
			bool daily = (int)t["gametask_nature"] != 2; // 1 (login, video) and 3 (the daily tab) start again each day; 2 are achievements
			string field = group < State.Sched.Length ? State.Sched[group] : null;
			bool ok = daily ? !me.Claimed.Contains(id) : field != null && (int)me.Task[field] == (int)t["taskgroup_nub"];
			ok = ok && Done(me, group, need);
			if (!ok) return new Writer(268435556).I32(-1);
			if (daily) me.Claimed.Add(id);
			if (field != null && !State.Counter(field)) me.Task[field] = (int)me.Task[field] + 1;
			st.Grant(me, (int)t["item_id"], (int)t["taskitem_num"]);
			return new Writer(268435556).I32(group);
		}

		bool Done(Role me, int group, int need)
		{
			Func<string, int> task = k => (int)me.Task[k];
			switch (group)
			{
				case 1: return me.G("story_perfect") >= need;
				case 2: return me.Map("storyLevelStatusMap").Count >= need;
				case 3: return me.G("world_perfect") >= need;
				case 4: return me.Map("worldLevelStatusMap").ContainsKey(need.ToString());
				case 5: return me.G("share_count") >= need;
				case 6: return me.G("suggest_count") >= need;
				case 7: return me.G("loginAward_days") > need;
				case 8: return me.Praise >= need;
				case 9: return me.Trample >= need;
				case 10: return me.Uploaded.Values.Count(v => v == 1) >= need;
				case 11: return me.G("liveness") >= need;
				case 12: return me.G("viewvideo_count") >= need;
				case 13: return me.G("sendheart_count") >= need;
				case 14: return me.Map("babelLevelStatusMap").Count >= need;
				case 15: return me.Uploaded.Count >= need;
				case 16: return me.G("sharelevel_count") >= need;
				case 17: case 18: case 19: return me.Items.ContainsKey(need.ToString());
				case 20: return task("daily_sharelevel_count") >= need;
				case 21: return task("daily_worldperfect_count") >= need;
				case 22: return task("daily_storyperfect_count") >= need;
				case 23: return task("daily_vedioaward_count") >= need;
				case 24: return task("daily_sendheart_count") >= need;
			}
			return false;
		}

		Writer OperateStoryLevel(Role me, Reader r)
		{
			int id = r.I32();
			short type = r.I16();
			JObject op = me.Map("operate_level");
			bool ok = Cfg.Find("Config_level", "level_id", id) != null && !op.ContainsKey(id.ToString()) && (type == 1 || type == -1);
			if (ok)
			{
				op[id.ToString()] = type;
				if (!st.StoryVotes.TryGetValue(id, out int[] v)) st.StoryVotes[id] = v = new int[2];
				v[type == 1 ? 0 : 1]++;
				if (type == 1) me.Praise++; else me.Trample++;
			}
			return new Writer(268435557).I16(ok ? 1 : 0).I32(id).I16(type);
		}

		Writer Fastest(Role me, Reader r)
		{
			long id = r.I64();
			int time = r.I32();
			if (!st.Levels.TryGetValue(id, out Level l)) return new Writer(268435559).I32(0).Str(string.Empty);
			string before = st.FastText(l);
			long[] mine = l.Fast.Find(f => f[0] == me.Uid);
			if (time > 0 && (mine == null || time < mine[1]))
			{
				l.Fast.Remove(mine);
				l.Fast.Add(new long[] { me.Uid, time });
				l.Fast = l.Fast.OrderBy(f => f[1]).Take(3).ToList();
			}
			string after = st.FastText(l);
			return new Writer(268435559).I32(after != before ? 1 : 0).Str(after);
		}

		Writer Teaching(Role me, Reader r)
		{
			string content = r.Str();
			int id = r.I32();
			bool ok = content.Split(',').All(x => x.Split(':') is string[] kv && kv.Length == 2 && int.TryParse(kv[0], out _) && int.TryParse(kv[1], out _));
			if (ok) me.A["teachingStatus"] = content;
			return new Writer(268435561).I32(ok ? id : -1);
		}

		// Redeem codes: a Config_redeem row is named by its redeem_info, or by its redeem_id when it has none.
		int Redeem(Role me, string code)
		{
			code = code.Trim();
			JObject row = Cfg.Rows("Config_redeem").FirstOrDefault(x => string.Equals((string)x["redeem_info"] ?? (string)x["redeem_id"], code, StringComparison.OrdinalIgnoreCase));
			if (row == null) return 5;
			int id = (int)row["redeem_id"], start = (int)row["start_time"], end = (int)row["end_time"], today = State.Today();
			if (start > 0 && today < start || end > 0 && today > end) return 3;
			if (me.Redeemed.Contains(id)) return 4;
			if ((int)row["redeem_public"] == 0 && st.UsedCodes.Contains(code.ToUpperInvariant())) return 2;
			foreach (string part in ((string)row["redeem_award"]).Split(',', ';', '|'))
			{
				string[] kv = part.Split(':');
				if (kv.Length != 2 || !int.TryParse(kv[0], out int item) || !int.TryParse(kv[1], out int count)) return 0;
				st.Grant(me, item, count);
			}
			me.Redeemed.Add(id);
			st.UsedCodes.Add(code.ToUpperInvariant());
			return 1;
		}

		Writer Notice(string md5)
		{
			if (st.Notices.Count == 0) return new Writer(268435584).Str("false");
			string json = J(st.Notices);
			return new Writer(268435584).Str(State.Md5(System.Text.Encoding.UTF8.GetBytes(json)) == md5 ? "true" : json);
		}
	}
}
