/*
 * Drives the level-mode main screen: switching among six main pages with slide transitions,
 * loading leaderboards and the activity recommend list, and sending a page-change callback and a
 * usage event for each tab. AnimInit must run first, because it builds the page, position and
 * controller arrays that every other animation method indexes by the same page number.
 * MainChangePage animates from the previous page (m_MainControllerSelect) to the bottom-bar
 * selection, then runs that tab's own setup. While a page is sliding out or in, two flags keep the
 * bottom button list untouchable until both transitions finish. Leaderboard tabs are rebuilt from
 * the local save or from a download, and tapping a row highlights it and opens that player's info
 * popup.
 */
using FairyGUI;
using ZENDENOR;
using Spy.Z_Ranking;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class FuiLevelModeManager : FuiBaseSingleManager
{
    /// <summary>
    /// Fills three arrays that share one index: page i in m_MainPageList pairs with controller
    /// m_c_(i+1) and with the position saved for it. The index is the same number as the bottom-bar
    /// selection read in MainChangePage (0 story, 1 task, 2 activity, 3 rank, 4 friends, 5 player),
    /// so reordering one array without the others mismatches pages and controllers.
    /// </summary>
    private void AnimInit()
    {
        m_MainPageList = new GComponent[] {
            m_Main.m_main_tihuanxx,
            m_Main.m_Task_main,
            m_Main.m_huodong_main,
            m_Main.m_ranking_ban_main,
            m_Main.m_friend_ban_main,
            m_Main.m_player_main
        };

        m_MainPagePosList = new Vector2[m_MainPageList.Length];

        m_MainPageControllerList = new Controller[] {
            m_Main.m_c_1,
            m_Main.m_c_2,
            m_Main.m_c_3,
            m_Main.m_c_4,
            m_Main.m_c_5,
            m_Main.m_c_6,
        };

        // Each page's starting position is stored so it can be restored after being reparented
        // into the AnimIn/AnimOut containers and back.
        for (int i = 0; i < m_MainPagePosList.Length; i++)
        {
            m_MainPagePosList[i] = m_MainPageList[i].position;
        }

        // The two containers hold a page only while its transition plays; the transitions are
        // played from m_Main.
        m_AnimIn = m_Main.m_AnimIn;
        m_AnimOut = m_Main.m_AnimOut;
    }

    /// <summary>
    /// Starts the switch from page _out to page _in. With equal indices nothing animates, and the
    /// page is only put back in its resting state.
    /// </summary>
    private void AnimOutIn(int _out, int _in)
    {
        if (_out == _in)
        {
            AnimInOver(_in);
        }
        else
        {
            // Direction comes from comparing indices. For _out=1 and _in=3, AnimOutPlay gets
            // right=false (m_t_Out_Left) and AnimInPlay gets right=true (m_t_In_Right). For _out=4
            // and _in=2, the flags are reversed.
            AnimOutPlay(_out, _out > _in);
            AnimInPlay(_in, _out < _in);
        }

        // Recorded before the transitions finish, so the next MainChangePage treats _in as the
        // page to animate out.
        m_MainControllerSelect = _in;

        // Called right after the Play calls have set the busy flags, which locks the bottom list
        // for the duration; in the equal-index case both flags are already clear, so the list is
        // re-enabled at once.
        CheckDownButtonEnable();
    }

    /// <summary>
    /// Runs when the out transition completes. It clears the out flag, moves the page from
    /// m_AnimOut back into m_Main at its stored position, and sets its controller to 0.
    /// </summary>
    private void AnimOutOver(int i)
    {
        m_AnimOutbool = false;

        var obj = m_MainPageList[i];
        var pos = m_MainPagePosList[i];
        GComponent p = m_Main;

        p.AddChild(obj);
        obj.position = pos;
        m_MainPageControllerList[i].SetSelectedIndex(0);

        // The list is unlocked only if the in transition has also finished; otherwise AnimInOver
        // will unlock it.
        CheckDownButtonEnable();
    }

    /// <summary>
    /// Runs when the in transition completes, or directly from AnimOutIn when the page does not
    /// change. It leaves the page in m_Main with its controller at 1 and clears the in flag.
    /// </summary>
    private void AnimInOver(int i)
    {
        m_AnimInbool = false;

        var obj = m_MainPageList[i];
        var pos = m_MainPagePosList[i];
        GComponent p = m_Main;

        m_MainPageControllerList[i].SetSelectedIndex(1);
        p.AddChild(obj);
        obj.position = pos;

        CheckDownButtonEnable();
    }

    /// <summary>
    /// Sets the out flag, moves page i into the m_AnimOut container at its stored position, and
    /// plays the left or right out transition. The page's controller is set to 1 while it animates;
    /// AnimOutOver drops it to 0 when the transition ends.
    /// </summary>
    private void AnimOutPlay(int i, bool right)
    {
        m_AnimOutbool = true;

        var obj = m_MainPageList[i];
        var pos = m_MainPagePosList[i];
        GComponent p = m_AnimOut;

        Transition Trans;

        if (right)
        {
            Trans = m_Main.m_t_Out_Right;
        }
        else
        {
            Trans = m_Main.m_t_Out_Left;
        }

        m_MainPageControllerList[i].SetSelectedIndex(1);

        p.AddChild(obj);
        obj.position = pos;

        // Page i is captured by the closure, so the completion handler restores the page that
        // actually animated, even if m_MainControllerSelect has changed since.
        Trans.Play(() =>
        {
            AnimOutOver(i);
        });
    }

    /// <summary>
    /// Mirror of AnimOutPlay for the incoming page: it uses the m_AnimIn container, the
    /// m_t_In_Left/m_t_In_Right transitions and the m_AnimInbool flag, and AnimInOver completes it.
    /// </summary>
    private void AnimInPlay(int i, bool right)
    {
        m_AnimInbool = true;

        var obj = m_MainPageList[i];
        var pos = m_MainPagePosList[i];
        var p = m_AnimIn;

        Transition Trans;

        if (right)
        {
            Trans = m_Main.m_t_In_Right;
        }
        else
        {
            Trans = m_Main.m_t_In_Left;
        }

        m_MainPageControllerList[i].SetSelectedIndex(1);

        p.AddChild(obj);
        obj.position = pos;

        Trans.Play(() =>
        {
            AnimInOver(i);
        });
    }

    /// <summary>
    /// The bottom button list accepts touches only when neither transition is running. Both
    /// completion handlers call this, so whichever finishes last re-enables it.
    /// </summary>
    private void CheckDownButtonEnable()
    {
        if (m_AnimOutbool == false && m_AnimInbool == false)
        {
            m_DownButtonGList.touchable = true;
            // Re-adding m_list_01, which already belongs to m_Main, moves it to the end of
            // m_Main's children. This keeps it above the pages that AnimOutOver and AnimInOver
            // have just re-added.
            m_Main.AddChild(m_Main.m_list_01);
        }
        else
        {
            m_DownButtonGList.touchable = false;
        }
    }

    /// <summary>
    /// Handles a bottom-bar selection. It animates from the old page to
    /// m_DownButtonController.selectedIndex, then runs the per-tab setup. The switch compares the
    /// index as a string, so an index outside 0 to 5 runs no setup but still animates and updates
    /// m_c_p.
    /// </summary>
    public void MainChangePage()
    {
        AnimOutIn(m_MainControllerSelect, m_DownButtonController.selectedIndex);

        int controllerselectedIndex = m_DownButtonController.selectedIndex;
        // Cases 2 to 5 log their own usage event. Case 1 gets its event from TaskChangePage.
        switch (controllerselectedIndex.ToString())
        {
            case "0":
                Story_ChangePage(0);
                break;
            case "1":
                TaskChangePage(0);
                break;
            case "2":
                HuodongChangePage(0);
                // Only sets the flag; Flush_Huodong still runs on every visit to this tab.
                if (m_HuodongInitBool == false)
                {
                    m_HuodongInitBool = true;
                }
                Flush_Huodong();
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_3, "0");
                break;
            case "3":
                RankChangePage(0);
                // Resets the rank tabs to the first board; RankChangePage(0) has already selected
                // that board's list and loaded its data.
                m_RankTitlepageController.SetSelectedIndex(0);
                if (m_RankInitBool == false)
                {
                    m_RankInitBool = true;
                }
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_4, "0");
                break;
            case "4":
                FriendsChangePage(0);
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_5, "0");
                break;
            case "5":
                FlushPlayerData();
                PlayerChangePage(0);
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_6, "0");
                break;
        }

        // Indices 4 and 5 (friends and player) set m_c_p to 1, and indices 0 to 3 set it to 0.
        if (controllerselectedIndex > 3)
        {
            m_Main.m_c_p.SetSelectedIndex(1);
        }
        else
        {
            m_Main.m_c_p.SetSelectedIndex(0);
        }
    }

    /// <summary>
    /// Sets the bottom-bar selection in code and then takes the same path as a tap, animation
    /// included.
    /// </summary>
    private void MainChangePage(int i)
    {
        m_DownButtonController.SetSelectedIndex(i);
        MainChangePage();
    }

    /// <summary>
    /// Shows the leaderboard chosen in m_RankTitleList and makes sure its list is filled. Tabs 0 to
    /// 4 map to guanka/m_RankData_1, jisu/m_RankData_2, dianzan/m_RankData_3, zhiming/m_RankData_4
    /// and wujie/m_RankData_5. Each tab has three outcomes: download when needed, rebuild once from
    /// the saved copy, or do nothing when the list is already built this session.
    /// </summary>
    public void RankChangePage()
    {
        int controllerselectedIndex = m_RankTitleList.selectedIndex;
        m_RankController.SetSelectedIndex(controllerselectedIndex);
        switch (controllerselectedIndex.ToString())
        {
            case "0":

                // A download happens when the board was never flushed, the saved list is empty, or
                // the UI list has no items. A failed or empty fetch therefore retries on the next
                // visit.
                if (GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_Level_Rank_1 == false ||
                    GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_1.Count == 0 || m_List_Rank_guanka.numItems == 0)
                {
                    FuiController.OpenConnectLoading();

                    // Set before the request returns, so a later visit takes neither branch once
                    // the UI list has items.
                    m_Rank_1_InitBool = true;

                    // local=false always downloads. The completion handler marks the board
                    // flushed, stores the rows via FlushRank_1, saves, and closes the loading
                    // indicator. On a null result InitSaveData_List_Rank_guanka closes the
                    // indicator itself and never calls this handler, so the flushed flag stays
                    // false.
                    InitSaveData_List_Rank_guanka(false, (_list) =>
                    {
                        GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_Level_Rank_1 = true;
                        GameGetDataManager.GetInstance().m_LocalSaveData.FlushRank_1(_list);
                        GameGetDataManager.GetInstance().SaveAllLocalData();
                        FuiController.CloseConnectLoading();

                        Debug.Log(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_1.Count);
                    });
                }
                else if (m_Rank_1_InitBool == false)
                {
                    // The saved data is present and current, but the list has not been built this
                    // session; local=true makes InitSaveData_List_Rank_guanka build it from
                    // m_RankData_1 without a network call.
                    FuiController.OpenConnectLoading();

                    Debug.Log("Old");

                    m_Rank_1_InitBool = true;

                    InitSaveData_List_Rank_guanka(true, (_list) =>
                    {
                        FuiController.CloseConnectLoading();
                    });

                    Debug.Log(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_1.Count);
                }

                break;
            case "1":

                if (GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_Level_Rank_2 == false ||
                    GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_2.Count == 0 || m_List_Rank_jisu.numItems == 0)
                {
                    FuiController.OpenConnectLoading();

                    m_Rank_2_InitBool = true;

                    // Same download-and-save sequence as tab 0, for the jisu board and
                    // m_RankData_2.
                    InitSaveData_List_Rank_jisu(false, (_list) =>
                    {
                        GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_Level_Rank_2 = true;
                        GameGetDataManager.GetInstance().m_LocalSaveData.FlushRank_2(_list);
                        GameGetDataManager.GetInstance().SaveAllLocalData();
                        FuiController.CloseConnectLoading();

                        Debug.Log(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_2.Count);
                    });
                }
                else if (m_Rank_2_InitBool == false)
                {
                    FuiController.OpenConnectLoading();

                    Debug.Log("Old");

                    m_Rank_2_InitBool = true;

                    InitSaveData_List_Rank_jisu(true, (_list) =>
                    {
                        FuiController.CloseConnectLoading();
                    });

                    Debug.Log(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_2.Count);
                }

                break;
            case "2":

                if (GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_Level_Rank_3 == false ||
                    GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_3.Count == 0 || m_List_Rank_dianzan.numItems == 0)
                {
                    FuiController.OpenConnectLoading();

                    m_Rank_3_InitBool = true;

                    // Same sequence for the dianzan board and m_RankData_3. Its list-building
                    // method does not appear here, so only the shared pattern is stated.
                    InitSaveData_List_Rank_dianzan(false, (_list) =>
                    {
                        GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_Level_Rank_3 = true;
                        GameGetDataManager.GetInstance().m_LocalSaveData.FlushRank_3(_list);
                        GameGetDataManager.GetInstance().SaveAllLocalData();
                        FuiController.CloseConnectLoading();

                        Debug.Log(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_3.Count);
                    });
                }
                else if (m_Rank_3_InitBool == false)
                {
                    FuiController.OpenConnectLoading();

                    Debug.Log("Old");

                    m_Rank_3_InitBool = true;

                    InitSaveData_List_Rank_dianzan(true, (_list) =>
                    {
                        FuiController.CloseConnectLoading();
                    });

                    Debug.Log(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_3.Count);
                }

                break;
            case "3":

                if (GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_Level_Rank_4 == false ||
                    GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_4.Count == 0 || m_List_Rank_zhiming.numItems == 0)
                {
                    FuiController.OpenConnectLoading();

                    m_Rank_4_InitBool = true;

                    // Same sequence for the zhiming board and m_RankData_4.
                    InitSaveData_List_Rank_zhiming(false, (_list) =>
                    {
                        GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_Level_Rank_4 = true;
                        GameGetDataManager.GetInstance().m_LocalSaveData.FlushRank_4(_list);
                        GameGetDataManager.GetInstance().SaveAllLocalData();
                        FuiController.CloseConnectLoading();

                        Debug.Log(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_4.Count);
                    });
                }
                else if (m_Rank_4_InitBool == false)
                {
                    FuiController.OpenConnectLoading();

                    Debug.Log("Old");

                    m_Rank_4_InitBool = true;

                    InitSaveData_List_Rank_zhiming(true, (_list) =>
                    {
                        FuiController.CloseConnectLoading();
                    });

                    Debug.Log(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_4.Count);
                }

                break;
            case "4":

                if (GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_Level_Rank_5 == false ||
                    GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_5.Count == 0 || m_List_Rank_wujie.numItems == 0)
                {
                    FuiController.OpenConnectLoading();

                    m_Rank_5_InitBool = true;

                    Debug.Log(m_List_Rank_wujie.numItems);

                    // Same sequence for the wujie board and m_RankData_5.
                    InitSaveData_List_Rank_wujie(false, (_list) =>
                    {
                        GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_Level_Rank_5 = true;
                        GameGetDataManager.GetInstance().m_LocalSaveData.FlushRank_5(_list);
                        GameGetDataManager.GetInstance().SaveAllLocalData();
                        FuiController.CloseConnectLoading();

                        Debug.Log(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_5.Count);
                    });
                }
                else if (m_Rank_5_InitBool == false)
                {
                    FuiController.OpenConnectLoading();

                    Debug.Log("Old");

                    m_Rank_5_InitBool = true;

                    InitSaveData_List_Rank_wujie(true, (_list) =>
                    {
                        FuiController.CloseConnectLoading();
                    });

                    Debug.Log(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_5.Count);
                }
                break;
        }

        // Every page callback in this code sends {1, main tab, sub page}; 3 is the rank tab's
        // bottom-bar index.
        FuiController.FuiChangePageCallBack(new int[] { 1, 3, controllerselectedIndex });

        // 5关排行榜点击记录统计
        switch (controllerselectedIndex)
        {
            // Only indices 0 to 4 log an event; any other title index updates the controller and
            // sends the callback but logs nothing.
            case 0:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_4_1, "0");
                break;
            case 1:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_4_2, "0");
                break;
            case 2:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_4_3, "0");
                break;
            case 3:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_4_4, "0");
                break;
            case 4:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_4_5, "0");
                break;
        }
    }
    /// <summary>
    /// Selects the leaderboard title in code, then runs the same logic as a title tap.
    /// </summary>
    public void RankChangePage(int i)
    {
        m_RankTitleList.selectedIndex = i;
        RankChangePage();
    }

    /// <summary>
    /// Handles a tap on a friends-page button, whose component name must be a decimal integer;
    /// otherwise int.Parse throws before anything is logged. This handler does not change
    /// m_FriendsController.
    /// </summary>
    public void FriendsChangePage(EventContext s)
    {
        int Controller_selectedIndex = int.Parse(((GComponent)s.sender).name);

        switch (Controller_selectedIndex.ToString())
        {
            case "0":

                break;
            case "1":
                break;
            case "2":
                break;
            case "3":
                break;
            case "4":
                break;
        }

        // 关卡模式好友界面点击统计
        switch (Controller_selectedIndex)
        {
            // Only buttons 0 to 2 produce a usage event.
            case 0:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_5_1, "0");
                break;
            case 1:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_5_2, "0");
                break;
            case 2:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_5_3, "0");
                break;
        }
    }

    /// <summary>
    /// Sets the friends controller directly and reports page {1, 4, i}; it logs no event, unlike
    /// the tap handler above.
    /// </summary>
    private void FriendsChangePage(int i)
    {
        m_FriendsController.SetSelectedIndex(i);
        FuiController.FuiChangePageCallBack(new int[] { 1, 4, i });
    }

    #region 关卡弹窗

    #region 加载关卡排行榜

    /// <summary>
    /// Returns the row currently highlighted on the jisu or guanka board; any other tag has no
    /// stored selection and returns null.
    /// </summary>
    private SUI_ranking_ban_paiming GetSaveData_List_Rank_Save_1_Select(string tag)
    {
        switch (tag)
        {
            case "jisu":
                return m_List_Rank_jisu_Select;
            case "guanka":
                return m_List_Rank_guanka_Select;
            default:
                return null;
        }
    }

    /// <summary>
    /// Item renderer that fills row index from m_RankData_1 with the jisu dictionary, style 0 and
    /// the "jisu" selection tag. An index at or beyond the saved count leaves the item as it is.
    /// </summary>
    private void itemRenderList12(int index, GObject oitem)
    {
        SUI_ranking_ban_paiming item = (SUI_ranking_ban_paiming)oitem;

        if (GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_1.Count > index)
        {
            var data = GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_1[index];
            InitSaveData_List_Rank_Save_1(item, data, index + 1, m_List_Rank_jisu_Dic, 0, data.fastest_count, "jisu");
        }
    }

    #region 下载列表排行 加载

    /// <summary>
    /// Stores cb, then either builds the list from m_RankData_2 (local is true and the save is
    /// non-empty) or requests a download whose result comes back to the overload below. With local
    /// true and an empty save, it downloads.
    /// </summary>
    public void InitSaveData_List_Rank_jisu(bool local, CallBack_VelocityRank cb)
    {
        m_CallBack_InitOver_jisu = cb;

        if (local && GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_2.Count != 0)
        {
            InitSaveData_List_Rank_jisu(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_2);
            return;
        }
        GameGetDataManager.GetInstance().DownloadLevelMode_RankList_2(InitSaveData_List_Rank_jisu);
    }

    /// <summary>
    /// Rebuilds the jisu list from scratch: clears the uid-to-row map, returns all rows to the
    /// pool, then adds one pooled row per entry, ranked from 1.
    /// </summary>
    private void InitSaveData_List_Rank_jisu(List<VelocityRankRoleData> datalist)
    {
        m_List_Rank_jisu_Dic.Clear();
        m_List_Rank_jisu.RemoveChildrenToPool();

        // A null list means the download failed. The loading indicator is closed and a tip is
        // shown, and the stored callback is neither called nor cleared, so the next call's cb
        // replaces it.
        if (datalist == null)
        {
            FuiController.CloseConnectLoading();

            Debug.LogError("InitSaveData_List_Rank_jisu 失败");

            FuiController.TipsPop("InitSaveData_List_Rank_jisu 失败", null);
            return;
        }

        for (int i = 0; i < datalist.Count; i++)
        {
            SUI_ranking_ban_paiming item = (SUI_ranking_ban_paiming)m_List_Rank_jisu.AddItemFromPool("ui://22m39x7kep5xt");
            InitSaveData_List_Rank_Save_1(item, datalist[i], i + 1, m_List_Rank_jisu_Dic, 0, datalist[i].fastest_count, "jisu");
        }

        // RankChangePage reads numItems to decide whether the list is empty, so this count must
        // match the rows just added.
        m_List_Rank_jisu.numItems = datalist.Count;


        if (m_CallBack_InitOver_jisu != null)
        {
            m_CallBack_InitOver_jisu(datalist);
        }
        // Cleared after use so a later rebuild does not repeat the caller's save step.
        m_CallBack_InitOver_jisu = null;
    }

    /// <summary>
    /// Guanka counterpart of InitSaveData_List_Rank_jisu(bool, ...), using m_RankData_1 and
    /// DownloadLevelMode_RankList_1.
    /// </summary>
    private void InitSaveData_List_Rank_guanka(bool local, CallBack_VelocityRank cb)
    {
        m_CallBack_InitOver_guanka = cb;

        if (local && GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_1.Count != 0)
        {
            InitSaveData_List_Rank_guanka(GameGetDataManager.GetInstance().m_LocalSaveData.m_RankData_1);
            return;
        }
        GameGetDataManager.GetInstance().DownloadLevelMode_RankList_1(InitSaveData_List_Rank_guanka);
    }

    /// <summary>
    /// Same rebuild as the jisu version, but rows use style 1 and the "guanka" selection tag, and
    /// numItems is not set here.
    /// </summary>
    private void InitSaveData_List_Rank_guanka(List<VelocityRankRoleData> datalist)
    {
        m_List_Rank_guanka_Dic.Clear();
        m_List_Rank_guanka.RemoveChildrenToPool();

        if (datalist == null)
        {
            FuiController.CloseConnectLoading();

            Debug.LogError("InitSaveData_List_Rank_guanka 失败");

            FuiController.TipsPop("InitSaveData_List_Rank_guanka 失败", null);
            return;
        }

        for (int i = 0; i < datalist.Count; i++)
        {
            SUI_ranking_ban_paiming item = (SUI_ranking_ban_paiming)m_List_Rank_guanka.AddItemFromPool("ui://22m39x7kep5xt");
            InitSaveData_List_Rank_Save_1(item, datalist[i], i + 1, m_List_Rank_guanka_Dic, 1, datalist[i].fastest_count, "guanka");
        }

        if (m_CallBack_InitOver_guanka != null)
        {
            m_CallBack_InitOver_guanka(datalist);
        }
        m_CallBack_InitOver_guanka = null;
    }

    /// <summary>
    /// Prepares one row: its name becomes the player's uid, it is registered in dic under that
    /// name, and it gets a click handler bound to this board's dictionary and selection tag. The
    /// caller clears dic before each rebuild, so Add only throws on a duplicate uid within one
    /// list.
    /// </summary>
    private void InitSaveData_List_Rank_Save_1(SUI_ranking_ban_paiming obj, VelocityRankRoleData data, int index, Dictionary<string, SUI_ranking_ban_paiming> dic, int style, int singlecount, string select)
    {
        obj.name = data.uid + "";
        dic.Add(obj.name, obj);

        // The closure captures dic and select, so a tap resolves the row and selection slot of the
        // board that built it.
        obj.asButton.onClick.Add((EventContext context) =>
        {
            AudioManager.ButtonClick();
            InitSaveData_List_Rank_Save_1_CallBack(dic, select, context);
        });

        InitLevelData(obj, data, index, style);
    }

    /// <summary>
    /// Fills a rank row from a data record. index is the 1-based rank, so ranks 1 to 3 get c1 state
    /// 0 and rank 4 and below get state 1. style picks the c4 state. head and country must parse as
    /// integers, or int.Parse throws.
    /// </summary>
    public static void InitLevelData(SUI_ranking_ban_paiming obj, VelocityRankRoleData data, int index, int style)
    {
        if (index < 4) obj.m_c1.SetSelectedIndex(0);
        else obj.m_c1.SetSelectedIndex(1);

        obj.m_c4.SetSelectedIndex(style);
        obj.m_font_01.text = index + "";
        obj.m_font_01_1.text = index + "";
        obj.m_font_02.text = data.nickname;
        obj.m_font_04.text = data.lv + "";
        obj.m_font_05.text = data.fastest_count + "";
        // The head and flag ids arrive as strings and are turned into resource URLs by id.
        obj.m_zzq_tx.url = GameStringUrl.HeadByID(int.Parse(data.head));
        obj.m_zzq_flag.url = GameStringUrl.CountryByID(int.Parse(data.country));

        obj.m_font_06.text = GameStringManager.GetString("common_61");
        obj.m_font_07.text = GameStringManager.GetString("common_60");
    }

    /// <summary>
    /// Same layout as the overload above, built from separate values rather than a record; it also
    /// sets m_font_09, and singlecount is shown as given.
    /// </summary>
    public static void InitLevelData(SUI_ranking_ban_paiming obj, string _name, int lv, string singlecount, string head, string country, int index, int style)
    {
        if (index < 4) obj.m_c1.SetSelectedIndex(0);
        else obj.m_c1.SetSelectedIndex(1);

        obj.m_c4.SetSelectedIndex(style);
        obj.m_font_01.text = index + "";
        obj.m_font_01_1.text = index + "";
        obj.m_font_02.text = _name;
        obj.m_font_04.text = lv + "";
        obj.m_font_05.text = singlecount + "";
        obj.m_zzq_tx.url = GameStringUrl.HeadByID(int.Parse(head));
        obj.m_zzq_flag.url = GameStringUrl.CountryByID(int.Parse(country));

        obj.m_font_06.text = GameStringManager.GetString("common_61");
        obj.m_font_07.text = GameStringManager.GetString("common_60");
        obj.m_font_09.text = GameStringManager.GetString("common_70");
    }

    /// <summary>
    /// Row tap: the sender's name (the uid) selects the row from dic, and a name missing from dic
    /// makes the lookup throw. The previous highlight for this board goes to c3 state 0 and the
    /// tapped row to state 1, then the player's data is requested by uid.
    /// </summary>
    private void InitSaveData_List_Rank_Save_1_CallBack(Dictionary<string, SUI_ranking_ban_paiming> dic, string selectstr, EventContext context)
    {
        string tag = ((GComponent)context.sender).name;

        var item = dic[tag];

        // For a tag other than jisu or guanka this is null, so nothing is un-highlighted and the
        // Set call below stores nothing.
        var select = GetSaveData_List_Rank_Save_1_Select(selectstr);

        if (select != null)
        {
            select.m_c3.SetSelectedIndex(0);
        }

        // select now refers to the tapped row, which becomes the remembered highlight for this
        // board.
        select = item;
        select.m_c3.SetSelectedIndex(1);
        SetSaveData_List_Rank_Save_1_Select(selectstr, select);


        // The row name must parse as a long; the fetched player record is shown in the info popup
        // through OnClickSaveData_List_Rank_Save_1.
        GameGetDataManager.GetInstance().GetPlayerData(long.Parse(select.name), OnClickSaveData_List_Rank_Save_1, null);

    }

    /// <summary>
    /// Opens the info popup in its rank mode for the player record returned by GetPlayerData.
    /// </summary>
    private void OnClickSaveData_List_Rank_Save_1(OtherRoleData obj)
    {
        FuiController.OpenInfoPop(FuiInfoPopManager.m_Tag.rank, obj);
    }

    /// <summary>
    /// Stores the highlighted row for the jisu or guanka board so the next tap can clear it; other
    /// tags are ignored.
    /// </summary>
    private void SetSaveData_List_Rank_Save_1_Select(string tag, SUI_ranking_ban_paiming select)
    {
        switch (tag)
        {
            case "jisu":
                m_List_Rank_jisu_Select = select;
                break;
            case "guanka":
                m_List_Rank_guanka_Select = select;
                break;
            default:
                break;
        }
    }

    #endregion

    #endregion

    #region 活动弹窗

    /// <summary>
    /// Copies the activity title list selection into m_HuodongController and prepares that
    /// sub-page. Only sub-page 1 (recommend) loads data: it downloads when never flushed and
    /// rebuilds from the save once per session otherwise. Unlike the rank tabs, it shows no loading
    /// indicator and has no empty-list check.
    /// </summary>
    private void HuodongChangePage()
    {
        m_HuodongController.SetSelectedIndex(m_HuodongTitle.m_list_01.selectedIndex);
        var controller = m_HuodongController;

        switch (controller.selectedIndex)
        {
            case 0:

                break;
            case 1:

                // On download, the handler marks the recommend data flushed, stores the list and
                // saves everything; the flag is set before the request so a revisit does not start
                // a second load.
                if (GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_Level_Recommend == false)
                {
                    m_Recommend_InitBool = true;
                    InitHuodong_Recommend(false, (_list) =>
                    {
                        GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_Level_Recommend = true;
                        GameGetDataManager.GetInstance().m_LocalSaveData.Flush(_list);
                        GameGetDataManager.GetInstance().SaveAllLocalData();
                    });
                }
                else if (m_Recommend_InitBool == false)
                {

                    // The saved recommend data is used with no completion handler, since nothing
                    // needs saving.
                    Debug.Log("Old");

                    m_Recommend_InitBool = true;
                    InitHuodong_Recommend(true, null);
                }

                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                break;
            case 6:
                break;
        }

        // Reports {1, 2, sub page}; 2 is the activity tab's bottom-bar index.
        FuiController.FuiChangePageCallBack(new int[] { 1, 2, m_HuodongController.selectedIndex });

        // 关卡模式活动界面按钮统计
        switch (m_HuodongController.selectedIndex)
        {
            case 0:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_3_1, "0");
                break;
            case 1:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_3_2, "0");
                break;
            case 2:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_3_3, "0");
                break;
            case 3:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_3_4, "0");
                break;
            case 4:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_3_5, "0");
                break;
            case 5:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_3_6, "0");
                break;
            case 6:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_3_7, "0");
                break;
        }
    }

    /// <summary>
    /// Drives the activity controller directly, without the title list or any scrolling. It runs
    /// the same recommend loading and page callback as HuodongChangePage() but logs no usage event.
    /// </summary>
    private void HuodongChangePage_(int i)
    {
        m_HuodongController.SetSelectedIndex(i);

        switch (m_HuodongController.selectedIndex)
        {
            case 0:

                break;
            case 1:
                if (GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_Level_Recommend == false)
                {
                    m_Recommend_InitBool = true;
                    InitHuodong_Recommend(false, (_list) =>
                    {
                        GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_Level_Recommend = true;
                        GameGetDataManager.GetInstance().m_LocalSaveData.Flush(_list);
                        GameGetDataManager.GetInstance().SaveAllLocalData();
                    });
                }
                else if (m_Recommend_InitBool == false)
                {

                    Debug.Log("Old");

                    m_Recommend_InitBool = true;
                    InitHuodong_Recommend(true, null);
                }
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                break;
            case 6:
                break;
        }

        FuiController.FuiChangePageCallBack(new int[] { 1, 2, m_HuodongController.selectedIndex });
    }

    /// <summary>
    /// Selects activity sub-page i in the title list, scrolls the list so the item is shown,
    /// animated and placed first, then runs the full handler.
    /// </summary>
    public void HuodongChangePage(int i)
    {
        m_HuodongTitle.m_list_01.selectedIndex = i;
        m_HuodongTitle.m_list_01.ScrollToView(i, true, true);
        HuodongChangePage();
    }

    #endregion

    #region 任务

    /// <summary>
    /// Reports the fixed page {1, 1, 0} for the task tab whatever i is, and logs the task tab's
    /// usage event, which MainChangePage does not log for this tab.
    /// </summary>
    private void TaskChangePage(int i)
    {
        FuiController.FuiChangePageCallBack(new int[] { 1, 1, 0 });

        // 关卡模式任务界面按钮统计
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_2, "0");

    }

    #endregion

    #region 玩家信息

    /// <summary>
    /// Reports the fixed page {1, 5, 0} for the player tab; MainChangePage refreshes the player
    /// data and logs the event before calling it.
    /// </summary>
    private void PlayerChangePage(int i)
    {
        FuiController.FuiChangePageCallBack(new int[] { 1, 5, 0 });
    }

    #endregion
    #endregion
}
