/*
 * Builds and drives several FairyGUI screens: the story level tiles, the tutorial tiles, the paged
 * world-level grid and the story ad button, plus a blank background panel, a full-screen button
 * panel, a player profile panel and a percentage loading panel. The level-mode part reads chapter,
 * world-level and unlock config from NetConfigManager and player progress from GameData. It
 * rebuilds the world grid whenever the server reports an unlock or an upload. The profile panel
 * parses the player's upload record and downloads the listed levels into a pooled list. The
 * loading panel runs a coroutine that counts toward a target percentage and closes itself at 100.
 */
using Spy;
using Spy.Z_Main;
using Spy.Z_Guanqia;
using Spy.Z_Loading;
using FairyGUI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using LitJson;
using ZENDENOR;

public partial class FuiLevelModeManager : FuiBaseSingleManager
{
    public delegate bool CallBack_OpenItem(Spy.Z_Ranking.SUI_ranking_ban_paiming_all obj, int transitionIndex);

    struct tempStructTask
    {
        public TaskStatus t_index;
        public Config_taskone t_config;
    }

    /// <summary>
    /// Leaves at once when GamePlayManager.CanLoad rejects story mode. Otherwise it logs the entry,
    /// closes the UI scene, marks the level's file name and id as the story save, and only then
    /// loads story mode.
    /// </summary>
    public void Open_CallBack(Config_level data)
    {
        if (!GamePlayManager.CanLoad(enPlayMode.story))
            return;

        // Only level id 3002001 is logged as the first teaching level; every other level is logged
        // as an ordinary story entry.
        if (data.level_id == 3002001)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_First_Level_1, "0", 0, "0");
        }
        else
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Story_Enter, "0", 0, "0");
        }

        FuiController.CloseUIScene();

        GameSceneData.MarkStorySaveId(data.level_filename, data.level_id); 
        GamePlayManager.Load(enPlayMode.story, enPlayEnter.Other);
    }
   
    /// <summary>
    /// When the current chapter is the first entry in chapterManager.datas, the tile is built by
    /// Init_LevelTutorialSprite in _levellist_t; otherwise a SUI_gk_ban_2 is taken from the
    /// _levellist pool. This path needs chapterManager.datas to be non-empty.
    /// </summary>
    public GButton Init_LevelSprite(string title, List<int> _goldlist, int isopen, Config_level _data)
    {
        if (GameStoryData.m_Chapter_Data.chapter_id == NetConfigManager.chapterManager.datas[0].chapter_id)
        {
            return Init_LevelTutorialSprite(title, _goldlist, isopen, _data);
        }

        SUI_gk_ban_2 obj = (SUI_gk_ban_2)_levellist.AddItemFromPool("ui://6ety8u7agm0k19");
        obj.m_font_03.text = GetString(title);
        // Counts the entries equal to 1 and uses that count as the star controller index, so a
        // gold list of [1,0,1] selects index 2.
        int gold = 0;
        for (int i = 0; i < _goldlist.Count; i++)
        {
            if (_goldlist[i] == 1)
            {
                ++gold;
            }
        }
        obj.m_c2.SetSelectedIndex(gold);     

        // An isopen of 1 selects open state 0 and keeps the click handlers. Any other value
        // selects locked state 1 and clears every click handler on the tile.
        if (isopen == 1)
        {
            obj.m_c1.SetSelectedIndex(0);
            return obj;
        }
        else
        {
            obj.m_c1.SetSelectedIndex(1);
            obj.onClick.Clear();
        }        

        return obj;
    }

    public SUI_gk_ban_jiaoxue Init_LevelTutorialSprite(string title, List<int> _goldlist, int isopen, Config_level _data)
    {         
        SUI_gk_ban_jiaoxue obj = (SUI_gk_ban_jiaoxue)_levellist_t.AddItemFromPool("ui://6ety8u7aqnwe1t");
        obj.m_font_03.text = GetString(title);
        int gold = 0;
        for (int i = 0; i < _goldlist.Count; i++)
        {
            if (_goldlist[i] == 1)
            {
                ++gold;
            }
        }
        obj.m_gk_dian_jiaoxue.m_c1.SetSelectedIndex(gold);

        // Name and icons are set only when teach config exists for this level id; otherwise those
        // fields keep whatever values they already had.
        if (NetConfigManager._teachLevelManager.m_ItemDic.ContainsKey(_data.level_id))
        {
            Config_teachLevel teachData = NetConfigManager._teachLevelManager.m_ItemDic[_data.level_id];
            obj.m_font_01.text = GetString(teachData.Name);
            obj.m_zzq_01.url = GameStringUrl.GetFUIPath("Z_Guanqia", teachData.Icon1);
            obj.m_zzq_02.url = GameStringUrl.GetFUIPath("Z_Guanqia", teachData.Icon2);
        }

        // In the tutorial tile the test is inverted: an isopen of 0 selects state 0 and keeps
        // clicks, and any other value selects state 1 and clears them.
        if (isopen == 0)
        {
            obj.m_c1.SetSelectedIndex(0);
            return obj;
        }
        else
        {
            obj.m_c1.SetSelectedIndex(1);
            obj.onClick.Clear();
        }

        return obj;
    }  

    /// <summary>
    /// The sender must be a SUI_gk_ban_0, or the cast throws; the callback plays that tile's m_t0
    /// transition.
    /// </summary>
    public void Lock_callback(EventContext context)
    {
        ((SUI_gk_ban_0)context.sender).m_t0.Play();
    }

    public void ReturnChapter()
    {
        Story_ChangePage(0);
    }

    /// <summary>
    /// The lock is re-checked only after the world page has been built, because before that
    /// WorldLevelList is not bound and Init_World builds the list itself. The world opens once the
    /// level named by chapter 3001007's level_lock has a pass record.
    /// </summary>
    void WorldEnterCallBack()
    {
        if (!isOpen && !m_WorldFirstInit)
        {
            Config_chapter lockChapter = NetConfigManager.chapterManager.GetData(3001007);
            if (lockChapter != null)
            {
                string lockpath = lockChapter.level_lock;
                isOpen = GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.Story, lockpath) != null;
            }

            if (isOpen == true)
            {
                SetWorldLevelList();
            }
        }

        Story_ChangePage(2);
    }

    /// <summary>
    /// Runs once, guarded by m_WorldFirstInit in Story_ChangePage, so the server response handler
    /// is subscribed only one time.
    /// </summary>
    void Init_World()
    {
        WorldLevelList = m_Main.m_main_tihuanxx.m_list_4;
        WorldLevelList.RemoveChildrenToPool();
        WorldLevelList.scrollItemToViewOnClick = false;

        SetWorldLevelList();

        ServerResponseManager.GetInstance().RespEvent += NetReceiveCallback;
    }

    void NetReceiveCallback(int p_type, object p_parameter)
    {
        // Both unlock and upload responses rebuild the whole grid rather than patching single
        // dots.
        switch (p_type)
        {
            case (int)OperateType.Res_UnlockWorld:
                SetWorldLevelList();
                break;

            case (int)OperateType.Res_UpLoadWorldData:
                SetWorldLevelList();
                break;
        }
    }

    /// <summary>
    /// Counts the disks with status 1. The caller adds 1 to the result for the controller index, so
    /// a level with 0 disks still selects index 1, leaving 0 for the locked look.
    /// </summary>
    int WorldLevelDiskCount(LevelItemStatus p_level)
    {
        int count = 0;

        List<DiskStatus> list = p_level.dsList;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].status == 1)
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Recomputes isOpen, then rebuilds the grid from scratch: one unlock button followed by
    /// pagecount pages of 20 dots.
    /// </summary>
    void SetWorldLevelList()
    {
        Config_chapter lockChapter = NetConfigManager.chapterManager.GetData(3001007);
        isOpen = false;
        if (lockChapter != null)
        {
            string lockpath = lockChapter.level_lock;
            isOpen = GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.Story, lockpath) != null;
        }

        WorldLevelList.RemoveChildren();

        List<Config_worldunlock> data = NetConfigManager._worldunlockManager.datas;

        // Finds the index of the player's current unlock id in the unlock config; if it is absent,
        // t_temp ends as the last index. With three entries and a match on the second, t_temp is 1
        // and pagecount is 2; with no match, t_temp is 2 and pagecount is 3.
        int t_temp = 0;
        int t_local = GameData.worldlevel_unlock;
        for (int i = 0; i < data.Count; i++)
        {
            if (data[i].unlock_id == t_local)
            {
                t_temp = i;

                break;
            }
            t_temp = data.Count - 1;
        }

        List<Config_worldlevel> t_worldLevel = NetConfigManager.worldlevelManager.datas;

        pagecount = t_temp + 1;

        SUI_gk_world_main_1_lock sui_bt = (SUI_gk_world_main_1_lock)WorldLevelList.AddItemFromPool("ui://6ety8u7axkku1d");
        // Reaching the last unlock entry shows the button's state 1. Earlier entries show the
        // player's disk balance and the next entry's unlock price. A click sends UnlockWorldLevel,
        // and the Res_UnlockWorld response triggers a rebuild.
        if (t_temp == (data.Count - 1))
        {
            sui_bt.m_c1.SetSelectedIndex(1);
        }
        else
        {
            sui_bt.m_c1.SetSelectedIndex(0);

            sui_bt.m_font_02.text = RoleData.world_disk.ToString();
            sui_bt.m_font_04.text = data[t_temp].unlock_price.ToString();
        }

        sui_bt.m_font_01.text = GetString("button_39");
        sui_bt.onClick.Add(() =>
        {
            AudioManager.ButtonClick();

            SendRequestManager.GetInstance().UnlockWorldLevel();
        });

        for (int i = 0; i < pagecount; i++)
        {
            SUI_gk_world_main_1 obj = (SUI_gk_world_main_1)WorldLevelList.AddItemFromPool("ui://6ety8u7al9kr1c");
            obj.m_c1.SetSelectedIndex(1);

            int t_levelIndex = 0;
            // Each page has children named gk_dian_01_1 through gk_dian_01_20.
            for (int j = 1; j < 21; j++)
            {
                SUI_gk_dian_01 Gobject = (SUI_gk_dian_01)obj.GetChild("gk_dian_01_" + j);
                Gobject.m_c1.SetSelectedIndex(0);

                // Pages are numbered from the top down. With pagecount 2, the first page (i=0)
                // shows levels 21–40 and the second shows levels 1–20. t_worldLevel is indexed by
                // level minus 1, so it must hold at least 20 × pagecount entries.
                t_levelIndex = j + 20 * (pagecount - 1 - i);
                Gobject.m_font_01.text = t_levelIndex.ToString();

                Gobject.onClick.Clear();
                Gobject.onClick.Add(() =>
                {
                    AudioManager.ButtonClick();

                    // t_levelIndex is one variable shared by every dot's handler, so each click
                    // re-reads its own level number from the dot's label before using it.
                    t_levelIndex = int.Parse(Gobject.m_font_01.text);
                    // State 1 fetches the level data, shows the creator's head and flag, moves
                    // this dot to selected state 2 and returns the previously selected dot to
                    // state 1. State 2 fetches again and opens the save popup. State 0 does
                    // nothing here.
                    if (Gobject.m_c1.selectedIndex == 1)
                    {
                        FuiController.OpenSLoading();
                        GameGetDataManager.GetInstance().GetLevelData(t_worldLevel[t_levelIndex - 1].worldlevel_id, (p_data) =>
                        {
                            FuiController.CloseSLoading();
                            // A null result from GetLevelData shows notice_133 and leaves the
                            // dot's state unchanged.
                            if (p_data == null)
                            {
                                FuiController.TipsPop("notice_133");
                            }
                            else
                            {
                                if (_lastClick_Gobject != null)
                                    _lastClick_Gobject.m_c1.selectedIndex = 1;

                                _lastClick_Gobject = Gobject;
                                Gobject.m_c1.selectedIndex = 2;

                                Gobject.m_zzq_tx.url = GameStringUrl.HeadByID(int.Parse(p_data.creator_head));
                                Gobject.m_zzq_flag.url = GameStringUrl.CountryByID(int.Parse(p_data.creator_country));
                            }
                        });
                    }
                    else if (Gobject.m_c1.selectedIndex == 2)
                    {
                        FuiController.OpenSLoading();
                        GameGetDataManager.GetInstance().GetLevelData(t_worldLevel[t_levelIndex - 1].worldlevel_id, (p_data) =>
                        {
                            FuiController.CloseSLoading();
                            if (p_data == null)
                            {
                                FuiController.TipsPop("notice_133");
                            }
                            else
                            {
                                FuiController.OpenSavePop(p_data, t_levelIndex, t_worldLevel[t_levelIndex - 1].world_id);
                            }
                        });
                    }
                });

                // While the world is locked, every dot looks locked. The dot just after the last
                // played level (or level 1) is scrolled to, and its click is replaced by a
                // notice_203 tip.
                if (!isOpen)
                {
                    Gobject.m_c1.SetSelectedIndex(0);
                    Gobject.m_c2.SetSelectedIndex(0);
                    if ((t_levelIndex - 2 >= 0 && GameData.worldLevelItemStatusDict_get.ContainsKey(t_worldLevel[t_levelIndex - 2].world_id.ToString())) || (t_levelIndex - 1) == 0)
                    {
                        WorldLevelList.scrollPane.SetPosY(Gobject.y, true);
                        Gobject.onClick.Clear();
                        Gobject.onClick.Add(() =>
                        {
                            FuiController.TipsPop("notice_203", null, null);
                        });
                    }
                }
                else
                {
                    // Played levels are those whose world_id appears in
                    // worldLevelItemStatusDict_get; they become selectable and show their disk
                    // count.
                    if (GameData.worldLevelItemStatusDict_get.ContainsKey(t_worldLevel[t_levelIndex - 1].world_id.ToString()))
                    {
                        Gobject.m_c1.SetSelectedIndex(1);
                        Gobject.m_c2.SetSelectedIndex(WorldLevelDiskCount(GameData.worldLevelItemStatusDict_get[t_worldLevel[t_levelIndex - 1].world_id.ToString()]) + 1);
                    }
                    else
                    {
                        // The first unplayed level after a played one (or level 1) becomes
                        // selectable and is scrolled to. Its click is fired in code, which fetches
                        // its data and selects it. When several dots match, the last one processed
                        // sets the final scroll position.
                        if ((t_levelIndex - 2 >= 0 && GameData.worldLevelItemStatusDict_get.ContainsKey(t_worldLevel[t_levelIndex - 2].world_id.ToString())) || (t_levelIndex - 1) == 0)
                        {
                            Gobject.m_c1.SetSelectedIndex(1);
                            WorldLevelList.scrollPane.SetPosY(Gobject.y, true);
                            Gobject.onClick.Call();  
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Page 2 is the world page. Its first visit builds the grid and clears the flag before the
    /// controller switches. The page change is reported to FuiController as {1, 0, i}.
    /// </summary>
    void Story_ChangePage(int i)
    {
        if (i == 2 && m_WorldFirstInit)
        {
            Init_World();

            m_WorldFirstInit = false;
        }

        m_StoryController.SetSelectedIndex(i);
        FuiController.FuiChangePageCallBack(new int[] { 1, 0, i });

        if(i == 2)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_1_WorldTitle, "0", 0, "0");
        }

    }

    /// <summary>
    /// The button shows only when ads are on and today's level-ad count is below the limit. The
    /// click handler added here only plays the button sound.
    /// </summary>
    public void InitStoryAd()
    {
        if (GameGate.AdOpen && GameData.TaskData.daily_level_ads < GameGetDataManager.GetInstance().LevelAdsCount)
        {
            m_StoryMode.m_adbutton.visible = true;
            m_StoryMode.m_adbutton.onClick.Add(() =>
            {
                AudioManager.ButtonClick();

            });
        }
        else
        {
            m_StoryMode.m_adbutton.visible = false;
        }
    }

    /// <summary>
    /// Needs level-ads config "1", and award_count must parse as an int or int.Parse throws.
    /// tempOldLife is zeroed before the lives are granted.
    /// </summary>
    public void OnClick_StoryAdResult()
    {
        Config_levelads _config = NetConfigManager.config_leveladsManager.GetData("1");
        if (_config == null)
            return;

        GameGetDataManager.tempOldLife = 0;

        GameGetDataManager.GetInstance().UpdateLife(int.Parse(_config.award_count), (b) =>
        {
            GameEventLog.ResInput(GameEventLog.ResInput_Type.Watch_viodeo, 0, 0, "0");
            LogRequestManager.GetInstace().VideoLog(1, "0", 0, "0");

            // The award request is async: its callback shows the item tip only on success, and
            // hides the ad button once today's count reaches the limit.
            GameGetDataManager.GetInstance().GetLevelAdsAward((_b) =>
            {
                if (_b)
                {
                    FuiController.TipsPop_Item((int)enGameCoinType.life, int.Parse(_config.award_count));
                }

                if (GameData.TaskData.daily_level_ads >= GameGetDataManager.GetInstance().LevelAdsCount)
                {
                    m_StoryMode.m_adbutton.visible = false;
                }
            });
            // These resource refreshes run right after the award request is sent, not after its
            // reply arrives.
            FuiController.ui_CreateMode.FlushRes();
            FuiController.ui_LevelMode.FlushRes();
        });
    }
}

/// <summary>
/// Shows the Z_Loading NullBg component as a full-screen panel at sorting order 3.
/// </summary>
public class FuiNullBgManager : FuiBaseSingleManager
{
    Spy.Z_Loading.SUI_NullBg m_Main;

    public FuiNullBgManager()
    {     
    }

    /// <summary>
    /// SetRoot is called after CreateUI, and the ui is then cast to the generated NullBg type.
    /// </summary>
    public override void Init()
    {
        m_mainView = gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Loading";
        m_mainView.componentName = "NullBg";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_mainView.SetSortingOrder(3, true);
        SetRoot();

        m_Main = (Spy.Z_Loading.SUI_NullBg)m_mainView.ui;
    }

    public void Init(string str)
    { 
        
    }

    public override void OnOpenPanel()
    {
        base.OnOpenPanel();
    }

    public override void OnClosePanel()
    {
        base.OnClosePanel();
    }
}

/// <summary>
/// Same setup as FuiNullBgManager, for the Z_Main NullButtonFullScreen component. Here the view is
/// exposed publicly through m_Main.
/// </summary>
public class FuiNullButtonManager : FuiBaseSingleManager
{
    public Spy.Z_Main.SUI_NullButtonFullScreen m_Main;

    public FuiNullButtonManager()
    {
    }

    public override void Init()
    {
        m_mainView = gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Main";
        m_mainView.componentName = "NullButtonFullScreen";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_mainView.SetSortingOrder(3, true);
        SetRoot();

        m_Main = (Spy.Z_Main.SUI_NullButtonFullScreen)m_mainView.ui;
    }
}

/// <summary>
/// Shows a player's profile board and a list of that player's uploaded levels. m_Chit selects the
/// sorting-order band and is passed on to the share and level-info popups. m_OldItem is the
/// currently expanded list item, or null when none is expanded.
/// </summary>
public class FuiPlayerInfoManager : FuiBaseSingleManager
{
    Spy.Z_Ranking.SUI_friend_ban_main_01 m_Main;
    Spy.Z_Player.SUI_player_ban_002 m_Databoard;
    GList m_List;

    OtherRoleData m_Data;
    bool m_Chit;

    Spy.Z_Ranking.SUI_friend_ban_all m_OldItem;

    public FuiPlayerInfoManager()
    { 
    }
    
    /// <summary>
    /// Clicking the background or the close button closes the panel.
    /// </summary>
    public override void Init()
    {
        m_mainView = gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Ranking";
        m_mainView.componentName = "friend_ban_main_01";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_Main = (Spy.Z_Ranking.SUI_friend_ban_main_01)m_mainView.ui;
        SetRoot();

        m_Databoard = (Spy.Z_Player.SUI_player_ban_002)m_Main.m_n1.m_data;
        m_List = m_Main.m_n1.m_list_01;
    
        m_Main.m_bg.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            OnClosePanel();
        });

        m_Main.m_n1.m_friend_button_close01.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            OnClosePanel();
        });
    }

    /// <summary>
    /// Stores the player and the chit flag, rebuilds the board and list, and raises the panel to
    /// its upper order. The friend state is found by scanning friendListDict for a matching
    /// role_b_uid.
    /// </summary>
    public void Flush(OtherRoleData data, bool chit)
    {
        m_Chit = chit;
        m_Data = data;
        FlushData();
        SetOrder(true);

        Spy.Z_Player.SUI_player_ban_002 infoData = (Spy.Z_Player.SUI_player_ban_002)m_Main.m_n1.m_data;

        bool isFriend = false;
        foreach (KeyValuePair<int, FriendsList> item in GameNetData.friendListDict)
        {
            if (item.Value.role_b_uid == data.uid)
            {
                isFriend = true;
                break;
            }
        }

        // The c1 states are: 3 for your own profile, 2 for a friend, 0 for anyone else; the
        // add-friend button sets 1.
        if (data.uid != RoleData.uid)
        {
            infoData.m_c1.SetSelectedIndex(isFriend ? 2 : 0);
        }
        else
        {
            infoData.m_c1.SetSelectedIndex(3);
        }

        infoData.m_friend_button_tianjia.onClick.Add(BtAddFriendCallback);
        infoData.m_friend_button_yichu.onClick.Add(BtDeleteFriendCallbck);
    }

    void FlushData()
    {
        FuiLevelModeManager.InitPlayerData(m_Databoard, m_Data);
        
        m_List.RemoveChildrenToPool();

        // A null or empty upload record leaves the list empty and opens no loading overlay.
        if (m_Data.uploadLevelRecord == null || m_Data.uploadLevelRecord == string.Empty)
        {
            return;
        }

        // The record is a JSON map from level key to flag; only keys whose flag is 1 are
        // downloaded. For example, {"101":1,"102":0} downloads ["101"].
        Dictionary<string, AHInt> dic = JsonMapper.ToObject<Dictionary<string, AHInt>>(m_Data.uploadLevelRecord);
        List<string> list = new List<string>();

        foreach (KeyValuePair<string, AHInt> item in dic)
        {
            if ((int)item.Value == 1)
            {
                list.Add(item.Key);
            }
        }

        // The loading overlay opened here is closed by AddItemList once the downloaded levels have
        // been added.
        FuiController.OpenSLoading();
        DownloadLevelListClass.StartDownloadLevelData(list, AddItemList, true);
    }

    void AddItemList(List<LevelData> datalist)
    {
        for (int i = 0; i < datalist.Count; i++)
        {
            AddItem(datalist[i]);
        }

        FuiController.CloseSLoading();
    }

    void AddItem(LevelData data)
    {
        Spy.Z_Ranking.SUI_friend_ban_all obj = (Spy.Z_Ranking.SUI_friend_ban_all)m_List.AddItemFromPool("ui://22m39x7kb3s23h");
        InitItem(obj, data);
    }

    /// <summary>
    /// The button's name is used as a flag: "0" means the comments are not loaded yet, "1" means
    /// they are. It is reset to "0" here because list items come from a pool.
    /// </summary>
    void InitItem(Spy.Z_Ranking.SUI_friend_ban_all obj, LevelData data)
    {
        long id = data.level_id;

        obj.m_friend_ban_01.m_Button.name = "0";
        obj.m_friend_ban_023.m_c1.SetSelectedIndex(1);

        obj.m_friend_ban_01.m_font_01.text = "" + data.local_id;
        obj.m_friend_ban_01.m_font_02.text = "" + data.level_id;
        obj.m_friend_ban_01.m_font_03.text = "" + data.name;
        obj.m_friend_ban_01.m_ranking_button2_zan.m_font_02.text = "" + data.praise_count;

        obj.m_friend_ban_01.m_ranking_button2_fenxiang.onClick.Clear();
        obj.m_friend_ban_01.m_ranking_button2_fenxiang.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            FuiController.OpenEmailShare(data.level_id, m_Chit);
        });

        obj.m_friend_ban_01.m_Button.onClick.Clear();
        obj.m_friend_ban_01.m_Button.onClick.Add(() =>
        {
            // The first click downloads the level's comments, fills them in, sets the flag and
            // then expands the item. Later clicks only toggle the expansion.
            if (obj.m_friend_ban_01.m_Button.name == "0")
            {
                GameGetDataManager.GetInstance().DownloadLevelWords(id, (_wl) => {
                    FuiLevelModeManager.InitLevelData_Words(obj.m_friend_ban_023.m_friend_ban_02, _wl, id);

                    obj.m_friend_ban_01.m_Button.name = "1";

                    OpenItem_CallBack(obj);
                }, true);
            }
            else
            {
                OpenItem_CallBack(obj);
            }
        });

        obj.m_friend_ban_023.m_friend_ban_03.m_ranking_button2_xiangqing.onClick.Clear();
        obj.m_friend_ban_023.m_friend_ban_03.m_ranking_button2_xiangqing.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            Down();
            FuiController.OpenLevelInfo(data, m_Chit);
        });

        obj.m_friend_ban_023.m_friend_ban_03.m_ranking_button2_tiaozhan.onClick.Clear();
        obj.m_friend_ban_023.m_friend_ban_03.m_ranking_button2_tiaozhan.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            DownloadLevelAndPlay.StartDownloadLevel(data.level_id, 0, enPlayMode_Path.History);
        });

        obj.m_friend_ban_023.m_friend_ban_03.m_ranking_button2_shoucang.onClick.Clear();
        obj.m_friend_ban_023.m_friend_ban_03.m_ranking_button2_shoucang.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            UserDATAManager.GetInstance().Collection(data.level_id, () => { obj.m_friend_ban_023.m_friend_ban_03.m_ranking_button2_shoucang.m_c1.SetSelectedIndex(1); });
        });

        obj.m_friend_ban_01.m_ranking_button2_zan.onClick.Add(() =>
        {
        });

        // Praise and trample counts are passed to InitLevelData_Evaluation along with the praise
        // button.
        FuiLevelModeManager.InitLevelData_Evaluation(data.level_id + "", obj.m_friend_ban_01.m_ranking_button2_zan, null, data.praise_count, data.trample_count);
        
        obj.m_friend_ban_01.m_ranking_button2_fenxiang.m_font_02.text = GetString("button_5");
        obj.m_friend_ban_023.m_friend_ban_03.m_ranking_button2_shoucang.m_button.m_font_02.text = GameStringManager.GetString("button_30");
        obj.m_friend_ban_023.m_friend_ban_03.m_ranking_button2_shoucang.m_unbutton.m_font_02.text = GameStringManager.GetString("button_31");
        obj.m_friend_ban_023.m_friend_ban_03.m_ranking_button2_xiangqing.m_font_02.text = GameStringManager.GetString("button_25");
        obj.m_friend_ban_023.m_friend_ban_03.m_ranking_button2_tiaozhan.m_font_02.text = GameStringManager.GetString("button_18");      
        obj.m_friend_ban_023.m_friend_ban_02.m_ranking_button2_liuyan.m_font_02.text = GameStringManager.GetString("button_40");
    }

    /// <summary>
    /// Works as an accordion. The expanded item always plays its transition in reverse. A different
    /// item then becomes current and plays forward, while clicking the current item collapses it
    /// and clears m_OldItem. Clicking A, then B, reverses A and opens B.
    /// </summary>
    void OpenItem_CallBack(Spy.Z_Ranking.SUI_friend_ban_all obj)
    {
        if (m_OldItem != null)
        {
            m_OldItem.m_friend_ban_023.m_t1.PlayReverse();
        }

        if (m_OldItem != obj)
        {
            m_OldItem = obj;
            AudioManager.ItemDown();
            m_OldItem.m_friend_ban_023.m_t1.Play();
        }
        else
        {
            m_OldItem = null;
        }
    }

    /// <summary>
    /// Drops the panel to its base order before the level-info popup opens.
    /// </summary>
    void Down()
    {
        SetOrder(false);
    }

    /// <summary>
    /// With m_Chit the order is 7, or 8 when first is true; without it, the order is 3 or 4.
    /// </summary>
    public void SetOrder(bool first)
    {
        if (m_Chit)
        {
            InitOrder(7 + (first ? 1 : 0));
        }
        else
        {
            InitOrder(3 + (first ? 1 : 0));
        }
    }

    public override void OnClosePanel()
    {
        // Clearing the expanded item stops the next open from reversing an item that no longer
        // belongs to the list.
        m_OldItem = null;
        base.OnClosePanel();
    }

    /// <summary>
    /// Sends a MakeFriend email to the player's uuid, then switches the board to state 1 at once
    /// without waiting for a reply.
    /// </summary>
    void BtAddFriendCallback()
    {
        AudioManager.ButtonClick();
        ZENDENOR.GameSceneNetManager.GetInstance().SendEmail(m_Data.uuid, string.Empty, (int)EmailType.MakeFriend);

        var t_n1Data = ((Spy.Z_Player.SUI_player_ban_002)m_Main.m_n1.m_data);

        t_n1Data.m_c1.selectedIndex = 1;

    }

    /// <summary>
    /// Resets the board to the non-friend state before the delete request is sent by uid.
    /// </summary>
    void BtDeleteFriendCallbck()
    {
        AudioManager.ButtonClick();

        var t_n1Data = ((Spy.Z_Player.SUI_player_ban_002)m_Main.m_n1.m_data);

        t_n1Data.m_c1.selectedIndex = 0;

        GameSceneNetManager.GetInstance().DeleteFriend(m_Data.uid);
    }

    public override void FlushString()
    {
        Spy.Z_Ranking.SUI_friend_ban_main_01_1 n1Data = m_Main.m_n1;

        n1Data.m_font_14.text = GetString("title_91");

        base.FlushString();
    }
}

