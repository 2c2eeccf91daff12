/*
 * Acts as a switch that listens for moves and deaths of map objects. When a MapObject-layer object
 * whose config quality is not 0 lands on it, by collision or by a move event, it calls ChangeState
 * on every linked object that exists and then on itself. A death on its position changes only
 * itself. OnDestroy unregisters it from EventManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameMapObj_8_SingleManager : MapObjSingleManager
{
    /// <summary>
    /// 每个物体初始化逻辑
    /// </summary>
    public override void init()
    {
        base.init();
        EventManager.Register(this, (int)EventType.MAP_OBJ_MOVE);
		EventManager.Register (this, (int)EventType.MAP_OBJ_DIE);
	}

    void OnDestroy()
    {
        EventManager.Remove(this);
    }

	public override void ChangeState(BaseMapObject obj)
	{
        Debug.Log("GameMapObj_8_SingleManager ChangeState");
        // The animation follows state as it stands before base.ChangeState runs.
        if (state) {
			m_AnimatorManager.Play (AnimatorTag.Open);
		} else {
			m_AnimatorManager.Play (AnimatorTag.Close);
		}
		base.ChangeState (obj);
	}

	public override bool Collision(BaseMapObject obj)
	{
		// Quality-0 objects are turned away before base.Collision runs. The later checks come
		// after it, so an off switch or a non-MapObject layer still gets the base handling.
		if (obj.myConf.quality == 0)
			return false;
		base.Collision (obj);
		if (!state)
			return false;
		if (obj.layerIndex != (int)enLogicLayer.MapObject)
			return false;
        Debug.Log("Collision");
        for (int i = 0; i < Link.Count; i++) {
			BaseMapObject ray = GamePlayManager.GetInstance().m_levelManager.GetObjById(Link[i]);
			if (ray == null)
				continue;
			ray.ChangeState (this);
		}
		ChangeState (obj);
		return false;
	}

	public override void HandleEvent(EventData data)
	{
		switch ((EventType)data.Eveid) 
		{
			case EventType.MAP_OBJ_MOVE:
				{
					EventMapObjMove eve = (EventMapObjMove)data;
					if (eve.obj.layerIndex != (int)enLogicLayer.MapObject)
						break;
					if (eve.obj.myConf.quality == 0)
						break;
					bool res = GameCommon.IsInSamePosition(this, eve.obj);
					if (!res)
						break;

					// Unlike Collision, this path does not check state first, so it fires the
					// links whether the switch is on or off.
					for (int i = 0; i < Link.Count; i++) {
						BaseMapObject ray = GamePlayManager.GetInstance().m_levelManager.GetObjById(Link[i]);
						if (ray == null)
							continue;
						ray.ChangeState (this);
					}
					ChangeState (eve.obj);
					break;
				}
			case EventType.MAP_OBJ_DIE:
				{
                Debug.Log("MAP_OBJ_DIE");
                    EventMapObjDie eve = (EventMapObjDie)data;
					if (eve.obj.layerIndex != (int)enLogicLayer.MapObject)
						break;
					if (eve.obj.myConf.quality == 0)
						break;
					bool res = GameCommon.IsInSamePosition(this, eve.obj);
					if (!res)
						break;
					ChangeState (eve.obj);
					break;
				}
		}
	}
}
