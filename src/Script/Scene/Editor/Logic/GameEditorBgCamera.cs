/*
 * Publishes the Camera on this object through a static field, which is cleared when the object is
 * destroyed.
 */
using UnityEngine;

/// <summary>
/// 背景摄像机, 场景中只有一个
/// </summary>
public class GameEditorBgCamera : MonoBehaviour
{
	public static Camera m_SelfCamera;

	void Awake()
	{
		m_SelfCamera = GetComponent<Camera>();
	}

	void OnDestroy()
	{
		m_SelfCamera = null;
	}
}
