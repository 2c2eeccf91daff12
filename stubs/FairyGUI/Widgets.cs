// Stand-in for FairyGUI's widgets: buttons, lists, text, loaders, sliders, combo boxes (state only, no renderer).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace FairyGUI
{
	public class GImage : GObject { public Color color = Color.white; }
	public class GGraph : GObject
	{
		public DisplayObject nativeObject { get; private set; }
		public void SetNativeObject(DisplayObject obj) => nativeObject = obj;
	}
	public class GMovieClip : GObject { public bool playing = true; }
	public class GLoader : GObject
	{
		public string url;
		public Color color = Color.white;
		public override string icon { get => url; set => url = value; }
	}

	public class GTextField : GObject
	{
		public AlignType align;
		public Color color = Color.black;
		public override string text { get; set; } = string.Empty;
	}
	public class GRichTextField : GTextField { }
	public class GTextInput : GTextField
	{
		EventListener changed;
		public string promptText;
		public EventListener onChanged => changed ??= new EventListener(this, "onChanged");
	}

	public class GButton : GComponent
	{
		EventListener changed;
		string own = string.Empty;
		bool sel;
		public EventListener onChanged => changed ??= new EventListener(this, "onChanged");
		public string title
		{
			get => GetChild("title") is GTextField t ? t.text : own;
			set { if (GetChild("title") is GTextField t) t.text = value; else own = value; }
		}
		public override string text { get => title; set => title = value; }
		public override string icon
		{
			get => (GetChild("icon") as GLoader)?.url;
			set { if (GetChild("icon") is GLoader l) l.url = value; }
		}
		public bool selected
		{
			get => sel;
			set { sel = value; GetController("button")?.SetSelectedIndex(value ? 1 : 0); }
		}
	}

	public class GList : GComponent
	{
		readonly Dictionary<string, Stack<GObject>> pool = new Dictionary<string, Stack<GObject>>();
		public string defaultItem;
		public bool scrollItemToViewOnClick = true;
		public ListSelectionMode selectionMode;
		public int numItems
		{
			get => numChildren;
			set
			{
				while (numChildren > value) RemoveChildToPool(GetChildAt(numChildren - 1));
				while (numChildren < value) AddItemFromPool();
			}
		}
		public GObject AddItemFromPool() => AddItemFromPool(defaultItem);
		public GObject AddItemFromPool(string url)
		{
			var item = pool.TryGetValue(url, out var s) && s.Count > 0 ? s.Pop() : UIPackage.CreateObjectFromURL(url);
			return AddChild(item);
		}
		public void RemoveChildToPool(GObject child)
		{
			RemoveChild(child);
			if (child is GButton b) b.selected = false;
			if (!pool.ContainsKey(child.resourceURL ?? "")) pool[child.resourceURL ?? ""] = new Stack<GObject>();
			pool[child.resourceURL ?? ""].Push(child);
		}
		public void RemoveChildrenToPool() { while (numChildren > 0) RemoveChildToPool(GetChildAt(0)); }
		public int selectedIndex
		{
			get => GetSelection().DefaultIfEmpty(-1).First();
			set { ClearSelection(); if (value >= 0 && value < numChildren && GetChildAt(value) is GButton b) b.selected = true; }
		}
		public List<int> GetSelection() => Enumerable.Range(0, numChildren).Where(i => GetChildAt(i) is GButton b && b.selected).ToList();
		public void ClearSelection() { foreach (var b in kids.OfType<GButton>()) b.selected = false; }
		public void SelectAll() { foreach (var b in kids.OfType<GButton>()) b.selected = true; }
		internal void ClickItem(GObject item)
		{
			if (!(item is GButton b) || selectionMode == ListSelectionMode.None) return;
			if (selectionMode == ListSelectionMode.Single) { ClearSelection(); b.selected = true; }
			else b.selected = !b.selected;
		}
		public void ResizeToFit(int itemCount) => ResizeToFit(itemCount, 0);
		public void ResizeToFit(int itemCount, int minSize)
		{
			float h = 0;
			for (int i = 0; i < Math.Min(itemCount, numChildren); i++) h += GetChildAt(i).height;
			height = Math.Max(h, minSize);
		}
		public void ScrollToView(int index) => ScrollToView(index, false, false);
		public void ScrollToView(int index, bool ani) => ScrollToView(index, ani, false);
		public void ScrollToView(int index, bool ani, bool setFirst) => scrollPane.SetPosY(index < numChildren ? GetChildAt(index).y : 0, ani);
	}

	public class GComboBox : GComponent
	{
		EventListener changed;
		int index;
		string[] list = new string[0];
		public Controller selectionController;
		public EventListener onChanged => changed ??= new EventListener(this, "onChanged");
		public string[] items { get => list; set { list = value ?? new string[0]; if (index >= list.Length) index = list.Length - 1; } }
		public override string text { get => index >= 0 && index < list.Length ? list[index] : string.Empty; set => index = Array.IndexOf(list, value); }
		public int selectedIndex { get => index; set => index = value; }
	}

	public class GProgressBar : GComponent
	{
		public double max = 100, min, value;
	}

	public class GSlider : GComponent
	{
		EventListener changed;
		public double max = 100, min, value;
		public EventListener onChanged => changed ??= new EventListener(this, "onChanged");
	}
}
