// Stand-in for FairyGUI's object tree: GObject, GComponent, Controller, Transition (state only, no renderer).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
	public class GObject : EventDispatcher
	{
		EventListener click, focusIn, focusOut;
		float _x, _y, _w, _h;
		public string name = string.Empty;
		public object data;
		public float alpha = 1, rotation;
		public bool visible = true, touchable = true, grayed, draggable;
		public int sortingOrder;
		public GComponent parent { get; internal set; }
		public bool isDisposed { get; private set; }
		internal string resourceURL;

		public float x { get => _x; set => _x = value; }
		public float y { get => _y; set => _y = value; }
		public float width { get => _w; set => _w = value; }
		public float height { get => _h; set => _h = value; }
		public Vector2 xy { get => new Vector2(_x, _y); set { _x = value.x; _y = value.y; } }
		public Vector3 position { get => new Vector3(_x, _y); set { _x = value.x; _y = value.y; } }
		public Vector2 size { get => new Vector2(_w, _h); set { _w = value.x; _h = value.y; } }
		public bool enabled { get => !grayed && touchable; set { grayed = !value; touchable = value; } }
		public virtual string text { get; set; }
		public virtual string icon { get; set; }
		public bool onStage => this == GRoot.inst || parent != null && parent.onStage;

		public EventListener onClick => click ??= new EventListener(this, "onClick");
		public EventListener onFocusIn => focusIn ??= new EventListener(this, "onFocusIn");
		public EventListener onFocusOut => focusOut ??= new EventListener(this, "onFocusOut");

		public GComponent asCom => this as GComponent;
		public GButton asButton => this as GButton;
		public GList asList => this as GList;
		public GComboBox asComboBox => this as GComboBox;
		public GTextField asTextField => this as GTextField;
		public GLoader asLoader => this as GLoader;

		public Vector2 LocalToGlobal(Vector2 pt)
		{
			for (var o = this; o != null; o = o.parent) pt += o.xy;
			return pt * GRoot.inst.scale;
		}
		public Vector2 GlobalToLocal(Vector2 pt)
		{
			pt /= GRoot.inst.scale;
			for (var o = this; o != null; o = o.parent) pt -= o.xy;
			return pt;
		}
		public void RemoveFromParent() => parent?.RemoveChild(this);
		public virtual void Dispose()
		{
			RemoveFromParent();
			isDisposed = true;
		}
	}

	public class GComponent : GObject
	{
		internal readonly List<GObject> kids = new List<GObject>();
		internal readonly List<Controller> ctrls = new List<Controller>();
		internal readonly List<Transition> trans = new List<Transition>();
		DisplayObject box;
		ScrollPane pane;
		internal UIPanel panel;
		public DisplayObject container => box ??= new DisplayObject();
		public ScrollPane scrollPane => pane ??= new ScrollPane();
		public int numChildren => kids.Count;
		public List<Controller> Controllers => ctrls;

		public virtual void ConstructFromXML(Utils.XML xml) { }

		public GObject AddChild(GObject child) => AddChildAt(child, kids.Count);
		public virtual GObject AddChildAt(GObject child, int index)
		{
			if (child.parent == this) kids.Remove(child); else child.RemoveFromParent();
			kids.Insert(Math.Clamp(index, 0, kids.Count), child);
			child.parent = this;
			return child;
		}
		public GObject RemoveChild(GObject child) => RemoveChild(child, false);
		public GObject RemoveChild(GObject child, bool dispose)
		{
			if (kids.Remove(child)) child.parent = null;
			if (dispose) child.Dispose();
			return child;
		}
		public GObject RemoveChildAt(int index) => RemoveChild(kids[index]);
		public void RemoveChildren() => RemoveChildren(0, -1, false);
		public void RemoveChildren(int beginIndex, int endIndex, bool dispose)
		{
			if (endIndex < 0 || endIndex >= kids.Count) endIndex = kids.Count - 1;
			for (int i = beginIndex; i <= endIndex; i++) RemoveChild(kids[beginIndex], dispose);
		}
		public GObject GetChild(string name) => kids.Find(k => k.name == name);
		public GObject GetChildAt(int index) => kids[index];
		public GObject[] GetChildren() => kids.ToArray();
		public int GetChildIndex(GObject child) => kids.IndexOf(child);
		public void SetChildIndex(GObject child, int index) { if (kids.Remove(child)) kids.Insert(Math.Clamp(index, 0, kids.Count), child); }
		public Controller GetController(string name) => ctrls.Find(c => c.name == name);
		public Transition GetTransition(string name) => trans.Find(t => t.name == name);
		public override void Dispose()
		{
			foreach (var k in kids.ToArray()) k.Dispose();
			base.Dispose();
		}
	}

	public class Controller : EventDispatcher
	{
		EventListener changed;
		int index;
		public string name;
		public GComponent parent { get; internal set; }
		public int previsousIndex { get; private set; }
		public EventListener onChanged => changed ??= new EventListener(this, "onChanged");
		public int selectedIndex
		{
			get => index;
			set { if (index == value) return; SetSelectedIndex(value); onChanged.Call(); }
		}
		public void SetSelectedIndex(int value)
		{
			if (index == value) return;
			previsousIndex = index;
			index = value;
		}
	}

	public class Transition
	{
		public string name { get; private set; }
		public bool playing { get; private set; }
		public Transition(string name) { this.name = name; }
		public void Play() => Play(1, 0, null);
		public void Play(PlayCompleteCallback onComplete) => Play(1, 0, onComplete);
		public void Play(int times, float delay, PlayCompleteCallback onComplete)
		{
			playing = times < 0;
			if (!playing) onComplete?.Invoke();
		}
		public void PlayReverse() => Play(1, 0, null);
		public void PlayReverse(PlayCompleteCallback onComplete) => Play(1, 0, onComplete);
		public void Stop() => playing = false;
	}
}
