/*
 * Serializable local cache of level data, level words, rank lists, flags and id lists. Both Flush
 * methods insert or overwrite entries by level_id. The list form then saves through the data
 * manager; the single-item form does not save. Clear resets the dictionaries, flags and two id
 * lists but leaves the time values and rank lists as they are.
 */
using Spy;
using System;
using System.Collections.Generic;
using ZENDENOR;
using UnityEngine;

[Serializable]
public class LocalSaveData
{
  public long m_InitTime_Net = 0;
  public long m_InitTime_Local = 0;
  public long m_DValue_Net = 0;
  public Dictionary<long, LevelData> m_AllLevelDataDic;
  public Dictionary<long, List<LevelWordsData>> m_AllLevelWordsDataDic;

  public bool m_FlushData_Bool_CreateHistory = false;
  public bool m_FlushData_Bool_CreateCollect = false;

  public bool m_FlushData_Bool_Level_Rank_1 = false;
  public bool m_FlushData_Bool_Level_Rank_2 = false;
  public bool m_FlushData_Bool_Level_Rank_3 = false;
  public bool m_FlushData_Bool_Level_Rank_4 = false;
  public bool m_FlushData_Bool_Level_Rank_5 = false;

  public bool m_FlushData_Bool_Level_Recommend;

  public List<long> m_Record_CreateCollect = new List<long>();

  public List<VelocityRankRoleData> m_RankData_1 = new List<VelocityRankRoleData>();
  public List<VelocityRankRoleData> m_RankData_2 = new List<VelocityRankRoleData>();
  public List<LevelRankData> m_RankData_3 = new List<LevelRankData>();
  public List<LevelRankData> m_RankData_4 = new List<LevelRankData>();
  public List<LevelRankData> m_RankData_5 = new List<LevelRankData>();

  public List<string> m_LevelData_Recommend = new List<string>();

  public LocalSaveData()
  {
    m_AllLevelDataDic = new Dictionary<long, LevelData>();
    m_AllLevelWordsDataDic = new Dictionary<long, List<LevelWordsData>>();
  }

  public void Flush(List<LevelData> _list)
  {
    for (int i = 0; i < _list.Count; i++)
    {
      LevelData data = _list[i];
      // Later items with the same id win; two entries with id 7 leave the second one stored.
      if (m_AllLevelDataDic.ContainsKey(_list[i].level_id))
      {
        m_AllLevelDataDic[data.level_id] = data;
      }
      else
      {
        m_AllLevelDataDic.Add(data.level_id, data);
      }
    }
    // Saved once, after the whole list is merged.
    GameGetDataManager.GetInstance().SaveAllLocalData();
  }

  /// <summary>
  /// Does not save; the caller has to persist the change.
  /// </summary>
  public void Flush(LevelData _data)
  {
    if (m_AllLevelDataDic.ContainsKey(_data.level_id))
    {
      m_AllLevelDataDic[_data.level_id] = _data;
    }
    else
    {
      m_AllLevelDataDic.Add(_data.level_id, _data);
    }
  }

  public void Clear()
  {
    // These three time values are logged and are not reset by Clear.
    Debug.Log(m_InitTime_Net + "_" + m_InitTime_Local + "_" + m_DValue_Net);
    // New instances are created rather than cleared, so anyone still holding the old dictionaries
    // keeps their contents.
    m_AllLevelDataDic = new Dictionary<long, LevelData>();
    m_AllLevelWordsDataDic = new Dictionary<long, List<LevelWordsData>>();
    m_FlushData_Bool_CreateHistory = false;
    m_FlushData_Bool_CreateCollect = false;
    m_FlushData_Bool_Level_Rank_1 = false;
    m_FlushData_Bool_Level_Rank_2 = false;
    m_FlushData_Bool_Level_Rank_3 = false;
    m_FlushData_Bool_Level_Rank_4 = false;
    m_FlushData_Bool_Level_Rank_5 = false;
    m_FlushData_Bool_Level_Recommend = false;
    m_Record_CreateCollect.Clear();
    m_LevelData_Recommend.Clear();
  }

  /// <summary>
  /// Ids missing from the cache are skipped, so the result can be shorter than the input; its order
  /// follows the input.
  /// </summary>
  public List<LevelData> GetLevelDataList(List<long> _list)
  {
    List<LevelData> res = new List<LevelData>();
    for (int i = 0; i < _list.Count; i++)
    {
      if (m_AllLevelDataDic.ContainsKey(_list[i]))
      {
        res.Add(m_AllLevelDataDic[_list[i]]);
      }
    }
    return res;
  }

  /// <summary>
  /// Each FlushRank copies into a new list, so later changes to the caller's list leave the cache
  /// alone; the elements themselves are shared.
  /// </summary>
  public void FlushRank_1(List<VelocityRankRoleData> list)
  {
    m_RankData_1 = new List<VelocityRankRoleData>(list);
  }
  public void FlushRank_2(List<VelocityRankRoleData> list)
  {
    m_RankData_2 = new List<VelocityRankRoleData>(list);
  }
  public void FlushRank_3(List<LevelRankData> list)
  {
    m_RankData_3 = new List<LevelRankData>(list);
  }
  public void FlushRank_4(List<LevelRankData> list)
  {
    m_RankData_4 = new List<LevelRankData>(list);
  }
  public void FlushRank_5(List<LevelRankData> list)
  {
    m_RankData_5 = new List<LevelRankData>(list);
  }
}
