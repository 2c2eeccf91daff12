/*
 * Keeps three views of editor object links in step: the parent's Link list of passive ids, the
 * passive's groupList of parent ids, and a dictionary from each passive's OnlySceneId to its
 * parents. Register and Remove update all three together, and the other methods build on those
 * two. Init must run first, because it creates the dictionary. Objects with layerIndex 1 are
 * floors, and a floor's head is the first floor among its parents.
 */
using System.Collections.Generic;

/// <summary>
/// 编辑器中物体的关联: A.Link 里有 B 则 B 是 A 的被动物体, B.groupList 里记下 A
/// 地板的关联是一组一起移动的地板, 组头是 Link 里有其他地板的那块
/// </summary>
public class GameEditorLinkGroup
{
	/// <summary>
	/// 被动物体 OnlySceneId -> 关联它的物体
	/// </summary>
	Dictionary<int, List<MapObjSingleManager>> m_PassiveDic;

	public void Init()
	{
		m_PassiveDic = new Dictionary<int, List<MapObjSingleManager>>();
	}

	/// <summary>
	/// 读取关卡后按物体的 Link 建立关联
	/// </summary>
	public void InitMapObj(MapObjSingleManager obj)
	{
		for (int i = 0; i < obj.Link.Count; i++)
		{
			MapObjSingleManager passive = GameEditorManager.GetInstance().GetMapObjByOnlyId(obj.Link[i]);
			if (passive != null)
			{
				// Only the dictionary is filled here; Link and groupList are left as loaded.
				GetPassiveList(passive).Add(obj);
			}
		}
	}

	List<MapObjSingleManager> GetPassiveList(MapObjSingleManager obj)
	{
		// Creates an empty entry on first lookup, so even read-only callers such as GetFloorHead
		// and GetPassiveListCount add a key.
		if (!m_PassiveDic.ContainsKey(obj.myData.OnlySceneId))
		{
			m_PassiveDic.Add(obj.myData.OnlySceneId, new List<MapObjSingleManager>());
		}
		return m_PassiveDic[obj.myData.OnlySceneId];
	}

	/// <summary>
	/// parent 关联 obj; 地板只能属于一个组
	/// </summary>
	public void Register(MapObjSingleManager parent, MapObjSingleManager obj)
	{
		if (parent.myConf.layerIndex == 1 && obj.myConf.layerIndex == 1)
		{
			// Detaching obj from its current head first stops Register from putting one floor into
			// two groups.
			RemoveByParent(obj);
		}
		// Each Contains check makes Register idempotent: repeating a call adds no duplicates.
		if (!parent.Link.Contains(obj.myData.OnlySceneId))
		{
			parent.Link.Add(obj.myData.OnlySceneId);
		}
		if (!obj.groupList.Contains(parent.myData.OnlySceneId))
		{
			obj.groupList.Add(parent.myData.OnlySceneId);
		}
		if (!GetPassiveList(obj).Contains(parent))
		{
			GetPassiveList(obj).Add(parent);
		}
	}

	public void Remove(MapObjSingleManager parent, MapObjSingleManager obj)
	{
		parent.Link.Remove(obj.myData.OnlySceneId);
		obj.groupList.Remove(parent.myData.OnlySceneId);
		GetPassiveList(obj).Remove(parent);
	}

	/// <summary>
	/// 把地板从它所在的组里移出
	/// </summary>
	public void RemoveByParent(MapObjSingleManager obj)
	{
		MapObjSingleManager head = GetFloorHead(obj);
		if (head != null)
		{
			Remove(head, obj);
		}
	}

	/// <summary>
	/// 去掉所有关联 obj 的物体对它的关联
	/// </summary>
	public void RemoveAllPassive(MapObjSingleManager obj)
	{
		// Iterates a copy because Remove deletes from this same list.
		List<MapObjSingleManager> list = new List<MapObjSingleManager>(GetPassiveList(obj));
		for (int i = 0; i < list.Count; i++)
		{
			Remove(list[i], obj);
		}
	}

	/// <summary>
	/// 物体删除时去掉它的全部关联
	/// </summary>
	public void Delete(MapObjSingleManager obj)
	{
		RemoveAllPassive(obj);
		// Walks Link backwards because Remove deletes from obj.Link. Ids with no matching object
		// are skipped.
		for (int i = obj.Link.Count - 1; i >= 0; i--)
		{
			MapObjSingleManager passive = GameEditorManager.GetInstance().GetMapObjByOnlyId(obj.Link[i]);
			if (passive != null)
			{
				Remove(obj, passive);
			}
		}
		m_PassiveDic.Remove(obj.myData.OnlySceneId);
	}

	/// <summary>
	/// 地板所在组的组头
	/// </summary>
	public MapObjSingleManager GetFloorHead(MapObjSingleManager obj)
	{
		List<MapObjSingleManager> list = GetPassiveList(obj);
		for (int i = 0; i < list.Count; i++)
		{
			// Returns the first floor parent in registration order, or null if there is none.
			if (list[i].myConf.layerIndex == 1)
			{
				return list[i];
			}
		}
		return null;
	}

	/// <summary>
	/// 组头 head 离开组, obj 成为新的组头
	/// </summary>
	public void NextFloorHead(MapObjSingleManager head, MapObjSingleManager obj)
	{
		Remove(head, obj);
		// Copied because Remove and Register below change head.Link. Only floor members move to
		// obj; other links stay with head.
		List<int> link = new List<int>(head.Link);
		for (int i = 0; i < link.Count; i++)
		{
			MapObjSingleManager member = GameEditorManager.GetInstance().GetMapObjByOnlyId(link[i]);
			if (member != null && member.myConf.layerIndex == 1)
			{
				Remove(head, member);
				Register(obj, member);
			}
		}
	}

	public int GetPassiveListCount(MapObjSingleManager obj)
	{
		return GetPassiveList(obj).Count;
	}
}
