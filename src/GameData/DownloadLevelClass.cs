/*
 * Fetches lists of level data, level files and other players' role data one id at a time. Each
 * Start method resets a shared index to -1 and calls its Next method, and every later step is
 * another call to Next. For level data and role data, that call passes the item just fetched. When
 * the index passes the end, the collected results go to the callback and the state is reset.
 * Within DownloadLevelListClass both sequences share m_Index, so only one of them can run at a
 * time.
 */
using System;
using System.Collections.Generic;
using Spy;
using UnityEngine;
using ZENDENOR;

/// <summary>
/// 读取地图数据第二代
/// 逐个读取并返回List
/// </summary>
class DownloadLevelListClass
{
  static List<string> m_IDList = new List<string>();
  static bool isLocal = false;
  static int m_Index = 0;
  static CallBack_LevelDataList m_LevelDataCallBack;
  static List<LevelData> m_DataList = new List<LevelData>();

  public static void StartDownloadLevelData(List<string> _idlist, CallBack_LevelDataList cb, bool local)
  {
    GameGetDataManager.m_CallBackTag_DownloadLevelData = GameGetDataManager.CallBackTag_DownloadLevelData.List;
    m_IDList = _idlist;
    // Starting at -1 means the first Next call, given null, adds nothing and moves to index 0.
    m_Index = -1;
    m_LevelDataCallBack = cb;
    ZENDENOR.GameNetData.levelDataDict.Clear();
    m_DataList.Clear();
    isLocal = local;
    NextDownloadLevelData(null);
  }

  public static void NextDownloadLevelData(LevelData data)
  {
    // Null results are skipped, so the returned list can be shorter than the id list.
    if (m_Index > -1 && data != null)
    {
      m_DataList.Add(data);
    }
    m_Index++;
    if (m_Index < m_IDList.Count)
    {
      // Ids are stored as strings; long.Parse throws on one that is not numeric.
      long levelid = long.Parse(m_IDList[m_Index]);
      Debug.Log("DownloadLevelData : " + levelid);
      // In local mode a cached level is used without a request, and Next recurses directly, once
      // for each consecutive cached id.
      if (isLocal && GameGetDataManager.GetInstance().m_LocalSaveData.m_AllLevelDataDic.ContainsKey(levelid))
      {
        LevelData data_ = GameGetDataManager.GetInstance().m_LocalSaveData.m_AllLevelDataDic[levelid];
        NextDownloadLevelData(data_);
      }
      else
      {
        Debug.Log(levelid);
        GameGetDataManager.GetInstance().DownloadLevelData(levelid, false, null);
      }
    }
    else
    {
      GameGetDataManager.GetInstance().m_LocalSaveData.Flush(m_DataList);
      GameGetDataManager.GetInstance().SaveAllLocalData();
      if (m_LevelDataCallBack != null) { m_LevelDataCallBack(m_DataList); }
      ZENDENOR.GameNetData.levelDataDict.Clear();
      // m_IDList holds the caller's list itself, not a copy, so this clears the list the caller
      // passed in.
      m_IDList.Clear();
      m_Index = -1;
      m_LevelDataCallBack = null;
    }
  }

  static List<long> m_Level_List1 = new List<long>();
  static List<string> m_Level_List2 = new List<string>();

  public static void StartDownloadLevel(Dictionary<long, string> _idlist, CallBack_0 cb)
  {
    GameGetDataManager.m_CallBackTag_DownloadLevel = GameGetDataManager.CallBackTag_DownloadLevel.List;
    // Keys and values are appended in the same order, so index i of both lists describes one
    // entry. The lists are emptied only when a run completes.
    foreach (var item in _idlist)
    {
      m_Level_List1.Add(item.Key);
      m_Level_List2.Add(item.Value);
    }
    m_Index = -1;
    m_LevelCallBack = cb;
    NextDownloadLevel();
  }

  static CallBack_0 m_LevelCallBack;

  public static void NextDownloadLevel()
  {
    m_Index++;
    if (m_Index < m_Level_List1.Count)
    {
      // The key is the level id and the value is the path handed to DownloadLevel.
      GameGetDataManager.GetInstance().DownloadLevel(m_Level_List1[m_Index], m_Level_List2[m_Index]);
    }
    else
    {
      if (m_LevelCallBack != null) { m_LevelCallBack(); }
      m_Level_List1.Clear();
      m_Level_List2.Clear();
      m_Index = -1;
      m_LevelCallBack = null;
    }
  }
}

class DownloadRoleDataListClass
{
  static List<string> m_IDList = new List<string>();
  static int m_Index = 0;
  static CallBack_OtherRoleDataList m_RoleDataCallBack;

  static List<ZENDENOR.OtherRoleData> m_DataList = new List<ZENDENOR.OtherRoleData>();
  public static void StartDownloadRoleData(List<string> _idlist, CallBack_OtherRoleDataList cb)
  {
    m_IDList = _idlist;
    m_Index = -1;
    m_RoleDataCallBack = cb;
    ZENDENOR.GameNetData.otherRoleDict.Clear();
    m_DataList.Clear();
    NextDownloadRoleData(null);
  }

  /// <summary>
  /// Follows the same pattern as NextDownloadLevelData: only non-null results are collected, and
  /// the caller's id list is cleared at the end.
  /// </summary>
  public static void NextDownloadRoleData(ZENDENOR.OtherRoleData data)
  {
    if (m_Index > -1 && data != null)
    {
      m_DataList.Add(data);
    }
    m_Index++;
    if (m_Index < m_IDList.Count)
    {
      long roleid = long.Parse(m_IDList[m_Index]);
      Debug.Log("DownloadRoleData : " + roleid);
      GameGetDataManager.GetInstance().GetPlayerData(roleid);
    }
    else
    {
      if (m_RoleDataCallBack != null) { m_RoleDataCallBack(m_DataList); }
      ZENDENOR.GameNetData.otherRoleDict.Clear();
      m_IDList.Clear();
      m_Index = -1;
      m_RoleDataCallBack = null;
    }
  }
}
