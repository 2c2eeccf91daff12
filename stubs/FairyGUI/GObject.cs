// Stand-in for FairyGUI's object tree: GObject, GComponent, Controller, Transition (state and timed moves only, no renderer).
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

		/// <summary>
		/// Adds up positions and GRoot's scale only; FairyGUI also applies each object's own scale,
		/// rotation and pivot.
		/// </summary>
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
		/// <summary>
		/// Only detaches the object here; FairyGUI's Dispose also releases its display object and,
		/// in a component, its children.
		/// </summary>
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
			// An index out of range is clamped here, where FairyGUI throws.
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
		/// <summary>
		/// A child not in the list is ignored here, where FairyGUI throws.
		/// </summary>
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
			// Any index is taken, as no pages are kept; FairyGUI throws for an index past its last
			// page.
			set { if (index == value) return; SetSelectedIndex(value); onChanged.Call(); }
		}
		public void SetSelectedIndex(int value) => index = value;
	}

	/// <summary>Without facts in its package it takes no time: it ends at the next frame, calling its completion. With them
	/// (UIPackage: target, property, from, to, seconds) it moves its target's x or y from one value to the other over that
	/// game time, then ends. Stop ends it without the call.</summary>
	public class Transition
	{
		PlayCompleteCallback done;
		readonly GComponent owner;
		readonly UIPackage.Ref facts;
		float started;
		public string name { get; private set; }
		internal Transition(string name, GComponent owner, UIPackage.Ref facts) { this.name = name; this.owner = owner; this.facts = facts?.target != null ? facts : null; }
		public void Play() => Play(null);
		public void Play(PlayCompleteCallback onComplete)
		{
			done = onComplete;
			started = Time.time;
			Step();
			if (onComplete != null || facts != null) Ticker.Later(this);
		}
		/// <summary>
		/// Plays forward like Play, unlike FairyGUI, which runs the transition backwards.
		/// </summary>
		public void PlayReverse() => Play(null);
		public void Stop() { done = null; Ticker.Drop(this); }
		/// <summary>Moves the target to where it stands now; true once the transition has run its time.</summary>
		internal bool Step()
		{
			if (facts == null) return true;
			float k = facts.seconds > 0 ? Math.Min(1, (Time.time - started) / facts.seconds) : 1;
			var t = owner.GetChild(facts.target);
			float v = facts.from + (facts.to - facts.from) * k;
			if (facts.property == "y") t.y = v; else t.x = v;
			return k >= 1;
		}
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
			Drop(t);
			due.Add(new KeyValuePair<Transition, int>(t, Time.frameCount));
		}
		internal static void Drop(Transition t) => due.RemoveAll(p => p.Key == t);
		// A transition moves and ends in frames after the one it started in, never in the same one.
		void Update()
		{
			var now = due.FindAll(p => p.Value < Time.frameCount && p.Key.Step());
			due.RemoveAll(now.Contains);
			foreach (var p in now)
				try { p.Key.End(); } catch (Exception e) { Debug.LogException(e); }
		}
	}
}
