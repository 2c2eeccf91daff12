// Stand-in for FairyGUI's object tree: GObject, GComponent, Controller, Transition (state only, no renderer).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
	public class GObject : EventDispatcher
	{
		EventListener click, focusIn, focusOut;
		public float x, y, width, height, alpha = 1;
		public bool visible = true, touchable = true, grayed, draggable;
		internal int sortingOrder;
		public GComponent parent { get; internal set; }
		internal string resourceURL;

		public Vector2 xy { get => new Vector2(x, y); set { x = value.x; y = value.y; } }
		public Vector3 position { get => new Vector3(x, y); set { x = value.x; y = value.y; } }
		public Vector2 size { get => new Vector2(width, height); set { width = value.x; height = value.y; } }
		public bool enabled { get => !grayed && touchable; set { grayed = !value; touchable = value; } }
		public virtual string text { get; set; }
		internal bool onStage => this == GRoot.inst || parent != null && parent.onStage;

		public EventListener onClick => click ??= new EventListener(this);
		public EventListener onFocusIn => focusIn ??= new EventListener(this);
		public EventListener onFocusOut => focusOut ??= new EventListener(this);

		public GButton asButton => this as GButton;
		public GComboBox asComboBox => this as GComboBox;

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
		internal void RemoveFromParent() => parent?.RemoveChild(this);
		public virtual void Dispose() => RemoveFromParent();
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

		public virtual void ConstructFromXML(Utils.XML xml) { }

		public GObject AddChild(GObject child) => AddChildAt(child, kids.Count);
		public virtual GObject AddChildAt(GObject child, int index)
		{
			if (child.parent == this) kids.Remove(child); else child.RemoveFromParent();
			kids.Insert(Math.Clamp(index, 0, kids.Count), child);
			child.parent = this;
			return child;
		}
		public GObject RemoveChild(GObject child)
		{
			if (kids.Remove(child)) child.parent = null;
			return child;
		}
		public void RemoveChildren() { while (kids.Count > 0) RemoveChild(kids[0]); }
		public GObject GetChild(string name) => kids.Find(k => k.name == name);
		public GObject GetChildAt(int index) => kids[index];
		public GObject[] GetChildren() => kids.ToArray();
		public int GetChildIndex(GObject child) => kids.IndexOf(child);
		public void SetChildIndex(GObject child, int index) { if (kids.Remove(child)) kids.Insert(Math.Clamp(index, 0, kids.Count), child); }
		public Controller GetController(string name) => ctrls.Find(c => c.name == name);
		public Transition GetTransition(string name) => trans.Find(t => t.name == name);
	}

	public class Controller : EventDispatcher
	{
		EventListener changed;
		int index;
		public EventListener onChanged => changed ??= new EventListener(this);
		public int selectedIndex
		{
			get => index;
			set { if (index == value) return; SetSelectedIndex(value); onChanged.Call(); }
		}
		public void SetSelectedIndex(int value) => index = value;
	}

	/// <summary>Takes no time: it ends at the next frame, calling its completion; Stop ends it without the call.</summary>
	public class Transition
	{
		PlayCompleteCallback done;
		public string name { get; private set; }
		public Transition(string name) { this.name = name; }
		public void Play() => Play(null);
		public void Play(PlayCompleteCallback onComplete)
		{
			done = onComplete;
			if (onComplete != null) Ticker.Later(this);
		}
		public void PlayReverse() => Play(null);
		public void Stop() => done = null;
		internal void End()
		{
			var d = done;
			done = null;
			d?.Invoke();
		}
	}

	sealed class Ticker : MonoBehaviour
	{
		static Ticker inst;
		static readonly List<KeyValuePair<Transition, int>> due = new List<KeyValuePair<Transition, int>>();
		internal static void Later(Transition t)
		{
			if (!inst)
			{
				due.Clear();
				var g = new GameObject("[FairyGUI]");
				DontDestroyOnLoad(g);
				inst = g.AddComponent<Ticker>();
			}
			due.Add(new KeyValuePair<Transition, int>(t, Time.frameCount));
		}
		// A transition ends in a frame after the one it started in, never in the same one.
		void Update()
		{
			var now = due.FindAll(p => p.Value < Time.frameCount);
			due.RemoveAll(p => p.Value < Time.frameCount);
			foreach (var p in now)
				try { p.Key.End(); } catch (Exception e) { Debug.LogException(e); }
		}
	}
}