/// <summary>
/// Shows a percentage counter. SetValue sets the target, and the Counter coroutine moves the shown
/// value toward it until it reaches 100. OverCallBack is static, so one pending completion callback
/// is shared by all instances.
/// </summary>
public class FuiProgressLoadingManager : FuiBaseSingleManager
{
    Spy.Z_Loading.SUI_BLoading_main m_Main;
    GTextField m_bar;
    public CallBack_0 CallBack;
    int m_MaxValue;

    public static CallBack_0 OverCallBack;

    public FuiProgressLoadingManager()
    {
    }

    public override void Init()
    {
        m_mainView = gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Loading";
        m_mainView.componentName = "BLoading_main";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        SetRoot();

        m_Main = (Spy.Z_Loading.SUI_BLoading_main)m_mainView.ui;
        m_bar = m_Main.m_loading_quan_01.m_font_01;
    }

    /// <summary>
    /// Calls made while the panel's GameObject is inactive are ignored, so a target set before
    /// opening is lost.
    /// </summary>
    public void SetValue(int value)
    {
        if (!gameObject.activeSelf)
        {
            return;
        }

        m_MaxValue = value;
    }

    IEnumerator Counter()
    {
        int current = 0;

        m_Main.m_loading_quan_01.m_t0.Play();
        m_Main.m_t0.Play();

        // Each step adds a tenth of the remaining gap, clamped to between 1 and 10, and never
        // passes the target. With a target of 100 from 0, the steps are 10, then 9, and so on,
        // ending at 1 per step. A gap of 15 also gives 1 because of integer division. The loop
        // ends only at 100, so the panel stays open until the target reaches 100.
        while (current < 100)
        {
            if (current < m_MaxValue)
            {
                current += Mathf.Clamp((m_MaxValue - current) / 10, 1, 10);
                current = Mathf.Clamp(current, 0, m_MaxValue);

                SetValueFormat(current);
            }

            // Waits for about one frame's duration between steps.
            yield return new WaitForSeconds(Time.deltaTime);
        }

        OnClosePanel();
    }

