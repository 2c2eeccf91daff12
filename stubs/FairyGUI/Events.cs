// Stand-in for FairyGUI's events, display objects, gestures, scroll panes and FairyGUI.Utils.XML (no renderer).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
	public delegate void EventCallback0();
	public delegate void EventCallback1(EventContext context);

	public class EventContext
	{
		public EventDispatcher sender { get; internal set; }
	}

	public class EventDispatcher
	{
		public string name = string.Empty;
	}

	public class EventListener
	{
		readonly EventDispatcher owner;
		readonly List<Delegate> calls = new List<Delegate>();
		public EventListener(EventDispatcher owner) { this.owner = owner; }
		internal bool isEmpty => calls.Count == 0;
		// Like FairyGUI (-= then +=): a handler it already holds is kept once, moved to the end.
		public void Add(EventCallback0 callback) { calls.Remove(callback); calls.Add(callback); }
		public void Add(EventCallback1 callback) { calls.Remove(callback); calls.Add(callback); }
		public void Remove(EventCallback0 callback) => calls.Remove(callback);
		public void Remove(EventCallback1 callback) => calls.Remove(callback);
		public void Set(EventCallback0 callback) { Clear(); Add(callback); }
		public void Set(EventCallback1 callback) { Clear(); Add(callback); }
		public void Clear() => calls.Clear();
		public bool Call() => Call(new EventContext { sender = owner });
		internal bool Call(EventContext c)
		{
			foreach (var d in calls.ToArray())
				if (d is EventCallback1 e1) e1(c); else ((EventCallback0)d)();
			return calls.Count > 0;
		}
	}

	public class DisplayObject : EventDispatcher
	{
		public float y;
	}

	public class GoWrapper : DisplayObject
	{
		/// <summary>
		/// Ignores the GameObject, which FairyGUI's GoWrapper would render.
		/// </summary>
		public GoWrapper(GameObject go) { }
	}

	public class ScrollPane : EventDispatcher
	{
		EventListener pull;
		internal float posY;
		public EventListener onPullDownRelease => pull ??= new EventListener(this);
		/// <summary>
		/// Ignores ani and jumps at once, unlike FairyGUI, which tweens when ani is true.
		/// </summary>
		public void SetPosY(float value, bool ani) => posY = value;
	}

	public class LongPressGesture : EventDispatcher
	{
		EventListener b, e;
		public bool once;
		public float trigger = 1.5f;
		/// <summary>
		/// Ignores the host, so touches never fire onBegin, unlike FairyGUI.
		/// </summary>
		public LongPressGesture(GObject host) { }
		public EventListener onBegin => b ??= new EventListener(this);
		public EventListener onEnd => e ??= new EventListener(this);
	}

	public enum FitScreen { None, FitSize, FitWidthAndSetMiddle }
	public enum AlignType { Left, Center, Right }
	public delegate void PlayCompleteCallback();
}

namespace FairyGUI.Utils
{
	public class XML { }
}
