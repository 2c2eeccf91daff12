// The host's screen for the stand-in FairyGUI: prints the visible tree, finds objects by path, clicks and types as a touch would.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

namespace FairyGUI
{
	/// <summary>Paths are names from the panel (its GameObject's name) down; "#i" stands for the i-th child
	/// of an object whose name is empty or shared by a sibling.</summary>
	public static class StageHost
	{
		/// <summary>One line per visible object (leaves without text only when clickable):
		/// path, type, "text", [controller=index ...], flags.</summary>
		public static string Dump()
		{
			var sb = new StringBuilder();
			foreach (var k in GRoot.inst.kids.ToArray()) Walk(k, RootName(k), sb);
			return sb.ToString();
		}

		/// <summary>The visible object at a path printed by Dump (the topmost panel of that name first), or null.</summary>
		public static GObject Find(string path)
		{
			var parts = path.Trim('/').Split('/');
			foreach (var k in GRoot.inst.kids.AsEnumerable().Reverse())
			{
				if (!k.visible || RootName(k) != parts[0]) continue;
				GObject o = k;
				for (int i = 1; i < parts.Length && o != null; i++)
				{
					var c = o as GComponent;
					int n = -1;
					o = c == null ? null : parts[i].StartsWith("#") && int.TryParse(parts[i].Substring(1), out n) ? (n < c.numChildren ? c.GetChildAt(n) : null) : c.GetChild(parts[i]);
					if (o != null && !o.visible) o = null;
				}
				if (o != null) return o;
			}
			return null;
		}

		/// <summary>A tap on obj: a button sets the controller page it is linked to, a list selects the item it is in
		/// (and its linked controller); then onClick fires on obj and each parent (bubbling).
		/// False when obj is not on screen, hidden or not touchable.</summary>
		public static bool Click(GObject obj)
		{
			if (!Reachable(obj)) return false;
			Guard(() =>
			{
				for (var o = obj; o.parent != null; o = o.parent)
				{
					if (o is GButton b && b.relatedController != null) b.relatedController.selectedIndex = b.pageOption;
					if (o.parent is GList l) l.ClickItem(o);
				}
				var c = new EventContext();
				for (var o = obj; o != null; o = o.parent) { c.sender = o; o.onClick.Call(c); }
			});
			return true;
		}

		/// <summary>Typing into a GTextInput (focus in, text, onChanged, focus out); for a GSlider the text is its value,
		/// for a GComboBox an item or an index. False when obj takes no typing or is not reachable.</summary>
		public static bool Type(GObject obj, string text)
		{
			if (!Reachable(obj) || !(obj is GTextInput || obj is GSlider || obj is GComboBox)) return false;
			Guard(() =>
			{
				switch (obj)
				{
					case GTextInput t: t.onFocusIn.Call(); t.text = text; t.onChanged.Call(); t.onFocusOut.Call(); break;
					case GSlider s: s.value = double.Parse(text, CultureInfo.InvariantCulture); s.onChanged.Call(); break;
					case GComboBox b:
						int i = Array.IndexOf(b.items, text);
						b.selectedIndex = i >= 0 ? i : int.Parse(text);
						b.onChanged.Call();
						break;
				}
			});
			return true;
		}

		static void Guard(Action a)
		{
			try { a(); }
			catch (Exception e) { Debug.LogException(e); }
		}
		static bool Reachable(GObject o)
		{
			if (o == null || !o.onStage) return false;
			for (; o != null; o = o.parent) if (!o.visible || !o.touchable) return false;
			return true;
		}
		static string RootName(GObject o) => (o as GComponent)?.panel?.gameObject.name ?? o.name;
		static void Walk(GObject o, string path, StringBuilder sb)
		{
			if (!o.visible) return;
			if (o is GComponent || o is GTextInput || !o.onClick.isEmpty || !string.IsNullOrEmpty(o.text ?? (o as GLoader)?.url)) sb.AppendLine(Line(o, path));
			if (!(o is GComponent c)) return;
			for (int i = 0; i < c.numChildren; i++)
			{
				var n = c.kids[i].name;
				Walk(c.kids[i], path + "/" + (n != "" && c.kids.Count(k => k.name == n) == 1 ? n : "#" + i), sb);
			}
		}
		static string Line(GObject o, string path)
		{
			var sb = new StringBuilder(path).Append(' ').Append(o.GetType().Name);
			var t = o switch
			{
				GTextInput i when string.IsNullOrEmpty(i.text) => i.promptText == null ? null : "(" + i.promptText + ")",
				GLoader l => l.url,
				GSlider s => s.value.ToString(CultureInfo.InvariantCulture),
				GProgressBar p => p.value.ToString(CultureInfo.InvariantCulture),
				_ => o.text
			};
			if (!string.IsNullOrEmpty(t)) sb.Append(" \"").Append(t.Replace("\n", "\\n")).Append('"');
			if (o is GComponent c && c.ctrls.Count > 0) sb.Append(" [").Append(string.Join(" ", c.ctrls.Select(x => x.name + "=" + x.selectedIndex))).Append(']');
			if (o is GButton b && b.selected) sb.Append(" selected");
			if (o.grayed) sb.Append(" grayed");
			if (!o.touchable) sb.Append(" untouchable");
			if (o.parent == GRoot.inst) sb.Append(" order=").Append(o.sortingOrder);
			return sb.ToString();
		}
	}
}
