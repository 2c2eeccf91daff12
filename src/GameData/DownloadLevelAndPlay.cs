/*
 * Starts playing a single level. It stores the level id, sub id and path tag in static fields,
 * then checks whether the level file is already on disk. If it is, the file's MD5 is compared with
 * the server's; if it is missing, it is downloaded. Once the file is current, DownloadLevelForOver
 * marks the save id, closes the UI and loads play in a mode mapped from the path tag. Every step
 * reads the shared static fields, so StartDownloadLevel has to run before the other two.
 */
using System.IO;
using UnityEngine;

class DownloadLevelAndPlay
{
  static long m_LevelId = 0;
  static int m_SpedId = 0;
  static enPlayMode_Path m_PlayMode;

  public static void StartDownloadLevel(long levelid, int speid = 0, enPlayMode_Path _tag = enPlayMode_Path.History)
  {
    // Marks the pending download as single play on the shared manager before any request is made.
    GameGetDataManager.m_CallBackTag_DownloadLevel = GameGetDataManager.CallBackTag_DownloadLevel.SinglePlay;
    m_LevelId = levelid;
    m_SpedId = speid;
    m_PlayMode = _tag;
    string path = MapEditor.GetLevelPathByTag(levelid, _tag);
    Debug.Log(path);
    if (File.Exists(path))
    {
      CheckMD5(levelid);
    }
    else
    {
      GameGetDataManager.GetInstance().DownloadLevel(levelid, path);
    }
  }

  public static void CheckMD5(long levelid)
  {
    // The callback reads m_PlayMode from the static field when the response arrives. A new
    // StartDownloadLevel made before then changes which path is hashed.
    GameGetDataManager.GetInstance().CheckoutOtherLevel(levelid, (ZENDENOR.CheckoutOtherLevelResp _data) =>
    {
      string path = MapEditor.GetLevelPathByTag(levelid, m_PlayMode);
      string md5 = ZENDENOR.NetTools.GetHashFromFile(path);
      // A matching hash means the local file is current and play starts at once; otherwise the
      // level is downloaded again over the same path.
      if (_data.MD5 == md5)
      {
        DownloadLevelForOver();
      }
      else
      {
        GameGetDataManager.GetInstance().DownloadLevel(levelid, path);
      }
    });
  }

  public static void DownloadLevelForOver()
  {
    GameSceneData.MarkSaveId(m_LevelId, m_SpedId, m_PlayMode);

    FuiController.CloseUIScene();

    // Defaults are challenge and Other. History and Collection keep Rank only when the current
    // entry is already Rank, and unlisted tags fall to challenge. For example, Story gives
    // story/Other.
    enPlayMode mode = enPlayMode.challenge;
    enPlayEnter enter = enPlayEnter.Other;
    switch (m_PlayMode)
    {
      case enPlayMode_Path.Create:
        mode = enPlayMode.test;
        break;
      case enPlayMode_Path.History:
        mode = enPlayMode.challenge;
        if (GameSceneData._PlayEnter == enPlayEnter.Rank) { enter = enPlayEnter.Rank; }
        break;
      case enPlayMode_Path.Collection:
        mode = enPlayMode.challenge;
        if (GameSceneData._PlayEnter == enPlayEnter.Rank) { enter = enPlayEnter.Rank; }
        break;
      case enPlayMode_Path.Story:
        mode = enPlayMode.story;
        break;
      case enPlayMode_Path.World:
        mode = enPlayMode.world;
        break;
      case enPlayMode_Path.EveryDay:
        mode = enPlayMode.every;
        break;
      case enPlayMode_Path.SkyTower:
        mode = enPlayMode.skytower;
        break;
      default:      
        break;
    }
    GamePlayManager.Load(mode, enter);

    // The history item is refreshed only when the level's data is already in the local cache.
    if (GameGetDataManager.GetInstance().m_LocalSaveData.m_AllLevelDataDic.ContainsKey(m_LevelId))
    {
      FuiController.ui_CreateMode.FlushHistoryItem(GameGetDataManager.GetInstance().m_LocalSaveData.m_AllLevelDataDic[m_LevelId]);
    }
  }
}
