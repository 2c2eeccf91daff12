// Stand-in for FairyGUI's packages, object factory, GRoot and UIPanel: components are built from their extension classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using UnityEngine;

namespace FairyGUI
{
	/// <summary>A package. Its optional data file (Resources: "&lt;path&gt;_fui.json") holds what the package layout says about
	/// a component's child, keyed "component/child": {"res": url of a child whose field has a plain FairyGUI type,
	/// "items": urls of a list's items, "controller": the component's controller a list's selection or a button's click
	/// sets, "page": the index that button selects}; for a transition, keyed "component/transition": {"target": the child it moves,
	/// "property": "x" or "y", "from", "to", "seconds"}.</summary>
	public class UIPackage
	{
		internal class Ref { public string res, controller, target, property; public string[] items; public int page; public float from, to, seconds; }
		static readonly Dictionary<string, UIPackage> packages = new Dictionary<string, UIPackage>();
		Dictionary<string, Ref> refs = new Dictionary<string, Ref>();

		public static UIPackage AddPackage(string assetPath)
		{
			var p = new UIPackage();
			var data = Resources.Load<TextAsset>(assetPath + "_fui");
			if (data != null) p.refs = JsonConvert.DeserializeObject<Dictionary<string, Ref>>(data.text);
			return packages[Path.GetFileName(assetPath)] = p;
		}
		internal static Ref Get(string pkg, string key) => packages.TryGetValue(pkg, out var p) && p.refs.TryGetValue(key, out var r) ? r : null;

		public static GObject CreateObject(string pkgName, string resName)
		{
			var t = UIObjectFactory.Find(pkgName, resName, typeof(GObject));
			return t != null ? UIObjectFactory.Build(t) : new GComponent();
		}
		public static GObject CreateObjectFromURL(string url)
		{
			return UIObjectFactory.types.TryGetValue(url, out var t) ? UIObjectFactory.Build(t, url) : new GComponent { resourceURL = url };
		}
	}

	public static class UIObjectFactory
	{
		internal static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static readonly HashSet<Type> building = new HashSet<Type>();

		public static void SetPackageItemExtension(string url, Type type) => types[url] = type;

		static string Pkg(Type t) => t.Namespace?.Substring(t.Namespace.LastIndexOf('.') + 1);
		internal static Type Find(string pkg, string res, Type need)
		{
			var all = types.Values.Where(t => t.Name == "SUI_" + res && need.IsAssignableFrom(t) && !building.Contains(t));
			return all.FirstOrDefault(t => Pkg(t) == pkg) ?? all.FirstOrDefault();
		}

		/// <summary>Builds an extension class: each m_X field of a GObject, Controller or Transition type gives a child,
		/// controller or transition named X; then ConstructFromXML runs.</summary>
		internal static GObject Build(Type type, string url = null)
		{
			var o = (GObject)Activator.CreateInstance(type);
			o.resourceURL = url ?? type.GetField("URL")?.GetValue(null) as string;
			if (!(o is GComponent c)) return o;
			building.Add(type);
			string pkg = Pkg(type), res = type.Name.StartsWith("SUI_") ? type.Name.Substring(4) : type.Name;
			var links = new List<(GObject, UIPackage.Ref)>();
			foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (!f.Name.StartsWith("m_") || f.DeclaringType.Assembly == typeof(GObject).Assembly) continue;
				var n = f.Name.Substring(2);
				var ft = f.FieldType;
				if (ft == typeof(Controller)) c.ctrls.Add(new Controller { name = n });
				else if (ft == typeof(Transition)) c.trans.Add(new Transition(n, c, UIPackage.Get(pkg, res + "/" + n)));
				else if (typeof(GObject).IsAssignableFrom(ft))
				{
					var r = UIPackage.Get(pkg, res + "/" + n);
					GObject k;
					if (ft.Assembly != typeof(GObject).Assembly) k = Build(ft);
					else if (r?.res != null && types.TryGetValue(r.res, out var rt) && ft.IsAssignableFrom(rt)) k = Build(rt, r.res);
					else if (Find(pkg, n, ft) is Type nt) k = Build(nt);
					else k = (GObject)Activator.CreateInstance(ft);
					k.name = n;
					c.AddChild(k);
					if (r == null) continue;
					if (k is GList l && r.items != null) foreach (var u in r.items) l.AddItemFromPool(u);
					links.Add((k, r));
				}
			}
			foreach (var (k, r) in links)
			{
				var ctl = r.controller == null ? null : c.GetController(r.controller);
				if (k is GList l) l.selectionController = ctl;
				else if (k is GButton b) { b.relatedController = ctl; b.pageOption = r.page; }
			}
			building.Remove(type);
			c.ConstructFromXML(null);
			return o;
		}
	}

	public class GRoot : GComponent
	{
		static GRoot root;
		internal float scale = 1;
		public static GRoot inst => root ??= new GRoot();
		GRoot()
		{
			name = "GRoot";
			size = new Vector2(Screen.width, Screen.height);
		}
		public void SetContentScaleFactor(int designResolutionX, int designResolutionY)
		{
			scale = Math.Min((float)Screen.width / designResolutionX, (float)Screen.height / designResolutionY);
			size = new Vector2(Screen.width / scale, Screen.height / scale);
		}
		/// <summary>Children stay ordered by sortingOrder; the one added last is on top of its equals.</summary>
		public override GObject AddChildAt(GObject child, int index)
		{
			kids.Remove(child);
			int i = kids.FindIndex(k => k.sortingOrder > child.sortingOrder);
			return base.AddChildAt(child, i < 0 ? kids.Count : i);
		}
	}

	/// <summary>Shows its component under GRoot while the component is enabled and its GameObject active.</summary>
	public class UIPanel : MonoBehaviour
	{
		GComponent view;
		bool shown;
		public string packageName, componentName;
		public FitScreen fitScreen;
		int sortingOrder;
		public GComponent ui { get { if (view == null && packageName != null) CreateUI(); return view; } }

		public void CreateUI()
		{
			if (view != null) return;
			view = (GComponent)UIPackage.CreateObject(packageName, componentName);
			view.name = componentName;
			view.panel = this;
			view.sortingOrder = sortingOrder;
			if (fitScreen != FitScreen.None) view.size = GRoot.inst.size;
			Sync();
		}
		public void SetSortingOrder(int value, bool apply)
		{
			sortingOrder = value;
			if (view != null) view.sortingOrder = value;
			Sync();
		}
		void OnEnable() { shown = true; Sync(); }
		void OnDisable() { shown = false; Sync(); }
		void OnDestroy() => view?.Dispose();
		void Sync()
		{
			if (view == null) return;
			if (shown) GRoot.inst.AddChild(view); else view.RemoveFromParent();
		}
	}
}
