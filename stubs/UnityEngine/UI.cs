// Stand-in for Unity's uGUI (UnityEngine.UI) and event system (UnityEngine.EventSystems): state holders plus mouse-driven pointer events.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
	/// <summary>
	/// The pointer interfaces, a mouse-driven event system and uGUI controls that hold state;
	/// handlers are found by walking up from the hit object.
	/// </summary>
	public interface IEventSystemHandler { }
	public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

	public class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem) { }
	}
	public class PointerEventData : BaseEventData
	{
		public Vector2 position, delta, pressPosition;
		public GameObject pointerPress;
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
	}
	public struct RaycastResult
	{
		public GameObject gameObject;
	}

	public abstract class UIBehaviour : MonoBehaviour { }

	/// <summary>Hits uGUI graphics whose rect (world position in screen pixels, sizeDelta, pivot) holds the point; sends pointer events from the mouse.</summary>
	public class EventSystem : UIBehaviour
	{
		public static EventSystem current { get; set; }
		PointerEventData ev;
		GameObject down, drag, press;
		bool dragging;
		void OnEnable() => current = this;
		void OnDisable() { if (current == this) current = null; }
		/// <summary>
		/// Reads a flag kept by the host instead of raycasting the UI, unlike Unity.
		/// </summary>
		public bool IsPointerOverGameObject() => EngineHost.PointerOverUI;
		public bool IsPointerOverGameObject(int pointerId) => EngineHost.PointerOverUI;
		public void RaycastAll(PointerEventData data, List<RaycastResult> results)
		{
			var p = data.position;
			// Later objects in hierarchy order are tested first, so results follow that order
			// rather than Unity's canvas sorting.
			foreach (var g in EngineHost.all.Where(g => g.transform.parent == null).SelectMany(g => g.Below(false)).Reverse())
				foreach (var gr in g.comps.OfType<UI.Graphic>())
				{
					var t = gr.rectTransform;
					Vector2 c = t.position, s = Vector3.Scale(t.sizeDelta, t.lossyScale);
					if (gr.enabled && gr.raycastTarget && p.x >= c.x - s.x * t.pivot.x && p.x <= c.x + s.x * (1 - t.pivot.x) && p.y >= c.y - s.y * t.pivot.y && p.y <= c.y + s.y * (1 - t.pivot.y))
					{ results.Add(new RaycastResult { gameObject = g }); break; }
				}
		}
		static T Handler<T>(GameObject g) where T : class
		{
			for (var t = g?.transform; t != null; t = t.parent) { var h = t.gameObject.comps.OfType<T>().FirstOrDefault(); if (h != null) return h; }
			return null;
		}
		void Update()
		{
			Vector2 m = Input.mousePosition;
			if (Input.GetMouseButtonDown(0))
			{
				var hits = new List<RaycastResult>();
				ev = new PointerEventData(this) { position = m, pressPosition = m };
				RaycastAll(ev, hits);
				down = hits.Count > 0 ? hits[0].gameObject : null;
				var pd = Handler<IPointerDownHandler>(down);
				pd?.OnPointerDown(ev);
				press = ((pd ?? (object)Handler<IPointerClickHandler>(down)) as Component)?.gameObject;
				ev.pointerPress = press;
				drag = (Handler<IDragHandler>(down) as Component)?.gameObject;
				dragging = false;
			}
			if (ev == null) return;
			ev.delta = m - ev.position;
			ev.position = m;
			// Dragging starts on any movement, unlike Unity, which waits for the event system's
			// pixel drag threshold.
			if (drag != null && Input.GetMouseButton(0) && (ev.delta != Vector2.zero || dragging))
			{
				if (!dragging) { dragging = true; Handler<IBeginDragHandler>(drag)?.OnBeginDrag(ev); }
				Handler<IDragHandler>(drag)?.OnDrag(ev);
			}
			if (!Input.GetMouseButtonUp(0)) return;
			Handler<IPointerUpHandler>(down)?.OnPointerUp(ev);
			var hit = new List<RaycastResult>();
			RaycastAll(ev, hit);
			if (dragging) Handler<IEndDragHandler>(drag)?.OnEndDrag(ev);
			else if (hit.Count > 0 && Handler<IPointerClickHandler>(hit[0].gameObject) is IPointerClickHandler c && (c as Component)?.gameObject == press) c.OnPointerClick(ev);
			ev = null;
		}
	}
}

namespace UnityEngine.UI
{
	public abstract class Graphic : UIBehaviour
	{
		public Color color = Color.white;
		public bool raycastTarget = true;
		public RectTransform rectTransform => (RectTransform)transform;
		public virtual void SetLayoutDirty() { }
		public virtual void SetVerticesDirty() { }
	}
	public abstract class MaskableGraphic : Graphic { }
	public class Image : MaskableGraphic
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}
	public class Text : MaskableGraphic
	{
		protected string m_Text = "";
		public int fontSize = 14;
		public virtual string text { get => m_Text; set { m_Text = value ?? ""; SetVerticesDirty(); } }
	}

	public class Selectable : UIBehaviour { public bool interactable = true; }
	public class Button : Selectable, IPointerClickHandler
	{
		public UnityEvent onClick = new UnityEvent();
		public void OnPointerClick(PointerEventData eventData) { if (interactable && isActiveAndEnabled) onClick.Invoke(); }
	}
	public class InputField : Selectable
	{
		string t = "";
		public UnityEvent<string> onValueChanged = new UnityEvent<string>(), onEndEdit = new UnityEvent<string>();
		public string text { get => t; set { if (t == (value ?? "")) return; t = value ?? ""; onValueChanged.Invoke(t); } }
	}
	/// <summary>A left-to-right scrollbar: a press or drag on its rect puts the handle (size of its length) under the pointer.</summary>
	public class Scrollbar : Selectable, IPointerDownHandler, IDragHandler
	{
		public float value, size = 0.2f;
		public UnityEvent<float> onValueChanged = new UnityEvent<float>();
		public void OnPointerDown(PointerEventData eventData) => OnDrag(eventData);
		public void OnDrag(PointerEventData eventData)
		{
			var t = (RectTransform)transform;
			float len = t.sizeDelta.x * t.lossyScale.x, h = len * size, v = Mathf.Clamp01((eventData.position.x - (t.position.x - len * t.pivot.x) - h / 2) / (len - h));
			if (!interactable || v == value) return;
			value = v;
			onValueChanged.Invoke(v);
		}
	}
	public class Dropdown : Selectable
	{
		public int value;
		public UnityEvent<int> onValueChanged = new UnityEvent<int>();
	}
	public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		public RectTransform content;
		public bool vertical = true, horizontal = true;
		public virtual void OnBeginDrag(PointerEventData eventData) { }
		public virtual void OnDrag(PointerEventData eventData)
		{
			// Content moves by the raw delta, with no bounds, elasticity or inertia, unlike Unity.
			if (content != null) content.anchoredPosition += new Vector2(horizontal ? eventData.delta.x : 0, vertical ? eventData.delta.y : 0);
		}
		public virtual void OnEndDrag(PointerEventData eventData) { }
	}
}
