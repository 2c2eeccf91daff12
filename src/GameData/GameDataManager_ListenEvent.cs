/*
 * Logs platform event tags, wrapping the handler in try/catch so that a failure only logs a
 * warning and is not rethrown.
 */
using UnityEngine;

public class GameGetDataManager_ListenEvent : MonoBehaviour
{
  public enum Tag
  {
    IsVIP,
    Time,
    UserId,
    LevelID
  }

  public static void OnFBEvent(string _tag, string msg = "")
  {
    try
    {
      OnFBEvent_(_tag,msg);
    }
    catch
    {
      Debug.LogWarning("FaceBook Listen Failed : " + _tag);
    }
  }

  static void OnFBEvent_(string _tag, string msg)
  {
    Debug.Log("FaceBook Listen : " + _tag);
  }
}
