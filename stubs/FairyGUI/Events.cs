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
		public object sender { get; internal set; }
		public object initiator { get; internal set; }
		public string type { get; internal set; }
		public object data;
	}

	public class EventDispatcher { }

	public class EventListener
	{
		readonly object owner;
		readonly string type;
		readonly List<Delegate> calls = new List<Delegate>();
		public EventListener(object owner, string type) { this.owner = owner; this.type = type; }
		public bool isEmpty => calls.Count == 0;
		public void Add(EventCallback0 callback) => calls.Add(callback);
		public void Add(EventCallback1 callback) => calls.Add(callback);
		public void Remove(EventCallback0 callback) => calls.Remove(callback);
		public void Remove(EventCallback1 callback) => calls.Remove(callback);
		public void Set(EventCallback0 callback) { Clear(); Add(callback); }
		public void Set(EventCallback1 callback) { Clear(); Add(callback); }
		public void Clear() => calls.Clear();
		public bool Call() => Call(null);
		public bool Call(object data) => Call(new EventContext { sender = owner, initiator = owner, type = type, data = data });
		internal bool Call(EventContext c)
		{
			foreach (var d in calls.ToArray())
				if (d is EventCallback1 e1) e1(c); else ((EventCallback0)d)();
			return calls.Count > 0;
		}
	}

	public class DisplayObject : EventDispatcher
	{
		public float x, y;
	}

	public class GoWrapper : DisplayObject
	{
		public GameObject wrapTarget { get; private set; }
		public GoWrapper(GameObject go) { wrapTarget = go; }
	}

	public class ScrollPane : EventDispatcher
	{
		EventListener pull;
		public float posX, posY;
		public EventListener onPullDownRelease => pull ??= new EventListener(this, "onPullDownRelease");
		public void SetPosY(float value, bool ani) => posY = value;
	}

	public class LongPressGesture : EventDispatcher
	{
		EventListener b, e;
		public GObject host { get; private set; }
		public bool once;
		public float trigger = 1.5f;
		public LongPressGesture(GObject host) { this.host = host; }
		public EventListener onBegin => b ??= new EventListener(this, "onLongPressBegin");
		public EventListener onEnd => e ??= new EventListener(this, "onLongPressEnd");
	}

	public enum FitScreen { None, FitSize, FitWidthAndSetMiddle, FitHeightAndSetMiddle }
	public enum AlignType { Left, Center, Right }
	public enum ListSelectionMode { Single, Multiple, Multiple_SingleClick, None }
	public delegate void PlayCompleteCallback();
}

namespace FairyGUI.Utils
{
	public class XML { }
}
