/*
 * Blocks one move onto its square. On a MAP_OBJ_MOVE event where the mover shares its position, it
 * sends the mover back with RePosition, uses up its single activity and then removes itself with
 * Die.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameMapObj_7_SingleManager : MapObjSingleManager
{
	private int activityCount = 1;

    /// <summary>
    /// 每个物体初始化逻辑
    /// </summary>
    public override void init()
    {
        base.init();
        EventManager.Register(this, (int)EventType.MAP_OBJ_MOVE);
    }

	void OnDestroy()
	{
		EventManager.Remove(this);
	}

	public override void HandleEvent(EventData data)
	{
        Debug.Log("HandleEvent");
        EventMapObjMove eve = (EventMapObjMove)data;
		bool res = GameCommon.IsInSamePosition(this, eve.obj);
		if (res && activityCount > 0)
		{
			--activityCount;
            eve.obj.RePosition();
		}

		if (activityCount <= 0) {
			Die ();
		}
	}
}