    /// <summary>
    /// Resets the text and the target, runs OverCallBack once and clears it, then closes through
    /// the base class.
    /// </summary>
    public override void OnClosePanel()
    {
        SetValueFormat(0);
        m_MaxValue = 0;

        if (OverCallBack != null)
        {
            OverCallBack();
        }

        OverCallBack = null;  

        base.OnClosePanel();
    }

    void SetValueFormat(int value)
    {
        m_bar.text = string.Format("{0}%", value);
    }

    /// <summary>
    /// Picks a tip before opening. Every open starts a new Counter coroutine.
    /// </summary>
    public override void OnOpenPanel()
    {
        RandomTips();
        base.OnOpenPanel();
        StartCoroutine(Counter());
    }

    void RandomTips()
    {
        // A missing tips manager or list blanks the tip text. An empty list leaves the previous
        // text in place.
        if (NetConfigManager.config_string_tipsManager == null || NetConfigManager.config_string_tipsManager.datas == null)
        {
            m_Main.m_tipsText.text = string.Empty;
            return;
        }

        List<Config_string_tips> datas = NetConfigManager.config_string_tipsManager.datas;
        if (datas.Count == 0)
        {
            return;
        }

        // The int overload of Random.Range excludes the upper bound, so the index is always valid.
        int t_randomIndex = UnityEngine.Random.Range(0, datas.Count);
        m_Main.m_tipsText.text = GameStringManager.GetString(datas[t_randomIndex].id);
    }
}
