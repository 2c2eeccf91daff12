/*
 * A static event bus: objects register for an integer event id, and EventData.Send passes the
 * event to each registered object's HandleEvent. A registration lasts until Remove is called,
 * which drops the object from every id.
 */
using System.Collections.Generic;

public enum EventType
{
	MAP_OBJ_MOVE,
	MAP_OBJ_DIE
}

/// <summary>
/// 事件数据, Eveid 为 EventType
/// </summary>
public class EventData
{
	public int Eveid;

	public EventData(EventType type)
	{
		Eveid = (int)type;
	}

	public void Send()
	{
		EventManager.Send(this);
	}
}

/// <summary>
/// 事件管理: 物体按事件注册, 事件发出时调用其 HandleEvent
/// </summary>
public class EventManager
{
	static Dictionary<int, List<BaseUnityObject>> m_EventDic = new Dictionary<int, List<BaseUnityObject>>();

	public static void Register(BaseUnityObject obj, int eveid)
	{
		if (!m_EventDic.ContainsKey(eveid))
		{
			m_EventDic.Add(eveid, new List<BaseUnityObject>());
		}
		if (!m_EventDic[eveid].Contains(obj))
		{
			m_EventDic[eveid].Add(obj);
		}
	}

	public static void Remove(BaseUnityObject obj)
	{
		foreach (KeyValuePair<int, List<BaseUnityObject>> pair in m_EventDic)
		{
			pair.Value.Remove(obj);
		}
	}

	public static void Send(EventData data)
	{
		if (!m_EventDic.ContainsKey(data.Eveid))
		{
			return;
		}
		// Copying to an array lets handlers register or remove objects during dispatch without
		// breaking the loop. Such changes take effect from the next Send.
		BaseUnityObject[] list = m_EventDic[data.Eveid].ToArray();
		for (int i = 0; i < list.Length; i++)
		{
			if (list[i] != null)
			{
				list[i].HandleEvent(data);
			}
		}
	}
}
