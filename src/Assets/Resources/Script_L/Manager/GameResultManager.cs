/*
 * Records what the player collects during a level, then settles the result. AddItem and AddDia
 * fill the shared item counts, the collected gold object ids and the diamond flag while the level
 * plays. Result merges that state with the stored record of the three collectible slots and
 * uploads the settlement for the current play mode. Its completion callback closes the loading
 * view and shows the outcome. For every mode but story it also reports whether a new fastest time
 * was set.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ZENDENOR;
using LitJson;

public class GameResultManager
{
    /// <summary>
    /// Item id to accumulated count; AddItem increases it and UseItem decreases it.
    /// </summary>
    Dictionary<string, int> getItemRecord = new Dictionary<string, int>();
    /// <summary>
    /// Object ids of collected "Prop_022" items, which Result matches against the level's gold id
    /// list.
    /// </summary>
    List<string> getGoldIdList = new List<string>();
    int scores = 0;	//关卡得分

    /// <summary>
    /// Once set, Result reports diamond state 1 whatever the stored record says.
    /// </summary>
    public bool getDiaRecord = false;

    public GameResultManager() { }

    public void Init()
    {

    }
    public void Update()
    {


    }

    /// <summary>
    /// The count is added for any item, but objid is recorded only for "Prop_022"; collecting the
    /// same objid twice stores it twice, which Result's Contains check ignores.
    /// </summary>
    public void AddItem(string itemid, int count , string objid)
    {
        if (!getItemRecord.ContainsKey(itemid))
        {
            getItemRecord.Add(itemid, count);
        }
        else
        { getItemRecord[itemid] += count; }

        if (itemid == "Prop_022")
        {
            getGoldIdList.Add(objid);
        }
    }
    public void AddDia()
    {
        getDiaRecord = true;
    }
    public int GetItemCount(string itemid)
    {
        if (!getItemRecord.ContainsKey(itemid))
        {
            return 0;
        }
        return getItemRecord[itemid];
    }

    /// <summary>
    /// Deducts only when enough is held. For example, with 5 held, UseItem(id, 3) leaves 2 and
    /// returns true, while UseItem(id, 6) returns false and leaves 5.
    /// </summary>
    public bool UseItem(string itemid, int count)
    {
        if (!getItemRecord.ContainsKey(itemid))
        {
            return false;
        }
        else if (getItemRecord[itemid] < count)
        {
            return false;
        }
        getItemRecord[itemid] -= count;
        return true;
    }

    public void Result(LevelData data)
    {
        // Three slots named "0", "1" and "2", all uncollected, are overwritten below by the stored
        // record when one exists.
        List<DiskStatus> tw_DList = new List<DiskStatus>()
        { 
            new DiskStatus("0",0),
            new DiskStatus("1",0),
            new DiskStatus("2",0)
        };
        int tw_Dcount = 0;


        // Elapsed seconds from the UI counter, compared below with the stored fastest time.
        int time = GamePlayManager.GetInstance().m_UIWorld.m_Counter.GetSecond();

        GameGetDataManager.tempOldGold = 0;
        GameGetDataManager.tempOldLife = 0;

        Debug.Log("Counter_Time " + time);

        // Indexed 0 to 2 below, so it must hold at least three ids.
        int[] m_GoldIdList = GamePlayManager.GetInstance().m_GoldIdList;

        LevelItemStatus lis = new LevelItemStatus();
        // Loads the stored pass record. World, everyday and challenge look it up by map Name;
        // story and skytower use SpeName. The copy loops rely on dsList having no more than three
        // entries.
        switch (GamePlayManager.playMode)
        {
            case enPlayMode.world:
                lis = GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.World, GameSceneData._MapData.Name);
                if (lis != null)
                {
                    for (int i = 0; i < lis.dsList.Count; i++)
                    {
                        tw_DList[i].name = lis.dsList[i].name;
                        tw_DList[i].status = lis.dsList[i].status;
                    }
                }
                break;
            case enPlayMode.every:
                lis = GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.EveryDay, GameSceneData._MapData.Name);
                if (lis != null)
                {
                    for (int i = 0; i < lis.dsList.Count; i++)
                    {
                        tw_DList[i].name = lis.dsList[i].name;
                        tw_DList[i].status = lis.dsList[i].status;
                    }
                }
                break;
            case enPlayMode.story:
                lis = GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.Story, GameSceneData._MapData.SpeName);
                if (lis != null)
                {
                    for (int i = 0; i < lis.dsList.Count; i++)
                    {
                        tw_DList[i].name = lis.dsList[i].name;
                        tw_DList[i].status = lis.dsList[i].status;
                    }
                }
                break;
            case enPlayMode.challenge:
                lis = GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.History, GameSceneData._MapData.Name);
                if (lis != null)
                {
                    for (int i = 0; i < lis.dsList.Count; i++)
                    {
                        tw_DList[i].name = lis.dsList[i].name;
                        tw_DList[i].status = lis.dsList[i].status;
                    }
                }
                break;
            case enPlayMode.skytower:
                lis = GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.SkyTower, GameSceneData._MapData.SpeName);
                if (lis != null)
                {
                    for (int i = 0; i < lis.dsList.Count; i++)
                    {
                        tw_DList[i].name = lis.dsList[i].name;
                        tw_DList[i].status = lis.dsList[i].status;
                    }
                }
                break;
        }

        // 1 if the stored record already had the diamond or this run collected it.
        int tw_DiamondState = (lis != null && lis.diamondStatus == 1) || getDiaRecord == true ? 1 : 0;
        Debug.Log("Dia : " + tw_DiamondState);

        // Snapshot of the stored state before this run's pickups are merged, so the popup can show
        // both old and new slots.
        List<DiskStatus> tw_ODList = new List<DiskStatus>();
        for (int i = 0; i < tw_DList.Count; i++)
        {
            tw_ODList.Add(new DiskStatus() { name = tw_DList[i].name, status = tw_DList[i].status });
        }

        // A slot becomes 1 when this run collected the object whose id is m_GoldIdList[i], and
        // slots already 1 stay so. tw_Dcount counts only this run's pickups. For example, if the
        // record had slot 0 and the run collects slots 1 and 2, all three are 1 and tw_Dcount is
        // 2.
        for (int i = 0; i < 3; i++)
        {
            // Appending string.Empty turns the int id into a string to match the stored object
            // ids.
            if (getGoldIdList.Contains(m_GoldIdList[i] + string.Empty) == true)
            {
                tw_DList[i].status = 1;
                tw_Dcount++;
            }
        }

        // Each mode uploads the settlement and finishes the UI in the upload's completion
        // callback; the fastest-time report is sent right after starting the upload, without
        // waiting for it.
        switch (GamePlayManager.playMode)
        {
            case enPlayMode.every:
                Debug.Log(GameSceneData._MapData.Name);
                GameGetDataManager.GetInstance().UploadLiveness(GameSceneData._MapData.Name, tw_DList, tw_DiamondState, () =>

                    {
                        GameGetDataManager.GetInstance().FlushItemForTemp("Recommend", long.Parse(GameSceneData._MapData.Name), (Spy.Z_Ranking.SUI_ranking_ban_paiming_all item) =>
                            {
                                // The ranking item shows page tw_Dcount + 1, so 0 to 3 slots
                                // collected this run map to pages 1 to 4.
                                item.m_ranking_ban_paiming_01.m_ranking_pan.m_c1.SetSelectedIndex(tw_Dcount + 1);
                            }
                        );
                        FuiController.CloseSLoading();
                        GamePlayManager.GetInstance().m_UIWorld.WinPop(data, tw_ODList, tw_DList);
                    });

                bool flag = false;

                // A new fastest time is possible only when all three slots were collected in this
                // run. fastest_data holds ';'-separated entries of ','-separated fields, and the
                // second field of the last entry is the time. For example, "a,50;b,40" gives 40,
                // and a run of 35 seconds sets flag.
                if (tw_Dcount == 3)
                {
                    string[] str = data.fastest_data.Split(';');
                    int firstTime = int.Parse(str[str.Length - 1].Split(',')[1]);

                    // && binds tighter than ||, so this reads (firstTime != 0 && firstTime > time)
                    // || firstTime == 0; a stored 0 counts as no record yet.
                    flag = firstTime != 0 && firstTime > time || firstTime == 0;
                }

                if (flag)
                {
                    Debug.Log(data.fastest_data);
                    GameGetDataManager.GetInstance().UpLoad_PassLevel(true, long.Parse(GameSceneData._MapData.Name), true, time);
                }
                else
                {
                    // Without a new record the time is sent as 0 and the record flag as false.
                    GameGetDataManager.GetInstance().UpLoad_PassLevel(true, long.Parse(GameSceneData._MapData.Name), false, 0);
                }

                break;
            case enPlayMode.world:
                // The numeric SpeName is used for the upload and event logs, while the
                // fastest-time report below still uses Name.
                int v_tid = int.Parse(GameSceneData._MapData.SpeName);
                GameGetDataManager.GetInstance().UploadWorldLevelSettleMent(GameSceneData._MapData.SpeName, tw_DList, tw_DiamondState, () =>
                {
                    GameEventLog.TokenInput(GameEventLog.TokenInput_Type.World_Tour, v_tid, 0, "0");
                    GameEventLog.ResInput(GameEventLog.ResInput_Type.World_Tour, v_tid, 0, "0");
                    FuiController.CloseSLoading();
                    GamePlayManager.GetInstance().m_UIWorld.WinPop(data, tw_ODList, tw_DList);
                });

                flag = false;

                if (tw_Dcount == 3)
                {
                    string[] str = data.fastest_data.Split(';');
                    int firstTime = int.Parse(str[str.Length - 1].Split(',')[1]);

                    flag = firstTime != 0 && firstTime > time || firstTime == 0;
                }

                if (flag)
                {
                    Debug.Log(data.fastest_data);
                    GameGetDataManager.GetInstance().UpLoad_PassLevel(true, long.Parse(GameSceneData._MapData.Name), true, time);
                }
                else
                {
                    GameGetDataManager.GetInstance().UpLoad_PassLevel(true, long.Parse(GameSceneData._MapData.Name), false, 0);
                }
                break;
            case enPlayMode.story:
                int tid = int.Parse(GameSceneData._MapData.SpeName);
                GameGetDataManager.GetInstance().UploadStoryLevelSettleMent(tid, tw_DList, tw_DiamondState, () =>
                {
                    // After the upload, story data for tid is reloaded; loading closes either way,
                    // but the popup appears only if the reload succeeded and the data holds tid.
                    // Story mode sends no fastest-time report.
                    GameGetDataManager.GetInstance().GetStoryLevelData(tid, (b) =>
                    {
                        FuiController.CloseSLoading();

                        if (b && GameData.storyLevelDataDict.ContainsKey(tid))
                        {
                            GameEventLog.TokenInput(GameEventLog.TokenInput_Type.Story, tid, 0, "0");
                            GameEventLog.ResInput(GameEventLog.ResInput_Type.Story, tid, 0, "0");

                            // While the tutorial is open, the popup waits until tutorial progress
                            // is uploaded.
                            if (TeachManager.m_isOpen)
                            {
                                TeachManager.GetInstance().UpLoadTeachData(() =>
                                {
                                    GamePlayManager.GetInstance().m_UIWorld.WinPop(tid, GameData.storyLevelDataDict[tid].praise, GameData.storyLevelDataDict[tid].trample, tw_ODList, tw_DList);
                                });
                            }
                            else
                            {
                                GamePlayManager.GetInstance().m_UIWorld.WinPop(tid, GameData.storyLevelDataDict[tid].praise, GameData.storyLevelDataDict[tid].trample, tw_ODList, tw_DList);
                            }
                        }
                    });
                });


                break;
            case enPlayMode.challenge:

                Debug.Log(GameSceneData._MapData.Name);
                GameGetDataManager.GetInstance().UploadPlayerLevelSettlement(long.Parse(GameSceneData._MapData.Name), tw_DList, tw_DiamondState, () =>
                {
                    FuiController.CloseSLoading();
                    GamePlayManager.GetInstance().m_UIWorld.WinPop(data, tw_ODList, tw_DList);
                });
                flag = false;

                if (tw_Dcount == 3)
                {
                    string[] str = data.fastest_data.Split(';');
                    int firstTime = int.Parse(str[str.Length - 1].Split(',')[1]);

                    flag = firstTime != 0 && firstTime > time || firstTime == 0;
                }

                if (flag)
                {
                    Debug.Log(data.fastest_data);
                    GameGetDataManager.GetInstance().UpLoad_PassLevel(true, long.Parse(GameSceneData._MapData.Name), true, time);
                }
                else
                {
                    GameGetDataManager.GetInstance().UpLoad_PassLevel(true, long.Parse(GameSceneData._MapData.Name), false, 0);
                }
                break;

            case enPlayMode.skytower:
                Debug.Log(GameSceneData._MapData.SpeName);

                GameGetDataManager.GetInstance().UploadBabelLevelSettlement(int.Parse(GameSceneData._MapData.SpeName), tw_DList, tw_DiamondState, () =>
                {
                    FuiController.CloseSLoading();
                    // Skytower shows no win popup: it clears the view and either starts the next
                    // floor or returns when TTTStartNextLevel reports false.
                    GamePlayManager.GetInstance().m_UIWorld.NextClear();
                    if (FuiController.ui_LevelMode.TTTStartNextLevel(false))
                    {
                        Debug.Log("Next");
                    }
                    else
                    {
                        GamePlayManager.GetInstance().m_UIWorld.ReturnButtonCallBack();
                    }
                });

                flag = false;

                if (tw_Dcount == 3)
                {
                    string[] str = data.fastest_data.Split(';');
                    int firstTime = int.Parse(str[str.Length - 1].Split(',')[1]);

                    flag = firstTime != 0 && firstTime > time || firstTime == 0;
                }

                if (flag)
                {
                    Debug.Log(data.fastest_data);
                    GameGetDataManager.GetInstance().UpLoad_PassLevel(true, long.Parse(GameSceneData._MapData.Name), true, time);
                }
                else
                {
                    GameGetDataManager.GetInstance().UpLoad_PassLevel(true, long.Parse(GameSceneData._MapData.Name), false, 0);
                }
                break;
        }
    }
}
