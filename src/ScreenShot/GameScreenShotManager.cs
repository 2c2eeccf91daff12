/*
 * Instantiates a screenshot camera prefab from Resources and keeps it in a static field for Clear
 * to destroy. Clear throws if no camera is held.
 */
using UnityEngine;

public class GameScreenShotManager
{
  public static Camera m_Camera;

  public static Camera StartScreenShot_Camera()
  {
    GameObject _obj = Resources.Load<GameObject>("ScreenShot/ScreenShot");
    m_Camera = GameObject.Instantiate<GameObject>(_obj).GetComponent<Camera>();
    return m_Camera;
  }

  public static RenderTexture StartScreenShot_Texture()
  {
    // Each call creates a new camera and replaces m_Camera.
    return StartScreenShot_Camera().targetTexture;
  }

  public static void Clear()
  {
    GameObject.Destroy(m_Camera.gameObject);
    m_Camera = null;
  }
}
