/*
 * Event payloads for a map object starting to move, with its target position and direction, or
 * dying. Each payload fixes its Eveid through the base constructor.
 */
using UnityEngine;

/// <summary>
/// 地图物体开始移动
/// </summary>
public class EventMapObjMove : EventData
{
	public BaseMapObject obj;
	public Vector3 targetPos;
	public GameDir dir;

	public EventMapObjMove() : base(EventType.MAP_OBJ_MOVE)
	{
	}
}

/// <summary>
/// 地图物体死亡
/// </summary>
public class EventMapObjDie : EventData
{
	public BaseMapObject obj;

	public EventMapObjDie() : base(EventType.MAP_OBJ_DIE)
	{
	}
}
