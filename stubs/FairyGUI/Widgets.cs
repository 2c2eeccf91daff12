// Stand-in for FairyGUI's widgets: buttons, lists, text, loaders, sliders, combo boxes (state only, no renderer).
using System;
using System.Collections.Generic;
using System.Linq;

namespace FairyGUI
{
	public class GImage : GObject { }
	public class GGraph : GObject
	{
		/// <summary>
		/// Does nothing here; FairyGUI's GGraph shows the given object.
		/// </summary>
		public void SetNativeObject(DisplayObject obj) { }
	}
	public class GMovieClip : GObject { }
	public class GLoader : GObject
	{
		public string url;
	}

	public class GTextField : GObject
	{
		public AlignType align;
		public override string text { get; set; } = string.Empty;
	}
	public class GRichTextField : GTextField { }
	public class GTextInput : GTextField
	{
		EventListener changed;
		public string promptText;
		public EventListener onChanged => changed ??= new EventListener(this);
	}

	public class GButton : GComponent
	{
		string own = string.Empty;
		bool sel;
		public string title
		{
			get => GetChild("title") is GTextField t ? t.text : own;
			set { if (GetChild("title") is GTextField t) t.text = value; else own = value; }
		}
		public override string text { get => title; set => title = value; }
		public bool selected
		{
			get => sel;
			// Any button keeps the state here; FairyGUI ignores it on a button in common mode.
			set { sel = value; GetController("button")?.SetSelectedIndex(value ? 1 : 0); }
		}
		internal Controller relatedController;
		internal int pageOption;
	}

	public class GList : GComponent
	{
		readonly Dictionary<string, Stack<GObject>> pool = new Dictionary<string, Stack<GObject>>();
		public string defaultItem;
		public bool scrollItemToViewOnClick = true;
		internal Controller selectionController;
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
			item.visible = true;
			return AddChild(item);
		}
		public void RemoveChildToPool(GObject child)
		{
			RemoveChild(child);
			if (child is GButton b) b.selected = false;
			var url = child.resourceURL ?? "";
			if (!pool.ContainsKey(url)) pool[url] = new Stack<GObject>();
			pool[url].Push(child);
		}
		public void RemoveChildrenToPool() { while (numChildren > 0) RemoveChildToPool(GetChildAt(0)); }
		public int selectedIndex
		{
			get => GetSelection().DefaultIfEmpty(-1).First();
			set
			{
				ClearSelection();
				if (value >= 0 && value < numChildren && GetChildAt(value) is GButton b) b.selected = true;
				if (selectionController != null && value >= 0) selectionController.selectedIndex = value;
			}
		}
		public List<int> GetSelection() => Enumerable.Range(0, numChildren).Where(i => GetChildAt(i) is GButton b && b.selected).ToList();
		public void ClearSelection() { foreach (var b in kids.OfType<GButton>()) b.selected = false; }
		public void SelectAll() { foreach (var b in kids.OfType<GButton>()) b.selected = true; }
		internal void ClickItem(GObject item)
		{
			if (item is GButton) selectedIndex = GetChildIndex(item);
		}
		public void ResizeToFit(int itemCount)
		{
			height = 0;
			// Only item heights add up here; FairyGUI also counts line gaps, margins and the
			// layout.
			for (int i = 0; i < Math.Min(itemCount, numChildren); i++) height += GetChildAt(i).height;
		}
		public void ScrollToView(int index) => ScrollToView(index, false, false);
		public void ScrollToView(int index, bool ani) => ScrollToView(index, ani, false);
		/// <summary>
		/// Moves to the item's own y and ignores ani and setFirst; FairyGUI scrolls just far enough
		/// to show the item, unless setFirst puts it first.
		/// </summary>
		public void ScrollToView(int index, bool ani, bool setFirst) => scrollPane.SetPosY(index < numChildren ? GetChildAt(index).y : 0, ani);
	}

	public class GComboBox : GComponent
	{
		EventListener changed;
		int index;
		string[] list = new string[0];
		public Controller selectionController;
		public EventListener onChanged => changed ??= new EventListener(this);
		public string[] items { get => list; set { list = value ?? new string[0]; if (index >= list.Length) index = list.Length - 1; } }
		public override string text { get => index >= 0 && index < list.Length ? list[index] : string.Empty; set => index = Array.IndexOf(list, value); }
		public int selectedIndex { get => index; set => index = value; }
	}

	public class GProgressBar : GComponent
	{
		public double value;
	}

	public class GSlider : GComponent
	{
		EventListener changed;
		public double value;
		public EventListener onChanged => changed ??= new EventListener(this);
	}
}
