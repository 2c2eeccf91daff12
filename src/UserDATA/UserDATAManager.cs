/*
 * Per-user record of passed levels, uploaded levels and collected level ids, held in a singleton
 * created by InitData. Init parses the passed and upload records from JSON strings on RoleData and
 * takes the collection list from GameData. PassLevel and RemovePassLevelRecord write the passed
 * record back to RoleData as JSON, while Save leaves persistence to the data manager. Collection
 * and DeleteCollection call the data manager and update the UI on success. The static helpers read
 * the singleton, so InitData must run before any of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LitJson;
using ZENDENOR;

public class UserDATAManager
{

	/// <summary>
	/// Null until InitData runs; the static wrappers throw NullReferenceException before that.
	/// </summary>
	static UserDATAManager instance;
	/// <summary>
	/// 关卡记录
	/// </summary>
  Dictionary<string, LevelItemStatus> passLevelRecord = new Dictionary<string, LevelItemStatus>();
	/// <summary>
	/// 上传关卡记录
	/// </summary>
	Dictionary<string, AHInt> uploadLevelRecord = new Dictionary<string, AHInt>();

  List<string> collectionList = new List<string>();
  public List<string> m_CollectionList
  {
    get
    {
      return collectionList;
    }
  }

  /// <summary>
  /// If lvstar is empty or fails to parse, passLevelRecord stays the empty dictionary from its
  /// initializer; the parse error is only logged.
  /// </summary>
  void Init()
  {


    string tempData = RoleData.lvstar;
    if (tempData != null && tempData != string.Empty)
    {

      try
      {
        passLevelRecord = JsonMapper.ToObject<Dictionary<string, LevelItemStatus>>(tempData);
      }
      catch (System.Exception e)
      {
        Debug.Log(e.ToString());
      }
    }
    Debug.Log(RoleData.lvstar + "_" + passLevelRecord.Count);
    FlushUploadRecord();
    collectionList = GameData.collectLevelList;
  }

  public void FlushUploadRecord()
  {
    string tempData = RoleData.uploadLevelRecord;
    if (tempData != null && tempData != string.Empty)
    {
      try
      {
        // On a successful parse the upload count is set from the record size and task 15 is
        // checked; a parse failure skips both.
        uploadLevelRecord = JsonMapper.ToObject<Dictionary<string, AHInt>>(tempData);
        RoleData.uploadLevelCount = uploadLevelRecord.Count;
        JudgeTask.GetInstance().JudgeTaskIsFinish(15);
      }
      catch (System.Exception e)
      {
        Debug.Log(e.ToString());
      }
    }
  }

  public void Collection(long levelid, CallBack_0 successcb)
  {
    Debug.Log(levelid);
    // Ids are held as strings, so the long is converted before the lookup. An id already present
    // calls successcb at once, without a server call.
    if (collectionList.Contains(levelid + string.Empty))
    {
      if (successcb != null) { successcb(); }
      return;
    }
    // On server success the cached level data is used if present; otherwise it is downloaded
    // first. Either way the UI refresh happens before successcb. On failure successcb is never
    // called.
    GameGetDataManager.GetInstance().UploadCollection(levelid, (bool b) =>
    {
      if (b)
      {
        if (GameGetDataManager.GetInstance().m_LocalSaveData.m_AllLevelDataDic.ContainsKey(levelid))
        {
          Collection_Success(GameGetDataManager.GetInstance().m_LocalSaveData.m_AllLevelDataDic[levelid]);
          if (successcb != null) { successcb(); }
        }
        else
        {
          GameGetDataManager.GetInstance().DownloadLevelData(levelid, true, (LevelData _data) =>
          {
            Collection_Success(_data);
            if (successcb != null) { successcb(); }
          });
        }
      }
      else
      {
        Collection_Failed();
      }
    });
  }

  void Collection_Success(LevelData data)
  {
    GameGetDataManager.GetInstance().FlushItemForTemp(data.level_id, (Spy.Z_Ranking.SUI_ranking_ban_paiming_all item) =>
    {
      // Index 1 here and 0 in DeleteCollection_Success switch the same controller between its two
      // states.
      item.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shoucang.m_c1.SetSelectedIndex(1);
    });
    FuiController.ui_CreateMode.FlushCollectionItem(data);
  }
  void Collection_Failed()
  {
  }

  public void DeleteCollection(long levelid)
  {
    GameGetDataManager.GetInstance().DeleteCollection(levelid, (bool b) =>
    {
      if (b)
      {
        DeleteCollection_Success(levelid);
      }
      else
      {
        DeleteCollection_Failed();
      }
    });
  }
  void DeleteCollection_Success(long levelid)
  {
    GameGetDataManager.GetInstance().FlushItemForTemp(levelid, (Spy.Z_Ranking.SUI_ranking_ban_paiming_all item) =>
    {
      item.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shoucang.m_c1.SetSelectedIndex(0);
    });
    // Removes the string form of the id, matching how Collection checks membership.
    collectionList.Remove(levelid + string.Empty);
    FuiController.ui_CreateMode.DeleteCollectionItem(levelid);
  }
  void DeleteCollection_Failed()
  {
  }

  public bool _isCollection(long levelid)
  {
    return collectionList.Contains(levelid + string.Empty);
  }

  public static bool isCollection(long levelid)
  {
    return instance._isCollection(levelid);
  }

	public static UserDATAManager GetInstance()
  {
		return instance;
	}

	public static void InitData()
  {
		instance = new UserDATAManager();
    instance.Init();
	}

	public void DeleteLevel(string key)
  {
		uploadLevelRecord.Remove(key);
	}

	public List<string> GetUploadLevelList()
  {
		return uploadLevelRecord.ToListByKey();
	}

	bool _isUploadPublic(string key)
  {
		if (!uploadLevelRecord.ContainsKey(key)) { return false; }
		// True only when the key is present and its value equals AHInt.yes.
		return uploadLevelRecord[key] == AHInt.yes;
	}

	public static bool isUploadPublic(string key)
  {
		return instance._isUploadPublic(key);
	}

	bool _isUpload(string key)
  {
    // Checks presence only, whatever the stored value.
    if (!uploadLevelRecord.ContainsKey(key))
    {
			return false;
		}
		return true;
	}

	public static bool isUpload(string key)
  {
		return instance._isUpload(key);
	}

  public bool isPassLevel(string key)
  {
    return passLevelRecord.ContainsKey(key);
  }

  public void PassLevel(string key, LevelItemStatus data)
  {
    
    // Inserts or overwrites, then serializes the whole dictionary back to RoleData.lvstar on every
    // call.
    if (passLevelRecord.ContainsKey(key)) { passLevelRecord[key] = data; }
    else { passLevelRecord.Add(key, data); }
    RoleData.lvstar = JsonMapper.ToJson(passLevelRecord);
    Debug.Log(RoleData.lvstar);    
  }

  public bool RemovePassLevelRecord(string key)
  {
    // Re-serializes even when the key was absent; the return value tells whether anything was
    // removed.
    bool b = passLevelRecord.Remove(key);
    RoleData.lvstar = JsonMapper.ToJson(passLevelRecord);
    Debug.Log("RoleData.lvstar  " + RoleData.lvstar);    
    return b;
  }

  public LevelItemStatus GetPassLevelRecord(string key)
  {
    // Returns null for an unknown key.
    if (!isPassLevel(key)) { return null; }
    return passLevelRecord[key];
  }

	public static void Save()
  {
    GameGetDataManager.GetInstance().SavePlayerData();
  }
}
