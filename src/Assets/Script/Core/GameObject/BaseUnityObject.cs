using UnityEngine;

/// <summary>
/// 游戏中所有挂在物体上的脚本的基类 (可接收 EventManager 的事件)
/// </summary>
public class BaseUnityObject : MonoBehaviour
{
	/// <summary>
	/// By default events are ignored. Subclasses override this to react.
	/// </summary>
	public virtual void HandleEvent(EventData data)
	{
	}
}

/// <summary>
/// 不挂在物体上的游戏对象的基类
/// </summary>
public class BaseGameObject
{
}
