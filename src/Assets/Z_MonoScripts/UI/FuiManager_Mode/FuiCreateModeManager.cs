/*
 * Runs the level creation screen: one FairyGUI panel with four pages (own save slots, search,
 * shop, player) that the bottom button bar switches between, sliding the old page out and the new
 * one in. Startup goes StartInit, then CheckEditorSave downloads the player's uploaded levels and
 * fills the slot dictionaries, then GetMySaveList builds the fixed list of creation slots, raising
 * the loading bar at each step. The saves page also holds history and collection tabs, filled the
 * first time each tab is shown, either from a local cache or by download; search results and
 * random levels are loaded on demand. Each list item is registered with GameGetDataManager under a
 * group key ("History", "Collection", "Search", "SearchRandom"), and static methods rebuild the
 * shop lists for both this page and the popup shop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using FairyGUI;
using ZENDENOR;
using Spy.Z_Main;
using Spy.Z_Player;
using Spy.Z_Ranking;
using Spy.Z_Shop;
using Spy.Z_Zhizao;
using UnityEngine;

public class FuiCreateModeManager : FuiBaseSingleManager
{
    Dictionary<long, string> m_ReadyDownloadDic = new Dictionary<long, string>();

    #region 主界面

    private SUI_Editor_main m_Main;

    //主UI
    private int m_MainControllerSelect = 0;
    private Controller m_DownButtonController;
    /// <summary>
    /// These three arrays share one index with the bottom bar's controller. AnimInit fills them,
    /// and MainChangePage passes the bar index straight into them, so their order must match the
    /// bar buttons.
    /// </summary>
    private GComponent[] m_MainPageList;
    private Vector2[] m_MainPagePosList;
    private Controller[] m_MainPageControllerList;

    private SUI_Zhizao_button m_DownButton;
    private GTextField m_Gold = null;
    private GTextField m_Heart = null;
    private GTextField m_LifeTime = null;
    private Controller m_LifeTimeController = null;

    /// <summary>
    /// 主界面加载
    /// </summary>
    public override void Init()
    {
        // The panel is built before SetRoot and before every handler below, because all of them
        // reach into m_Main. Handlers are added and never cleared, so running Init a second time
        // would bind each of them twice.
        m_mainView = this.gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Main";
        m_mainView.componentName = "Editor_main";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_Main = m_mainView.ui as SUI_Editor_main;

        SetRoot();

        m_Main.m_main_button_back.onClick.Add(CallBack_Back);
        m_Main.m_main_button_set.onClick.Add(CallBack_Set);
        m_Main.m_main_button_email.onClick.Add(CallBack_Email);
        m_Main.m_main_heart.m_main_button_jia_01.onClick.Add(CallBack_Heart);
        m_Main.m_main_heart.m_main_button_jia_02.onClick.Add(CallBack_Gold);
        m_DownButton = m_Main.m_list_01.GetChildAt(0) as SUI_Zhizao_button;
        m_Main.m_list_01.scrollItemToViewOnClick = false;
        m_DownButtonController = m_DownButton.m_c1;
        // Each bar button gets two handlers: MainChangePage, which reads the bar controller's new
        // index, and a separate lambda that plays the click sound.
        m_DownButton.m_Zhizao_button_gkzz.onClick.Add(MainChangePage);
        m_DownButton.m_Zhizao_button_gkss.onClick.Add(MainChangePage);
        m_DownButton.m_Zhizao_button_shop.onClick.Add(MainChangePage);
        m_DownButton.m_main_button_wanjia.onClick.Add(MainChangePage);
        m_DownButton.m_Zhizao_button_gkzz.onClick.Add(() => AudioManager.ButtonClick());
        m_DownButton.m_Zhizao_button_gkss.onClick.Add(() => AudioManager.ButtonClick());
        m_DownButton.m_Zhizao_button_shop.onClick.Add(() => AudioManager.ButtonClick());
        m_DownButton.m_main_button_wanjia.onClick.Add(() => AudioManager.ButtonClick());

        // Tab controller of the saves page (0 creation slots, 1 collection, 2 history). Every tab
        // change runs the parameterless SaveChangePage, which reads the new index itself.
        m_SaveController = (m_Main.m_Zhizao_main as SUI_Zhizao_main).m_c1;
        m_SaveController.onChanged.Add(SaveChangePage);

        m_Gold = m_Main.m_main_heart.m_font_02;
        m_Heart = m_Main.m_main_heart.m_font_01;
        m_LifeTime = m_Main.m_main_heart.m_lifeTime;
        m_LifeTimeController = m_Main.m_main_heart.m_c_lifeTime;


        // AnimInit must run before any page switch, because it caches the page positions that
        // AnimOutOver and AnimInOver restore after moving a page between containers.
        AnimInit();

        InitEditor();
        InitSearch();

    }

    private void CallBack_Back()
    {
        // The panel closes before the scene changes. The logged event depends on the page that was
        // shown when leaving, and a stored index outside 0 to 3 logs nothing.
        AudioManager.ButtonClick();
        Close();
        GameSceneController.ExchangeScene(GameSceneController.SceneTag.MainScene);
        switch (m_MainControllerSelect)
        {
            case 0:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_1_Return);
                break;
            case 1:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_2_Return);
                break;
            case 2:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_3_Return);
                break;
            case 3:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_4_Return);
                break;
        }
    }

    public void Close()
    {
        OnClosePanel();
    }

    private void CallBack_Set()
    {
        AudioManager.ButtonClick();
        // The config dialog gets no first callback and, as its second, an action that quits the
        // application.
        FuiController.Config(null, () => { Application.Quit(); });
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Main_Config);
    }

    private void CallBack_Email()
    {
        AudioManager.ButtonClick();
        FuiController.OpenEmail();
    }

    private void CallBack_Heart()
    {
        AudioManager.ButtonClick();
        // When the shop page is already shown (bar index 2), the heart button moves the shop to
        // its tab 2 instead of opening the popup shop, and no event is logged. CallBack_Gold does
        // the same with tab 1.
        if (m_DownButtonController.selectedIndex == 2)
        {
            ShopChangePage(2);
            return;
        }
        FuiController.OpenShopPop(2);
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Main_0_Life);
    }


    private void CallBack_Gold()
    {
        AudioManager.ButtonClick();
        if (m_DownButtonController.selectedIndex == 2)
        {
            ShopChangePage(1);
            return;
        }
        FuiController.OpenShopPop(1);
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Main_0_Gold);
    }

    #region 模块切换

    public void ChangeUI_Main(int i)
    {
        MainChangePage(i);
    }
    /// <summary>
    /// MainChangePage(a) first resets the chosen page's own tab (the saves page to tab 0, the
    /// search page to tab 0), and ChangeUI_Main_ then overrides that with b. For example, (1, 1)
    /// shows search, runs the one-time random list load through tab 0, and then moves to tab 1.
    /// </summary>
    public void ChangeUI_Main(int a, int b)
    {
        MainChangePage(a);
        ChangeUI_Main_(a, b);
    }

    public void ChangeUI_Main_(int a, int b)
    {
        // Page 3 has no tabs, so b is dropped for it and for any unknown page index.
        switch (a)
        {
            case 0:
                ChangeUI_SetIndex_Main_0(b);
                break;
            case 1:
                ChangeUI_SetIndex_Main_1(b);
                break;
            case 2:
                ChangeUI_SetIndex_Main_2(b);
                break;
            case 3:
                break;
            default:
                break;
        }
    }
    private int ChangeUI_GetIndex_Main()
    {
        return m_MainControllerSelect;
    }
    private int ChangeUI_GetIndex_Main_0()
    {
        return m_SaveController.selectedIndex;
    }

    private void ChangeUI_SetIndex_Main_0(int i)
    {
        SaveChangePage(i);

    }
    private int ChangeUI_GetIndex_Main_1()
    {
        return m_SearchController.selectedIndex;
    }

    private void ChangeUI_SetIndex_Main_1(int i)
    {
        SearchChangePage(i);
    }

    private void ChangeUI_SetIndex_Main_2(int i)
    {
        ShopChangePage(i);
    }


    #endregion

    #region 动画准备
    private void AnimInit()
    {
        // The array order here fixes the page index used everywhere else: 0 saves, 1 search, 2
        // shop, 3 player.
        m_MainPageList = new GComponent[] {
            m_Main.m_Zhizao_main,
            m_Main.m_Sousuo_main,
            m_Main.m_Shop_main,
            m_Main.m_player_main
        };
        m_MainPagePosList = new Vector2[m_MainPageList.Length];
        m_MainPageControllerList = new Controller[] {
            m_Main.m_c_1,
            m_Main.m_c_2,
            m_Main.m_c_3,
            m_Main.m_c_4
        };
        for (int i = 0; i < m_MainPagePosList.Length; i++)
        {
            // Positions are captured once. The transitions move the pages, so every reparenting
            // afterwards puts a page back at this cached spot.
            m_MainPagePosList[i] = m_MainPageList[i].position;
        }
        m_AnimIn = m_Main.m_AnimIn;
        m_AnimOut = m_Main.m_AnimOut;
    }

    private void AnimOutIn(int _out, int _in)
    {
        // Asking for the page already shown plays nothing and just finalises it as shown.
        // Otherwise direction comes from the indices: going from 0 to 2 gives AnimOutPlay(0,
        // false), using m_t_Out_Left, and AnimInPlay(2, true), using m_t_In_Right.
        if (_out == _in)
        {
            AnimInOver(_in);
        }
        else
        {
            AnimOutPlay(_out, _out > _in);
            AnimInPlay(_in, _out < _in);
        }
        // The stored page changes at once, before either transition ends, so the next switch
        // treats the incoming page as the one to slide out.
        m_MainControllerSelect = _in;
        CheckDownButtonEnable();
    }

    private void AnimOutOver(int i)
    {
        // Called when the out transition completes. The page goes back under m_Main at its cached
        // position, and its controller index 0 marks it hidden. The bar becomes touchable again
        // only if the in transition has also finished.
        m_AnimOutbool = false;
        GComponent tempUI = m_MainPageList[i];
        Vector2 tempPos = m_MainPagePosList[i];
        GComponent tempPar = m_Main;
        tempPar.AddChild(tempUI);
        tempUI.position = tempPos;
        m_MainPageControllerList[i].SetSelectedIndex(0);
        CheckDownButtonEnable();
    }

    private void AnimInOver(int i)
    {
        m_AnimInbool = false;
        GComponent tempUI = m_MainPageList[i];
        Vector2 tempPos = m_MainPagePosList[i];
        GComponent tempPar = m_Main;
        // Index 1 marks the page shown. It is set here as well as in AnimInPlay, because the
        // same-page path in AnimOutIn skips AnimInPlay.
        m_MainPageControllerList[i].SetSelectedIndex(1);
        tempPar.AddChild(tempUI);
        tempUI.position = tempPos;
        CheckDownButtonEnable();
    }



    GComponent m_AnimOut;
    GComponent m_AnimIn;

    /// <summary>
    /// Each flag is true while its transition plays. CheckDownButtonEnable keeps the bottom bar
    /// untouchable while either one is set, so a new switch cannot start in the middle of an
    /// animation.
    /// </summary>
    private bool m_AnimOutbool = false;
    private bool m_AnimInbool = false;

    private void AnimOutPlay(int i, bool right)
    {
        m_AnimOutbool = true;
        GComponent tempUI = m_MainPageList[i];
        Vector2 tempPos = m_MainPagePosList[i];
        GComponent tempPar = m_AnimOut;
        Transition tempT;
        if (right)
        {
            tempT = m_Main.m_t_Out_Right;
        }
        else
        {
            tempT = m_Main.m_t_Out_Left;
        }

        // The outgoing page stays in its shown state while it slides. It moves into the m_AnimOut
        // container that the transition animates, and it is put back at its cached position
        // because changing parent can move it.
        m_MainPageControllerList[i].SetSelectedIndex(1);
        tempPar.AddChild(tempUI);
        tempUI.position = tempPos;
        // The delegate captures i, so the completion handler restores the same page even if
        // another switch is requested meanwhile.
        tempT.Play(delegate ()
        {
            AnimOutOver(i);
        });
    }
    private void AnimInPlay(int i, bool right)
    {
        m_AnimInbool = true;
        GComponent tempUI = m_MainPageList[i];
        Vector2 tempPos = m_MainPagePosList[i];
        GComponent tempPar = m_AnimIn;
        Transition tempT;
        if (right)
        {
            tempT = m_Main.m_t_In_Right;
        }
        else
        {
            tempT = m_Main.m_t_In_Left;
        }

        m_MainPageControllerList[i].SetSelectedIndex(1);
        tempPar.AddChild(tempUI);
        tempUI.position = tempPos;
        tempT.Play(delegate ()
        {
            AnimInOver(i);
        });
    }

    private void CheckDownButtonEnable()
    {
        if (!m_AnimOutbool && !m_AnimInbool)
        {
            m_DownButton.touchable = true;
        }
        else
        {
            m_DownButton.touchable = false;
        }
    }
    #endregion



    public void MainChangePage()
    {
        // The page to slide out is the last one shown, and the page to slide in is the bar index
        // just chosen. Then each page gets its own setup: saves resets to its first tab, search
        // resets to tab 0 and logs, and shop and player only log. Cases 4, 5 and default do
        // nothing.
        AnimOutIn(m_MainControllerSelect, m_DownButtonController.selectedIndex);
        switch (m_DownButtonController.selectedIndex.ToString())
        {
            case "0":
                SaveChangePage(0);
                break;
            case "1":
                SearchChangePage(0);
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_2);
                break;
            case "2":
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_3);
                break;
            case "3":
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_4);
                break;
            case "4":

                break;
            case "5":

                break;
            default:

                break;
        }
        // Any page change leaves delete mode, so no delete markers stay visible on a hidden list.
        Delete_TagAll_Close();
    }
    public void MainChangePage(int i)
    {
        // The bar is set first so that switches made from code take the same path as clicks,
        // including the animation.
        m_DownButtonController.SetSelectedIndex(i);
        MainChangePage();
    }
    #region 编辑

    /// <summary>
    /// Delete mode state: 0 off, 1 on for the creation slots, 2 on for the collection list.
    /// Delete_TagAll_Open sets it and Delete_TagAll_Close resets it.
    /// </summary>
    private int m_Delete_Tag = 0;

    private void SaveChangePage()
    {
        Delete_TagAll_Close();
        // m_c2 is 0 on the history tab and 1 on the other tabs. OnClick_Delect also ignores clicks
        // on the history tab.
        m_EditorMain.m_c2.SetSelectedIndex(m_SaveController.selectedIndex == 2 ? 0 : 1);
        switch (m_SaveController.selectedIndex)
        {
            case 2:
                // History, first time ever: the persisted flag is false, so the list is downloaded
                // (local false). When it arrives, the flag is set, the data is written into the
                // local save, and everything is saved, so later runs can build from cache.
                if (!GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_CreateHistory)
                {
                    FuiController.OpenConnectLoading();
                    m_Save_History_InitBool = true;
                    this.InitEditorHistoryList(false, (_list) =>
                    {
                        GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_CreateHistory = true; ;
                        GameGetDataManager.GetInstance().m_LocalSaveData.Flush(_list);
                        GameGetDataManager.GetInstance().SaveAllLocalData();
                        FuiController.CloseConnectLoading();
                    });
                }
                else if (!m_Save_History_InitBool)
                {
                    // History, cached but not yet built in this session: the list is built from
                    // local save data (local true). m_Save_History_InitBool stops a second build
                    // while the panel lives.
                    FuiController.OpenConnectLoading();
                    m_Save_History_InitBool = true;
                    this.InitEditorHistoryList(true, (_list) =>
                    {
                        FuiController.CloseConnectLoading();
                    });
                }
                break;
            case 1:
                // The collection is fetched whenever the persisted flag is unset or the list has
                // not been built in this session, and it is always downloaded, never read from the
                // local cache.
                if (!GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_CreateCollect
                    || !m_Save_Collection_InitBool)
                {
                    FuiController.OpenConnectLoading();
                    m_Save_Collection_InitBool = true;
                    this.InitEditorCollectionList(false, (_list) =>
                    {
                        GameGetDataManager.GetInstance().m_LocalSaveData.m_FlushData_Bool_CreateCollect = true; ;
                        GameGetDataManager.GetInstance().m_LocalSaveData.Flush(_list);
                        GameGetDataManager.GetInstance().SaveAllLocalData();
                        FuiController.CloseConnectLoading();
                    });
                }
                break;
        }
        // Logging is kept apart from loading, so every tab switch is logged even when nothing
        // needs to load.
        switch (m_SaveController.selectedIndex)
        {
            case 0:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_1_1);
                break;
            case 1:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_1_2);
                break;
            case 2:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_1_3);
                break;
        }
    }

    private void SaveChangePage(int i)
    {
        // The tab is set and then SaveChangePage runs directly, so switches made from code also
        // get the loading and logging.
        m_SaveController.SetSelectedIndex(i);
        SaveChangePage();
    }

    private void SearchChangePage()
    {
        // Only tab 0 (random levels) loads anything, and OnClick_Flush_SearchRandom does that at
        // most once until a pull-down refresh.
        switch (m_SearchController.selectedIndex)
        {
            case 0:
                OnClick_Flush_SearchRandom();
                break;
        }
    }

    private void SearchChangePage(int i)
    {
        m_SearchController.SetSelectedIndex(i);
        SearchChangePage();
    }

    private void ShopChangePage()
    {

    }

    private void ShopChangePage(int i)
    {
        // The embedded shop page and the popup shop are kept on the same tab.
        m_ShopMain.m_c1.SetSelectedIndex(i);
        m_ShopPopMain.m_c1.SetSelectedIndex(i);
        ShopChangePage();
    }
    #endregion
    #endregion

    #region 页面初始化
    public void StartInit()
    {
        // Starts the load chain: StartInit at 20, the downloaded list handled at 30, the
        // self-level checkout done at 40, and InitEditorCreateList reaching 100.
        Debug.Log("StartInit");
        FuiController.SetProgressLoadingValue(20);
        CheckEditorSave();

    }

    public void Flush(CallBack_0 cb)
    {
        // With no callback, the only effect is to finish the loading bar at 100.
        if (cb == null)
        {
            FuiController.SetProgressLoadingValue(100);
        }
        else
        {
            cb.Invoke();
        }
    }

    public void FlushRes()
    {
        m_Gold.text = ZENDENOR.RoleData.gold + "";
        // A negative life value is shown as the infinity sign instead of a number.
        if (ZENDENOR.RoleData.life < 0)
        {
            m_Heart.text = "∞";
        }
        else
        {
            m_Heart.text = ZENDENOR.RoleData.life + "";
        }
    }

    public void FlushEmail(int i)
    {
        // A count above 0 switches the mail button to its badge state (index 1). The number is
        // written in both cases.
        if (i > 0)
        {
            m_Main.m_main_button_email.m_c1.SetSelectedIndex(1);
            m_Main.m_main_button_email.m_main_hongdou.m_font_01.text = i.ToString();
        }
        else
        {
            m_Main.m_main_button_email.m_c1.SetSelectedIndex(0);
            m_Main.m_main_button_email.m_main_hongdou.m_font_01.text = i.ToString();
        }
    }

    public void SetLifeTime(string value, bool vis)
    {
        m_LifeTime.text = value;
        // vis true selects controller index 1, which shows the timer; false selects 0.
        m_LifeTimeController.SetSelectedIndex(vis ? 1 : 0);
    }
    public override void OnOpenPanel()
    {
        // Each opening refreshes gold and life, then returns to the saves page, which also resets
        // it to its first tab, before the base class opens the panel.
        FlushRes();
        MainChangePage(0);
        base.OnOpenPanel();
    }

    private void CheckEditorSave()
    {
        // The method group passed here is the List<LevelData> overload below, which runs when the
        // download of the player's uploaded level list finishes.
        DownloadLevelListClass.StartDownloadLevelData(UserDATAManager.GetInstance().GetUploadLevelList(), CheckEditorSave, false);
    }

    private void CheckEditorSave(List<LevelData> list)
    {
        FuiController.SetProgressLoadingValue(30);
        // Both dictionaries are rebuilt and keyed by local_id as a string (the slot index).
        // Dictionary.Add throws if two downloaded levels share a local_id.
        m_EditorMapDataDic = new Dictionary<string, LevelData>();
        m_EditorMapdic = new Dictionary<string, _MapDirData>();
        for (int i = 0; i < list.Count; i++)
        {
            m_EditorMapDataDic.Add(list[i].local_id + "", list[i]);
            // Each uploaded level gets a map directory entry built from its level_id and local_id
            // in Create mode. FlushItemForEditorCreate uses the presence of that entry to judge
            // whether a slot is taken.
            m_EditorMapdic.Add(list[i].local_id + "", new _MapDirData(list[i].level_id + "", list[i].local_id + "", enPlayMode_Path.Create));
        }
        GameGetDataManager.GetInstance().CheckoutSelfLevel(GetMySaveList);
    }

    private void GetMySaveList()
    {
        FuiController.SetProgressLoadingValue(40);
        InitEditorSave();
    }

    #endregion

    #region 编辑
    public Dictionary<string, LevelData> m_EditorMapDataDic = null;
    public Dictionary<string, _MapDirData> m_EditorMapdic = null;
    /// <summary>
    /// Starts at 30, but InitEditorCreateList overwrites it with the number of level count config
    /// rows.
    /// </summary>
    public static int m_EditorCreateListCount = 30;
    public static int m_EditorCreateListunLockCount
    {
        // Read from RoleData on every access, so it follows purchases without any cached copy
        // here.
        get { return RoleData.EditorLevelunLockCount; }
    }
    public static int m_EditorCreateListDefaultCount = 3;
    private SUI_Zhizao_main m_EditorMain;
    private GList m_EditorCreateList;
    private GList m_EditorHistoryList;
    private GList m_EditorCollectionList;

    private Controller m_EdiotrDelectController;

    private bool m_EditorCreateHasInit;
    private bool m_EditorHistoryHasInit;
    private void InitEditor()
    {
        m_EditorMain = m_Main.m_Zhizao_main as SUI_Zhizao_main;
        m_EditorCreateList = m_EditorMain.m_liat_01;
        m_EditorHistoryList = m_EditorMain.m_list_03;
        m_EditorCollectionList = m_EditorMain.m_list_02;
        m_EditorCreateHasInit = false;
        m_EditorHistoryHasInit = false;
        m_EditorMain.m_Delect.onClick.Add(OnClick_Delect);
        m_EdiotrDelectController = m_EditorMain.m_Delect.m_c1;

        m_EditorMain.m_Zhizao_button_01.onClick.Add(() => AudioManager.ButtonClick());
        m_EditorMain.m_Zhizao_button_02.onClick.Add(() => AudioManager.ButtonClick());
        m_EditorMain.m_Zhizao_button_03.onClick.Add(() => AudioManager.ButtonClick());
    }

    private void OnClick_Delect()
    {
        AudioManager.ButtonClick();
        // Delete mode is not offered on the history tab (index 2).
        if (m_SaveController.selectedIndex == 2)
        {
            return;
        }
        if (m_EdiotrDelectController.selectedIndex == 0)
        {
            // Tab index plus one gives the delete tag: tab 0 (creation slots) gives tag 1 and tab
            // 1 (collection) gives tag 2.
            Delete_TagAll_Open(m_SaveController.selectedIndex + 1);
        }
        else
        {
            Delete_TagAll_Close();
        }
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_1_Delete);
    }

    private void Delete_TagAll_Open(int i)
    {
        switch (i)
        {
            case 1:
                Delete_Tag1_Open();
                break;
            case 2:
                Delete_Tag3_Open();
                break;
        }
        m_EdiotrDelectController.SetSelectedIndex(1);
        m_Delete_Tag = i;
    }

    private void Delete_TagAll_Close()
    {
        // When delete mode is already off, nothing is touched, not even the delete button
        // controller.
        if (m_Delete_Tag == 0) { return; }
        switch (m_Delete_Tag)
        {
            case 1:
                Delete_Tag1_Close();
                break;
            case 2:
                Delete_Tag3_Close();
                break;
        }
        m_EdiotrDelectController.SetSelectedIndex(0);
        m_Delete_Tag = 0;
    }

    private void Delete_Tag1_Open()
    {
        foreach (var item in m_EditorMapUIDic)
        {
            // Only filled slots (style 0) get the delete marker; empty and locked slots are
            // skipped.
            if (item.Value.m_c1.selectedIndex == 0)
            {
                item.Value.m_c2.SetSelectedIndex(1);
            }
        }
    }

    private void Delete_Tag1_Close()
    {
        foreach (var item in m_EditorMapUIDic)
        {
            if (item.Value.m_c1.selectedIndex == 0)
            {
                item.Value.m_c2.SetSelectedIndex(0);
            }
        }
    }

    private void Delete_Tag3_Open()
    {
        // Collapses the expanded collection item first. Its controller is switched to the other
        // index and then straight back, so the final index stays as it was, and
        // m_Collection_OldSave is cleared so the next click opens fresh.
        if (m_Collection_OldSave != null)
        {
            if (m_Collection_OldSave.m_ranking_ban_paiming_04.m_c1.selectedIndex == 0)
            {
                m_Collection_OldSave.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(1);
                m_Collection_OldSave.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(0);
            }
            else
            {
                m_Collection_OldSave.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(0);
                m_Collection_OldSave.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(1);
            }
            m_Collection_OldSave = null;
        }
        foreach (var item in m_Collection_ItemList)
        {
            item.Value.m_c2.SetSelectedIndex(1);
        }
    }

    private void Delete_Tag3_Close()
    {
        foreach (var item in m_Collection_ItemList)
        {
            item.Value.m_c2.SetSelectedIndex(0);
        }
    }

    /// <summary>
    /// Creation slot items keyed by slot index as a string, the same key as item.name and the two
    /// data dictionaries.
    /// </summary>
    private Dictionary<string, SUI_Zhizao_ban> m_EditorMapUIDic;



    #region  本地编辑初始化

    private string m_EditorCreatePath;
    private string m_EditorHistoryPath;
    private List<string> m_EditorHistoryDirectoryList;
    private Controller m_SaveController;



    private void InitEditorSave()
    {
        m_EditorCreatePath = GameConst.GetLevelDataPath_Create();
        m_EditorHistoryPath = GameConst.GetLevelDataPath_History();
        InitEditorCreateList();

    }

    private void InitEditorCreateList()
    {
        // Pooled items are returned before rebuilding, and the dictionary is replaced so that old
        // items do not stay in it. The slot count comes from the level count config.
        m_EditorCreateList.RemoveChildrenToPool();
        m_EditorMapUIDic = new Dictionary<string, SUI_Zhizao_ban>();
        m_EditorCreateListCount = NetConfigManager._levelcountManager.datas.Count;
        for (int i = 0; i < m_EditorCreateListCount; i++)
        {
            AddItemForEditorCreate(i);
        }

        FuiController.SetProgressLoadingValue(100);
    }

    private void AddItemForEditorCreate(int i)
    {
        SUI_Zhizao_ban item = m_EditorCreateList.AddItemFromPool("ui://rhtwsl3wtkgu9") as SUI_Zhizao_ban;
        // The slot index as a string becomes the item name and its dictionary key; FlushEditorData
        // and the delete paths later parse it back with int.Parse.
        item.name = i+"";
        m_EditorMapUIDic.Add(item.name, item);
        FlushItemForEditorCreate(i, item);
    }

    private void FlushItemForEditorCreate(int i, SUI_Zhizao_ban item)
    {
        // A slot counts as local only when it has a map directory entry but no downloaded
        // LevelData.
        bool islocal = m_EditorMapdic.ContainsKey(i + "");
        LevelData _data = null;
        if (m_EditorMapDataDic.ContainsKey(i+""))
        {
            _data = m_EditorMapDataDic[i + ""];
        }
        islocal = (_data == null) && islocal;
        // Style 0 means filled (data or local), 1 means empty, and 2 means locked, which overrides
        // the others. With 3 slots unlocked, slot 1 with nothing stored gives 1, slot 4 gives 2
        // whatever it holds, and slot 0 with data gives 0.
        int style = 0;
        style = ((_data == null) && !islocal) ? 1 : style;
        style = ((i < m_EditorCreateListunLockCount) ? style : 2);
        InitEditorLevelData(item, _data, i, style, islocal);
    }

    private void InitEditorLevelData(SUI_Zhizao_ban item, LevelData data, int index, int style, bool islocal)
    {
        int tempindex = index;
        // Pooled items keep their previous state, so controllers, labels and click handlers are
        // reset before the style-specific setup. Clearing onClick stops handlers from stacking on
        // each refresh.
        item.m_c1.SetSelectedIndex(style);
        item.m_font_03.text = GetString("common_11");
        item.m_font_04.text = GetString("common_10");
        item.m_c2.SetSelectedIndex(0);
        item.m_Button.onClick.Clear();
        item.m_c3.SetSelectedIndex(0);
        item.m_t81.text = "" + (tempindex + 1);
        switch (style)
        {
            case 0:
                // UnityEngine.Random.Range with int bounds excludes the upper bound, so filled
                // slots get a random picture index from 1 to 4.
                item.m_c3.SetSelectedIndex(UnityEngine.Random.Range(1, 5));
                LevelData tempdata = null;
                if (islocal)
                {
                    tempdata = new LevelData()
                    {
                        creator_name = GetString("common_9"),
                        local_id = tempindex
                    };
                }
                else
                {
                    tempdata = data;
                }

                item.m_Button.onClick.Add(() =>
                {
                    AudioManager.ButtonClick();
                    // The level is checked out first. Inside the callback a Create-mode directory
                    // entry is added if the slot still lacks one, so the MarkSave lookup below
                    // finds it.
                    GameGetDataManager.GetInstance().CheckOutLevelSingle(tempdata.local_id, tempdata.level_id, (b) =>
                    {

                        if (!m_EditorMapdic.ContainsKey(tempdata.local_id + ""))
                        {
                            this.m_EditorMapdic.Add(tempdata.local_id + "", new _MapDirData()
                            {
                                ModeTag = enPlayMode_Path.Create,
                                mp = new MapProperty()
                                {
                                    filename = tempdata.level_id + "",
                                    lvname = tempdata.level_id + "",
                                    mapid = tempdata.level_id + ""
                                },
                                Name = tempdata.level_id + "",
                                SpeName = tempdata.local_id + ""
                            });
                        }
                        // The lookup uses the slot index captured for this item, and the entry
                        // becomes the current scene map before the upload panel opens.
                        MarkSave(m_EditorMapdic[tempindex + ""]);
                        FuiController.OpenEditorUpload(tempdata);
                    });
                });
                break;
            case 1:
                item.m_Button.onClick.Add(() =>
                {
                    AudioManager.ButtonClick();
                    EditorCallBack_New(index + "");
                });
                break;
            case 2:
                item.m_Button.onClick.Add(() =>
                {
                    AudioManager.ButtonClick();
                    EditorCallBack_Local(index + "");
                });
                break;
        }
        item.m_X.onClick.Clear();
        // The delete cross is bound for every style. Confirming runs the server delete when a
        // record exists, then removes the file.
        item.m_X.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            FuiController.TipsPop("notice_4", () =>
            {
                EditorCallBack_Delect_Net(index + "");
            });
        });
        // Empty and locked slots stop here, and local-only slots show the default name in both
        // labels; only server levels get a name and level id.
        if (style > 0) return;
        if (islocal)
        {
            item.m_font_01.text = GetString("common_9");
            item.m_font_02.text = GetString("common_9");
            return;
        }
        string name = data.name;
        string tempname = "";
        string tempname1 = "";
        // Characters are added one at a time and the label is measured after each. tempname keeps
        // the longest prefix whose width stayed within 110.
        for (int i = 0; i < name.Length; i++)
        {
            tempname1 += name[i];
            item.m_font_01.text = tempname1;
            if (item.m_font_01.width > 110) break;
            tempname = tempname1;
        }
        // If the loop stopped early the prefix gets "..." added. For example, "ABCDEFGHIJ" that
        // first exceeds 110 at "H" shows "ABCDEFG...". A name that fits is shown whole.
        if (tempname != name)
        {
            tempname += "...";
        }
        else
        {
            tempname = name;
        }
        item.m_font_01.text = tempname;
        item.m_font_02.text = data.level_id + "";
    }

    /// <summary>
    /// 通用进入做图完成处理
    /// </summary>
    /// <param name="data"></param>
    private void MarkSave(_MapDirData data)
    {
        // Forces Create mode on the entry and makes it the map the scene will open.
        data.ModeTag = enPlayMode_Path.Create;
        GameSceneData._MapData = data;
    }

    public void MarkSave(long levelid)
    {
        GameSceneData.MarkSaveId(levelid, 0);
    }

    private void EditorCallBack_Delect_Net(string localid)
    {
        // The loading indicator opened here is closed in EditorCallBack_Delect_Local, on both the
        // server path and the local-only path.
        FuiController.OpenSLoading();
        if (m_EditorMapDataDic.ContainsKey(localid))
        {
            GameGetDataManager.GetInstance().DelectLevel(
                m_EditorMapDataDic[localid].level_id,
                m_EditorMapDataDic[localid].Public,
                () =>
                {
                    EditorCallBack_Delect_Local(localid);
                });
        }
        else
        {
            EditorCallBack_Delect_Local(localid);
        }
    }

    private void EditorCallBack_Delect_Local(string localid)
    {
        // The local map file goes first, then both dictionary entries are removed and the slot is
        // redrawn, which turns it empty.
        GameCommon.DeleteFile(MapEditor.LevelForEditor_Path(localid));
        FlushEditorData_local_remove(localid);
        FuiController.CloseSLoading();
    }

    private void EditorCallBack_New(string id)
    {
        // An existing directory entry is reused. Otherwise a new one uses the slot id as file
        // name, level name, map id, Name and SpeName.
        if (m_EditorMapdic.ContainsKey(id))
        {
            GameSceneData._MapData = m_EditorMapdic[id];
        }
        else
        {
            GameSceneData._MapData = new _MapDirData()
            {
                mp = new MapProperty()
                {
                    filename = id,
                    lvname = id,
                    mapid = id
                },
                Name = id,
                SpeName = id
            };
        }

        // Opens the editor in test play mode and closes the UI scene.
        GamePlayManager.playMode = enPlayMode.test;
        GameEditorManager.Load();
        FuiController.CloseUIScene();
    }

    private void EditorCallBack_Local(string id)
    {
        // When the config has no row past the current unlock count, there is no further slot to
        // buy and only a notice is shown.
        if (NetConfigManager._levelcountManager.datas.Count <= m_EditorCreateListunLockCount)
        {
            FuiController.TipsPop("notice_132", null);
            return;
        }
        // The row at the current unlock count prices the next slot. With 3 slots unlocked,
        // datas[3] supplies the resource type and count shown in the prompt.
        var tempconfig = NetConfigManager._levelcountManager.datas[m_EditorCreateListunLockCount];
        ConfigItemIndex suc = GameGetDataManager.GetInstance().GetConfigItemIndex(tempconfig.unlock_res + "");
        string tempstr = string.Format(GetString("notice_43"), GameStringUrl.Img(suc.Icon) + "x" + tempconfig.unlock_count);
        FuiController.TipsPop(tempstr, () =>
        {
            EditorCallBack_local_BuyCount(id);
        }, null);
    }
    public void BuyEditorCreateList()
    {
        // Uses the current map's SpeName, its slot index, as the id that plays the item animation
        // if the purchase fails.
        EditorCallBack_Local(GameSceneData._MapData.SpeName);
    }

    private void EditorCallBack_local_BuyCount(string id)
    {
        GameGetDataManager.GetInstance().BuyLevelCount((b) =>
        {
            if (b)
            {
                GameEventLog.TokenOutput(GameEventLog.TokenOutput_Type.Unlock_new_space, m_EditorCreateListunLockCount);
                // The unlock count is read again here. When the purchase has raised it, unlock
                // count minus one is the newly unlocked slot, which is redrawn as empty.
                this.FlushItemForEditorCreate(m_EditorCreateListunLockCount - 1, this.m_EditorMapUIDic[(m_EditorCreateListunLockCount - 1) + ""]);
            }
            else
            {
                // On failure the player is offered the shop (gold tab). Declining plays the slot
                // item's m_t0 transition.
                FuiController.Tips_GoShop("notice_44", () =>
                {
                    FuiController.OpenShopPop(1);
                }, () =>
                {
                    m_EditorMapUIDic[id].m_t0.Play();
                });
            }
        });
    }

    private void FlushEditorData_local(string localid, string levelid, bool flushupload = true)
    {
        // Both the UI item and the LevelData must already exist for localid, or the dictionary
        // indexers throw.
        var item = m_EditorMapUIDic[localid];
        LevelData data = m_EditorMapDataDic[localid];
        // A missing directory entry is created from the LevelData, so the redraw below sees the
        // slot as filled.
        if (!m_EditorMapdic.ContainsKey(localid))
        {
            _MapDirData temp = new _MapDirData(data.level_id + "", data.local_id + "", enPlayMode_Path.Create);
            m_EditorMapdic.Add(localid, temp);
        }
        FlushItemForEditorCreate(int.Parse(localid), item);

        if (flushupload)
        {
            FuiController.FlushEditorUpload(data);
        }
    }

    private void FlushEditorData_local_remove(string localid)
    {
        var item = m_EditorMapUIDic[localid];
        // Both data entries are dropped before the redraw, so the slot falls back to empty (or
        // locked), and the upload panel is closed.
        m_EditorMapDataDic.Remove(localid);
        m_EditorMapdic.Remove(localid);
        FlushItemForEditorCreate(int.Parse(localid), item);
        FuiController.CloseEditorUpload();
    }

    public void FlushEditorData(string localid)
    {
        var item = m_EditorMapUIDic[localid];
        FlushItemForEditorCreate(int.Parse(localid), item);
    }

    //存储
    public void Save(CallBack_LevelData cb)
    {
        // Saves the map open in the scene with icon 0, using SpeName as the slot id and Name as
        // the level id, and refreshes the upload panel.
        Save(GameSceneData._MapData.SpeName, GameSceneData._MapData.Name, 0, true, cb);
    }
    public void RemovePassLevelRecord(string localid)
    {
        bool tempbool = UserDATAManager.GetInstance().RemovePassLevelRecord(localid + "");
    }
    /// <summary>
    /// 点击保存
    /// </summary>
    /// <param name="localid"></param>
    /// <param name="levelid"></param>
    /// <param name="icon"></param>
    public void Save(string localid, string levelid, int icon, bool flushupload = true, CallBack_LevelData cb = null)
    {
        string name = "";
        // A level already known for this slot keeps its name, and a new one gets the default name
        // string.
        if (this.m_EditorMapDataDic.ContainsKey(localid))
        {
            name = this.m_EditorMapDataDic[localid].name;
        }
        else
        {
            name = GetString("common_9");
        }
        GameGetDataManager.GetInstance().UploadLevel(name, localid, levelid, icon, (data) =>
        {
            // After the upload the self-level list is checked out again. Only then does cb run,
            // followed by the dictionary update, the user data save and the slot redraw.
            GameGetDataManager.GetInstance().CheckoutSelfLevel(() =>
            {

                if (cb != null) { cb(data); }

                // A slot already holding data keeps its existing LevelData object; only new slots
                // store the returned one.
                if (!m_EditorMapDataDic.ContainsKey(data.local_id + ""))
                {
                    m_EditorMapDataDic.Add(data.local_id + "", data);
                }

                UserDATAManager.Save();
                FlushEditorData_local(data.local_id + "", data.level_id + "", flushupload);
            });
        }, false);
    }

    public int CheckCanSaveIndex(bool onlycheck = false)
    {
        Debug.Log(GameSceneData._MapData.Name);
        string localid = GameSceneData._MapData.SpeName;
        // Returns -2 when the open map has no uploaded record for its slot, or when
        // UserDATAManager reports it not publicly uploaded.
        if (!m_EditorMapDataDic.ContainsKey(localid))
        {
            return -2;
        }
        Debug.Log(UserDATAManager.isUploadPublic(GameSceneData._MapData.Name));
        if (!UserDATAManager.isUploadPublic(GameSceneData._MapData.Name))
        {
            return -2;
        }

        int index = -1;
        // Otherwise returns the first unlocked slot with no directory entry. With 3 unlocked and
        // entries at 0 and 2, it returns 1. It returns -1 when every unlocked slot is taken.
        for (int i = 0; i < m_EditorCreateListunLockCount; i++)
        {
            if (m_EditorMapdic.ContainsKey(i + ""))
            {
                continue;
            }
            else
            {
                return i;
            }
        }
        return index;
    }

    #endregion

    #region 编辑历史
    private Dictionary<long, LevelData> m_History_DataList;
    private Dictionary<long, List<LevelWordsData>> m_History_DataWords;
    private bool m_Save_History_InitBool = false;
    private Dictionary<long, SUI_ranking_ban_paiming_all> m_HistoryItemList = new Dictionary<long, SUI_ranking_ban_paiming_all>();
    private CallBack_LevelDataList m_CallBack_InitHistoryEnd;
    public void InitEditorHistoryList(bool local = false, CallBack_LevelDataList cb = null)
    {
        Debug.Log("?InitHistory");
        // The callback is stored and run once, by the overload that builds the list, and cleared
        // there.
        m_CallBack_InitHistoryEnd = cb;
        m_EditorHistoryPath = GameConst.GetLevelDataPath_History();
        DirectoryInfo info = new DirectoryInfo(m_EditorHistoryPath);
        // History files are the "*.lmd" files in the history folder, sorted by creation time.
        // CutByCount limits the list to 50 and deletes the file of each entry it drops.
        FileInfo[] datas = info.GetFiles("*.lmd");
        List<FileInfo> datalist = GameGetDataTool_.SortByCreateTime(datas);
        GameGetDataTool_.CutByCount(datalist, 50, fileInfo =>
        {
            File.Delete(fileInfo.FullName);
        });
        // Level ids come from the remaining files, and both the local and the download path work
        // from this id list.
        m_EditorHistoryDirectoryList = GameGetDataTool_.GetMapIDByDirectory(datalist);

        // Old items go back to the pool before either path rebuilds the list.
        this.m_EditorHistoryList.RemoveChildrenToPool();

        if (local)
        {
            Debug.Log("local");
            InitEditorHistoryList(GameGetDataManager.GetInstance().m_LocalSaveData.GetLevelDataList(GameGetDataTool_.ToLong(m_EditorHistoryDirectoryList)));
        }
        else
        {
            Debug.Log("unLocal");
            DownloadLevelListClass.StartDownloadLevelData(m_EditorHistoryDirectoryList, InitEditorHistoryList, false);
        }
    }

    private void InitEditorHistoryList(List<LevelData> _list)
    {
        m_History_DataList = GameGetDataTool_.ToDic(_list);
        GameGetDataManager.GetInstance().RemoveItemForTemp("History");
        m_HistoryItemList.Clear();
        // A working copy of the file ids is used so that each id is taken once. Levels with data
        // are added first, in the order returned, and ids with no data become placeholder items
        // afterwards.
        List<string> tempList = new List<string>(m_EditorHistoryDirectoryList);
        for (int i = 0; i < _list.Count; i++)
        {
            if (tempList.Contains(_list[i].level_id + ""))
            {
                tempList.Remove(_list[i].level_id + "");
                AddItemForEditorHistory(_list[i]);
            }
        }
        for (int i = 0; i < tempList.Count; i++)
        {
            AddItemForEditorHistory(tempList[i]);
        }

        // The rebuilt items are registered under "History" after the old group was removed, so
        // only current items stay registered.
        GameGetDataManager.GetInstance().AddItemForTemp("History", m_HistoryItemList);
        if (m_CallBack_InitHistoryEnd != null)
        {
            m_CallBack_InitHistoryEnd.Invoke(_list);
        }
        m_CallBack_InitHistoryEnd = null;
    }

    private SUI_ranking_ban_paiming_all AddItemForEditorHistory(LevelData data)
    {
        SUI_ranking_ban_paiming_all item = m_EditorHistoryList.AddItemFromPool("ui://22m39x7ktung16") as SUI_ranking_ban_paiming_all;
        m_HistoryItemList.Add(data.level_id, item);
        // The first call fills the item from the data. The second passes
        // EditorHistory_OpenItemCallBack, which decides whether a clicked item expands or
        // collapses.
        FuiLevelModeManager.InitLevelData(item, data, 0, 3, 0);
        FuiLevelModeManager.InitLevelData(item, data.level_id, EditorHistory_OpenItemCallBack);
        // The item's counter controller is set from the pass record for this level in history
        // mode.
        item.m_ranking_ban_paiming_01.m_ranking_pan.m_c1.SetSelectedIndex(GameGetDataManager.GetInstance().GetPassLevelGoldCount(enPlayMode_Path.History,data.level_id + ""));

        return item;
    }

    private void AddItemForEditorHistory(string levelid)
    {
        SUI_ranking_ban_paiming_all item = m_EditorHistoryList.AddItemFromPool("ui://22m39x7ktung16") as SUI_ranking_ban_paiming_all;

        // A placeholder for an id without downloaded data: its counter starts at 0, and it is
        // added only to m_HistoryItemList, not to m_History_DataList.
        FuiLevelModeManager.InitLevelData(item, levelid, 0, 3);
        item.m_ranking_ban_paiming_01.m_ranking_pan.m_c1.SetSelectedIndex(0);
        m_HistoryItemList.Add(long.Parse(levelid), item);
        item.m_ranking_ban_paiming_04.m_2.name = "2";
        FuiLevelModeManager.InitLevelData(item, long.Parse(levelid), EditorHistory_OpenItemCallBack);
    }

    private SUI_ranking_ban_paiming_all m_Histroy_OldSave;

    private bool EditorHistory_OpenItemCallBack(SUI_ranking_ban_paiming_all item, int transitionIndex)
    {
        // Works like an accordion. The previously expanded item plays its transition in reverse,
        // clicking it again collapses it and returns false, and any other item becomes the
        // expanded one and returns true. The transition index of the new click picks which
        // transition reverses.
        if (m_Histroy_OldSave != null)
        {
            if (transitionIndex == 0)
            {
                m_Histroy_OldSave.m_ranking_ban_paiming_04.m_t0.PlayReverse();
            }
            else
            {
                m_Histroy_OldSave.m_ranking_ban_paiming_04.m_t1.PlayReverse();
            }
        }
        if (m_Histroy_OldSave == item)
        {
            m_Histroy_OldSave = null;
            return false;
        }
        else
        {
            m_Histroy_OldSave = item;
            if (transitionIndex == 0)
            {
                m_Histroy_OldSave.m_ranking_ban_paiming_04.m_t0.Play();
            }
            else
            {
                m_Histroy_OldSave.m_ranking_ban_paiming_04.m_t1.Play();
            }
            return true;
        }
    }

    public void FlushHistoryItem(LevelData data)
    {
        // New history entries are added only after the history list has been built in this
        // session; before that, the next build picks them up.
        if (!m_Save_History_InitBool)
        {
            return;
        }
        if (!m_History_DataList.ContainsKey(data.level_id))
        {
            m_History_DataList.Add(data.level_id, data);
            var temp = AddItemForEditorHistory(data);
            // A new entry goes to the top of the list and is added to the "History" group one item
            // at a time.
            m_EditorHistoryList.SetChildIndex(temp, 0);
            GameGetDataManager.GetInstance().AddItemForTemp("History", data.level_id, temp);
        }
    }
    #endregion
    #region 编辑收藏

    private bool m_Save_Collection_InitBool = false;
    Dictionary<long, SUI_ranking_ban_paiming_all> m_Collection_ItemList = new Dictionary<long, SUI_ranking_ban_paiming_all>();
    private CallBack_LevelDataList m_CallBack_InitCollectionEnd;

    private string m_EditorCollectionPath;
    private List<string> m_EditorCollection_DataList;
    public void InitEditorCollectionList(bool local = false, CallBack_LevelDataList cb = null)
    {
        Debug.Log("InitCollection");
        m_CallBack_InitCollectionEnd = cb;
        m_EditorCollectionPath = GameConst.GetLevelDataPath_Collection();
        Debug.Log(UserDATAManager.GetInstance().m_CollectionList.Count);
        // The collection ids are copied, so changes to UserDATAManager's list during the download
        // do not affect this build.
        m_EditorCollection_DataList = new List<string>(UserDATAManager.GetInstance().m_CollectionList);
        DownloadLevelListClass.StartDownloadLevelData(m_EditorCollection_DataList, InitEditorCollectionList, true);
    }
    public void InitEditorCollectionList(List<LevelData> _list)
    {
        GameGetDataManager.GetInstance().RemoveItemForTemp("Collection");
        m_Collection_ItemList.Clear();
        m_EditorCollectionList.RemoveChildrenToPool();
        Dictionary<long, LevelData> temp = GameGetDataTool_.ToDic(_list);
        Debug.Log(m_EditorCollection_DataList.Count);
        // Items follow the order of the saved collection ids, not the download order. Ids with no
        // downloaded data get placeholders. long.Parse throws on an id that is not numeric.
        for (int i = 0; i < m_EditorCollection_DataList.Count; i++)
        {
            long id = long.Parse(m_EditorCollection_DataList[i]);
            SUI_ranking_ban_paiming_all item = null;
            if (temp.ContainsKey(id))
            {
                item = AddItemForEditorCollection(temp[id]);
            }
            else
            {
                item = AddItemForEditorCollection(id + "");
            }
            m_Collection_ItemList.Add(id, item);
        }

        GameGetDataManager.GetInstance().AddItemForTemp("Collection", m_Collection_ItemList);
        if (m_CallBack_InitCollectionEnd != null)
        {
            m_CallBack_InitCollectionEnd.Invoke(_list);
        }
        m_CallBack_InitCollectionEnd = null;
    }

    private SUI_ranking_ban_paiming_all AddItemForEditorCollection(LevelData data)
    {
        SUI_ranking_ban_paiming_all item = m_EditorCollectionList.AddItemFromPool("ui://22m39x7ktung16") as SUI_ranking_ban_paiming_all;
        FuiLevelModeManager.InitLevelData(item, data, 0, 3, 0);
        FuiLevelModeManager.InitLevelData(item, data.level_id, EditorCollection_OpenItemCallBack);
        item.m_ranking_ban_paiming_01.m_ranking_pan.m_c1.SetSelectedIndex(GameGetDataManager.GetInstance().GetPassLevelGoldCount(enPlayMode_Path.Collection, data.level_id + ""));
        // The delete button asks for confirmation and then removes the level from the user's
        // collection; this method does not remove the item itself.
        item.m_Component_ban1.onClick.Clear();
        item.m_Component_ban1.onClick.Add(() => { 
        AudioManager.ButtonClick();
        FuiController.TipsPop("notice_4", () =>
        {
            UserDATAManager.GetInstance().DeleteCollection(data.level_id);
        });
        });
        return item;
    }

    private SUI_ranking_ban_paiming_all AddItemForEditorCollection(string levelid)
    {
        SUI_ranking_ban_paiming_all item = m_EditorCollectionList.AddItemFromPool("ui://22m39x7ktung16") as SUI_ranking_ban_paiming_all;
        FuiLevelModeManager.InitLevelData(item, levelid, 0, 3);
        item.m_ranking_ban_paiming_01.m_ranking_pan.m_c1.SetSelectedIndex(0);
        item.m_ranking_ban_paiming_04.m_2.name = "2";
        FuiLevelModeManager.InitLevelData(item, long.Parse(levelid), EditorCollection_OpenItemCallBack);
        return item;
    }

    private SUI_ranking_ban_paiming_all m_Collection_OldSave;

    private bool EditorCollection_OpenItemCallBack(SUI_ranking_ban_paiming_all item, int transitionIndex)
    {
        if (m_Collection_OldSave != null)
        {
            if (transitionIndex == 0)
            {
                m_Collection_OldSave.m_ranking_ban_paiming_04.m_t0.PlayReverse();
            }
            else
            {
                m_Collection_OldSave.m_ranking_ban_paiming_04.m_t1.PlayReverse();
            }
        }
        if (m_Collection_OldSave == item)
        {
            m_Collection_OldSave = null;
            return false;
        }
        else
        {
            m_Collection_OldSave = item;
            if (transitionIndex == 0)
            {
                m_Collection_OldSave.m_ranking_ban_paiming_04.m_t0.Play();
            }
            else
            {
                m_Collection_OldSave.m_ranking_ban_paiming_04.m_t1.Play();
            }
            return true;
        }
    }

    public void FlushCollectionItem(LevelData data)
    {
        if (!m_Save_Collection_InitBool)
        {
            return;
        }
        // A level already in the collection list is not added twice. A new one goes to the top and
        // joins the "Collection" group.
        if (!m_Collection_ItemList.ContainsKey(data.level_id))
        {
            var tempitem = AddItemForEditorCollection(data);
            m_EditorCollectionList.SetChildIndex(tempitem, 0);
            m_Collection_ItemList.Add(data.level_id, tempitem);
            GameGetDataManager.GetInstance().AddItemForTemp("Collection", data.level_id, tempitem);
        }
    }

    public void DeleteCollectionItem(long levelid)
    {
        if (!m_Save_Collection_InitBool)
        {
            return;
        }
        // Unknown ids are ignored. A known item goes back to the pool and leaves both the local
        // map and the "Collection" group.
        if (m_Collection_ItemList.ContainsKey(levelid))
        {
            SUI_ranking_ban_paiming_all item = m_Collection_ItemList[levelid];
            m_EditorCollectionList.RemoveChildToPool(item);
            m_Collection_ItemList.Remove(levelid);
            GameGetDataManager.GetInstance().RemoveItemForTemp("Collection", levelid);
        }
    }

    #endregion
    #endregion

    #region 搜索界面

    private SUI_Sousuo_main m_SearchMain;
    private GTextInput m_SearchText;
    private Controller m_SearchController;
    private Controller m_SearchTypeController;
    private GList m_SearchRandomGList;
    private GList m_SearchGList;
    private Dictionary<long, SUI_ranking_ban_paiming_all> m_SearchResultList;
    private SUI_ranking_ban_paiming_all m_SearchResultOld;
    private Dictionary<long, SUI_ranking_ban_paiming_all> m_SerachRandomList;
    private SUI_ranking_ban_paiming_all m_SearchRandomOld;
    private bool m_SearchRandom_InitBool = false;
    private void InitSearch()
    {
        m_SearchMain = m_Main.m_Sousuo_main as SUI_Sousuo_main;
        m_SearchText = m_SearchMain.m_Sousuo_ban_01.m_font_02;
        m_SearchController = m_SearchMain.m_c1;

        m_SearchMain.m_Sousuo_button_fdj.onClick.Add(OnClick_Search);

        m_SearchRandomGList = m_SearchMain.m_list_01;
        m_SearchRandomGList.RemoveChildrenToPool();

        m_SearchGList = m_SearchMain.m_list_02;
        m_SearchGList.RemoveChildrenToPool();

        m_SearchResultList = new Dictionary<long, SUI_ranking_ban_paiming_all>();
        m_SerachRandomList = new Dictionary<long, SUI_ranking_ban_paiming_all>();

        // Releasing a pull-down on the random list can trigger a reload;
        // SearchRandom_OnList0PullDown decides by the pull distance.
        m_SearchRandomGList.scrollPane.onPullDownRelease.Add(SearchRandom_OnList0PullDown);
        m_SearchTypeController = m_SearchMain.m_Sousuo_xiala_all.m_n0.asComboBox.selectionController;

        m_SearchMain.m_Sousuo_button_01.onClick.Add(()=>{AudioManager.ButtonClick();GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_2_1);});
        m_SearchMain.m_Sousuo_button_02.onClick.Add(()=>{AudioManager.ButtonClick();GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_2_2);});
    }

    private void OnClick_Search()
    {
        AudioManager.ButtonClick();
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_2_Click);
        FuiController.OpenConnectLoading();
        Debug.Log("Search : " + (SearchLevelType)m_SearchMain.m_Sousuo_xiala_all.m_n0.asComboBox.selectedIndex + "\n" + m_SearchText.text);
        // The combo box index is cast straight to SearchLevelType, so the item order set in
        // FlushString must match that enum.
        GameGetDataManager.GetInstance().SearchLevel((SearchLevelType)m_SearchMain.m_Sousuo_xiala_all.m_n0.asComboBox.selectedIndex, m_SearchText.text, OnFinish_Search);
    }

    private void OnFinish_Search(List<LevelData> list)
    {
        GameGetDataManager.GetInstance().RemoveItemForTemp("Search");
        m_SearchGList.RemoveChildrenToPool();
        m_SearchResultList.Clear();
        // The search page switches to its results tab (index 1), and the expanded item is
        // forgotten, because the old items are gone.
        m_SearchController.SetSelectedIndex(1);
        m_SearchResultOld = null;
        for (int i = 0; i < list.Count; i++)
        {
            SUI_ranking_ban_paiming_all item = m_SearchGList.AddItemFromPool("ui://22m39x7ktung16") as SUI_ranking_ban_paiming_all;
            FuiLevelModeManager.InitLevelData(item, list[i], i, 3, 0);
            AddItemForSearchList(item, list[i]);
        }
        GameGetDataManager.GetInstance().AddItemForTemp("Search", m_SearchResultList);
        FuiController.CloseConnectLoading();
    }

    private void AddItemForSearchList(SUI_ranking_ban_paiming_all item, LevelData data)
    {
        // Results are keyed by level_id, so a level returned twice by one search makes
        // Dictionary.Add throw.
        m_SearchResultList.Add(data.level_id, item);
        FuiLevelModeManager.InitLevelData(item, data.level_id, SearchList_OpenItemCallBack);
        item.m_ranking_ban_paiming_01.m_ranking_pan.m_c1.SetSelectedIndex(GameGetDataManager.GetInstance().GetPassLevelGoldCount(enPlayMode_Path.History, data.level_id + ""));
    }

    private bool SearchList_OpenItemCallBack(SUI_ranking_ban_paiming_all item, int transitionIndex)
    {
        if (m_SearchResultOld != null)
        {
            if (transitionIndex == 0)
            {
                m_SearchResultOld.m_ranking_ban_paiming_04.m_t0.PlayReverse();
            }
            else
            {
                m_SearchResultOld.m_ranking_ban_paiming_04.m_t1.PlayReverse();
            }
        }
        if (m_SearchResultOld == item)
        {
            m_SearchResultOld = null;
            return false;
        }
        else
        {
            m_SearchResultOld = item;
            if (transitionIndex == 0)
            {
                m_SearchResultOld.m_ranking_ban_paiming_04.m_t0.Play();
            }
            else
            {
                m_SearchResultOld.m_ranking_ban_paiming_04.m_t1.Play();
            }
            return true;
        }
    }

    private void OnClick_Flush_SearchRandom()
    {
        // The random list loads once, on the first visit to tab 0. Only a pull-down refresh
        // reloads it.
        if (!m_SearchRandom_InitBool)
        {
            m_SearchRandom_InitBool = true;
            Flush_SearchRandom();
        }
    }

    private void Flush_SearchRandom()
    {
        FuiController.OpenConnectLoading();
        // Two steps: fetch a random id list, then download the level data for those ids. The
        // loading indicator closes when the list is built.
        GameGetDataManager.GetInstance().DownloadRandomLevelList(_data =>
        {
            DownloadLevelListClass.StartDownloadLevelData(_data, Flush_SearchRandom, true);
        });
    }
    private void Flush_SearchRandom(List<LevelData> datalist)
    {
        GameGetDataManager.GetInstance().RemoveItemForTemp("SearchRandom");
        m_SerachRandomList.Clear();
        m_SearchRandomGList.RemoveChildrenToPool();
        for (int i = 0; i < datalist.Count; i++)
        {
            // Random items are numbered from 1, while search results pass the zero-based loop
            // index.
            AddItemForSearchRandom(datalist[i], i + 1);
        }
        GameGetDataManager.GetInstance().AddItemForTemp("SearchRandom", m_SerachRandomList);
        FuiController.CloseConnectLoading();
    }

    private SUI_ranking_ban_paiming_all AddItemForSearchRandom(LevelData data, int index)
    {
        SUI_ranking_ban_paiming_all item = m_SearchRandomGList.AddItemFromPool("ui://22m39x7ktung16") as SUI_ranking_ban_paiming_all;
        FuiLevelModeManager.InitLevelData(item, data, index, 3, 0);
        FuiLevelModeManager.InitLevelData(item, data.level_id, SearchRandom_OpenItemCallBack);
        item.m_ranking_ban_paiming_01.m_ranking_pan.m_c1.SetSelectedIndex(GameGetDataManager.GetInstance().GetPassLevelGoldCount(enPlayMode_Path.History, data.level_id + ""));
        m_SerachRandomList.Add(data.level_id, item);
        return item;
    }

    private bool SearchRandom_OpenItemCallBack(SUI_ranking_ban_paiming_all item, int transitionIndex)
    {
        if (m_SearchResultOld != null)
        {
            if (transitionIndex == 0)
            {
                m_SearchResultOld.m_ranking_ban_paiming_04.m_t0.PlayReverse();
            }
            else
            {
                m_SearchResultOld.m_ranking_ban_paiming_04.m_t1.PlayReverse();
            }
        }
        if (m_SearchResultOld == item)
        {
            m_SearchResultOld = null;
            return false;
        }
        else
        {
            m_SearchResultOld = item;
            if (transitionIndex == 0)
            {
                m_SearchResultOld.m_ranking_ban_paiming_04.m_t0.Play();
            }
            else
            {
                m_SearchResultOld.m_ranking_ban_paiming_04.m_t1.Play();
            }
            return true;
        }
    }

    void SearchRandom_OnList0PullDown()
    {
        // A reload starts only when the list container is pulled down more than 150 units at
        // release.
        if (m_SearchRandomGList.container.y > 150)
        {
            Flush_SearchRandom();
        }
    }

    #endregion

    #region 商店
    public SUI_Shop_main m_ShopMain;
    public SUI_Shop_main m_ShopPopMain;
    public void InitShopData()
    {
        m_ShopMain = m_Main.m_Shop_main as SUI_Shop_main;
        // Sets the embedded shop page's m_c2 to 1. The popup shop comes from FuiController, so
        // that popup must exist before this runs.
        m_ShopMain.m_c2.SetSelectedIndex(1);
        m_ShopPopMain = FuiController.ui_ShopPop.m_ShopMain;
        m_ShopMain.m_Shop_button_04.onClick.Add(() => { AudioManager.ButtonClick(); GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_3_1); });
        m_ShopMain.m_Shop_button_05.onClick.Add(() => { AudioManager.ButtonClick(); GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_3_2); });
        m_ShopMain.m_Shop_button_06.onClick.Add(() => { AudioManager.ButtonClick(); GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_3_3); });
        m_ShopPopMain.m_Shop_button_04.onClick.Add(() => { AudioManager.ButtonClick(); GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_3_1); });
        m_ShopPopMain.m_Shop_button_05.onClick.Add(() => { AudioManager.ButtonClick(); GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_3_2); });
        m_ShopPopMain.m_Shop_button_06.onClick.Add(() => { AudioManager.ButtonClick(); GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_3_3); });
        InitShopData(m_ShopMain);
        InitShopData(m_ShopPopMain);
    }

    private static void InitShopData(SUI_Shop_main main)
    {
        main.m_list_01.RemoveChildrenToPool();
        main.m_list_02.RemoveChildrenToPool();
        main.m_list_03.RemoveChildrenToPool();
        main.m_Shop_button_04.m_font_01.text = GameStringManager.GetString("button_51");
        main.m_Shop_button_04.m_font_02.text = GameStringManager.GetString("button_51");
        main.m_Shop_button_05.m_font_01.text = GameStringManager.GetString("button_50");
        main.m_Shop_button_05.m_font_02.text = GameStringManager.GetString("button_50");
        main.m_Shop_button_06.m_font_01.text = GameStringManager.GetString("button_52");
        main.m_Shop_button_06.m_font_02.text = GameStringManager.GetString("button_52");

        List<Config_shop> tempdom = NetConfigManager.shopConfigManager.GetList();

        for (int i = 0; i < tempdom.Count; i++)
        {
            Config_shop data = tempdom[i];
            GList board = main.m_list_01;
            // Shop types 1, 2 and 3 go to lists one to three; any other type falls back to the
            // first list.
            switch (data.shop_type)
            {
                case 1:
                    board = main.m_list_01;
                    break;
                case 2:
                    board = main.m_list_02;
                    break;
                case 3:
                    board = main.m_list_03;
                    break;
                default:
                    break;
            }
            AddItemShop(board, data, data.shop_type != 1);
        }
    }
    public static void AddItemShop(GList board, Config_shop data, bool itemindex)
    {
        // Entries that GameGetDataManager reports as not open are skipped entirely.
        bool ishaveOpen = GameGetDataManager.GetInstance().GetShopOpen(data);
        if (!ishaveOpen)
        {
            return;
        }

        SUI_Shop_ban_01 item = null;
        switch (data.resourcetype)
        {
            case 105://广告
                // Ad entries are hidden once today's ad count reaches 6 or when ads are turned
                // off; types other than ad, heart and gold are not shown.
                if (ZENDENOR.GameData.TaskData.daily_shop_ads >= 6 || !GameGate.AdOpen)
                {
                    return;
                }
                item = board.AddItemFromPool("ui://cn5y029ug5mwe") as SUI_Shop_ban_01;
                item.m_c1.SetSelectedIndex(0);
                FlushShopAdData(item);
                break;
            case 101://爱心
                item = board.AddItemFromPool("ui://cn5y029ug5mwe") as SUI_Shop_ban_01;
                item.m_c1.SetSelectedIndex(2);
                break;
            case 103://金钱
                item = board.AddItemFromPool("ui://cn5y029ug5mwe") as SUI_Shop_ban_01;
                item.m_c1.SetSelectedIndex(1);
                break;
            default:
                return;
        }


        // Icon, amount, description and price are written into both the gold and money buy
        // buttons. Handlers are cleared first because items come from the pool.
        item.m_zzq_01.url = GameStringUrl.GetFUIPath(data.item_icon);
        item.m_font_02.text = "X " + data.goods_num;
        item.m_infoText.text = GameStringManager.GetString(data.goods_info);
        item.m_buybuttonGold.m_font_02.text = data.goods_price + "";
        item.m_buybuttonMoney.m_font_02.text = data.goods_price + "";
        item.m_buybuttonMoney.onClick.Clear();
        item.m_buybuttonMoney.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            OnCkick_ShopBuy_Money(data);
        });
        item.m_buybuttonGold.onClick.Clear();
        item.m_buybuttonGold.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            OnClick_ShopBuy(data);
        });
        item.m_buybuttonAD.m_Anim.onClick.Clear();
        item.m_buybuttonAD.m_Anim.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            OnClick_ShopAd(data);
        });
    }

    public static void OnClick_ShopBuy(Config_shop data, CallBack_1_bool cb = null)
    {
        // Both temp values are reset to 0 before every purchase, ad rewards included.
        GameGetDataManager.tempOldGold = 0;
        GameGetDataManager.tempOldLife = 0;
        GameGetDataManager.GetInstance().BuyItem(data.goods_id, cb);
    }

    public static void OnCkick_ShopBuy_Money(Config_shop data)
    {
        GameGetDataManager.tempOldGold = 0;
        GameGetDataManager.tempOldLife = 0;
        GameGetDataManager.GetInstance().BuyItem_Money(data.goods_id);
    }
    protected static Config_shop m_OnClick_ShopAd_Config;
    public static void OnClick_ShopAd(Config_shop data)
    {
        GameGetDataManager.tempOldGold = 0;
        GameGetDataManager.tempOldLife = 0;
        // The ad reward stops once today's count reaches the limit parsed from once_key; int.Parse
        // throws if once_key is not a number.
        if (ZENDENOR.GameData.TaskData.daily_shop_ads >= int.Parse(data.once_key))
        {
            return;
        }

        // The config is kept in a static field, so OnClick_ShopAdResult can run without arguments.
        m_OnClick_ShopAd_Config = data;
        OnClick_ShopAdResult();
    }
    public static void OnClick_ShopAdResult()
    {
        // After the reward purchase, resources are refreshed on the create and level screens and
        // both shop lists are rebuilt, which hides the ad entry once the daily limit is reached.
        OnClick_ShopBuy(m_OnClick_ShopAd_Config, (_b) =>
        {
            GameEventLog.ResInput(GameEventLog.ResInput_Type.Watch_viodeo, 0, 0);
            FuiController.ui_CreateMode.FlushRes();
            FuiController.ui_LevelMode.FlushRes();
            FlushShopAdCounter();
        });
    }

    protected static void FlushShopAdCounter()
    {
        FlushShopData();
    }

    public static void FlushShopData()
    {
        // Static, so it rebuilds through FuiController.ui_CreateMode. InitShopData must already
        // have set both shop fields there.
        InitShopData(FuiController.ui_CreateMode.m_ShopMain);
        InitShopData(FuiController.ui_CreateMode.m_ShopPopMain);
    }

    public static void FlushShopAdData(SUI_Shop_ban_01 item)
    {

        long nowtime = ZENDENOR.Timestamp.GetNowTimestamp(false);
        // The ad button is reset to index 0 only when more than 300 timestamp units have passed
        // since the last shop ad; otherwise the pooled item keeps its current state.
        long cdtime = 300;
        if (nowtime - ZENDENOR.GameData.shop_ads_time > cdtime)
        {
            item.m_buybuttonAD.m_c1.SetSelectedIndex(0);
        }
    }
    #endregion

    #region 个人信息

    private SUI_player_main m_PlayerMain_;
    public SUI_player_main m_PlayerMain
    {
        get
        {
            // Resolved on first access and then cached.
            if (m_PlayerMain_ == null)
            {
                m_PlayerMain_ = m_Main.m_player_main as SUI_player_main;
            }
            return m_PlayerMain_;
        }
    }

    #endregion


    #region 多语言
    public override void FlushString()
    {
        m_EditorMain.m_Zhizao_button_01.m_font_01.text = GetString("button_15");
        m_EditorMain.m_Zhizao_button_01.m_font_02.text = GetString("button_15");
        m_EditorMain.m_Zhizao_button_02.m_font_01.text = GetString("button_30");
        m_EditorMain.m_Zhizao_button_02.m_font_02.text = GetString("button_30");
        m_EditorMain.m_Zhizao_button_03.m_font_01.text = GetString("button_27");
        m_EditorMain.m_Zhizao_button_03.m_font_02.text = GetString("button_27");


        m_SearchMain.m_Sousuo_button_01.m_font_01.text = GetString("button_79");
        m_SearchMain.m_Sousuo_button_01.m_font_02.text = GetString("button_79");

        m_SearchMain.m_Sousuo_button_02.m_font_01.text = GetString("button_34");
        m_SearchMain.m_Sousuo_button_02.m_font_02.text = GetString("button_34");

        m_SearchMain.m_Sousuo_ban_01.m_font_02.promptText = GetString("common_58");

        // The order of these four entries sets the combo box index that OnClick_Search casts to
        // SearchLevelType.
        m_SearchMain.m_Sousuo_xiala_all.m_n0.items = new string[]{
        	GetString("button_75"),
			GetString("button_76"),
			GetString("button_77"),
			GetString("button_78")
        };

        // The base class runs after the page labels are set.
        base.FlushString();
    }
    #endregion
}
