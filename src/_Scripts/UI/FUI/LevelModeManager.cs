/*
 * Builds and refreshes the rows of several FairyGUI panels: the "wujie" ranking list, the friend
 * and friend-request lists, the player profile boards and hero rows, and the activity tab bar with
 * its badge. Rows come from pooled list items, and each list is emptied to the pool before it is
 * refilled. Friend rows share two caches keyed by uid. _roleDataCache holds fetched role data,
 * with a null entry meaning a download has been requested. _banCache lists the rows shown for a
 * uid whose data is not cached yet. Player panels must be assigned before any refresh, because
 * FlushPlayerList and the hero rows read m_PlayerMain and m_EditorPlayerMain directly.
 */
using System;
using System.Collections.Generic;

using FairyGUI;
using UnityEngine;

using ZENDENOR;
using Spy.Z_Ranking;
using Spy.Z_Huodong;
using Spy.Z_Player;


public partial class FuiLevelModeManager : FuiBaseSingleManager
{
    #region 基础初始化方法
    /// <summary>
    /// 这是在初始化排行榜数据
    /// </summary>
    /// <param name="datalist"></param>
    void InitSaveData_List_Rank_wujie(List<LevelRankData> datalist)
    {
        // The old "wujie" temp entry, the lookup dictionary and the pooled rows are all cleared
        // before the null check, so a failed load still leaves an empty list and no cached entry.
        GameGetDataManager.GetInstance().RemoveItemForTemp("wujie");
        m_List_Rank_wujie_Dic.Clear();
        m_List_Rank_wujie.RemoveChildrenToPool();
        // On null input the loading mask is closed and the error is shown. The method returns
        // before m_CallBack_InitOver_wujie is cleared, so a pending callback survives for the next
        // successful load.
        if (datalist == null)
        {
            FuiController.CloseConnectLoading();
            UnityEngine.Debug.LogError("InitSaveData_List_Rank_wujie 失败");
            FuiController.TipsPop("InitSaveData_List_Rank_wujie 失败");
            return;
        }
        for (int i = 0; i < datalist.Count; i++)
        {
            SUI_ranking_ban_paiming_all item = m_List_Rank_wujie.AddItemFromPool("ui://22m39x7ktung16") as SUI_ranking_ban_paiming_all;
            // Rank is 1-based from list order, so the first entry shows 1, and challenge_count is
            // passed through as the row's score value.
            InitSaveData_List_Rank_Save_2(item, datalist[i], i + 1, datalist[i].challenge_count, m_List_Rank_wujie_Dic, 0, "wujie");
        }
        // The filled dictionary is published under the same "wujie" key that was removed at the
        // start of this method.
        GameGetDataManager.GetInstance().AddItemForTemp("wujie", m_List_Rank_wujie_Dic);
        if (m_CallBack_InitOver_wujie != null)
        {

            m_CallBack_InitOver_wujie(datalist);
        }
        // The callback fires at most once per assignment. It is reset even when it was null, so a
        // later reload does not repeat it.
        m_CallBack_InitOver_wujie = null;
    }

    /// <summary>
    /// Fills one friend row from a FriendsList entry and uses role_b_uid as the key for the row,
    /// the click button and both caches.
    /// </summary>
    void InitSaveData_List_Friends_Save_1(SUI_friend_ban_paiming obj, int p_rank, FriendsList data,
        Dictionary<string, SUI_friend_ban_paiming> dic, int style, string select)
    {
        obj.name = data.role_b_uid.ToString();
        // A repeated uid keeps the first row in the dictionary, while later rows are still drawn
        // but cannot be found by name.
        if (!dic.ContainsKey(obj.name))
            dic.Add(obj.name, obj);
        // The inner button carries the uid as its name because the shared click callback reads
        // context.sender.name to find the row and its role data.
        obj.m_ranking_button_kong03.name = data.role_b_uid.ToString();
        // Set replaces any handler the pooled button already has, so a reused row does not open
        // two popups.
        obj.m_ranking_button_kong03.onClick.Set((EventContext context) =>
        {
            AudioManager.ButtonClick();
            InitSaveData_List_Friends_Save_1_CallBack(dic, select, context);
        });
        obj.m_c1.SetSelectedIndex(style);
        obj.m_font_01.text = p_rank.ToString();
        obj.m_font_02.text = data.role_b_nickname;
        obj.m_font_04.text = data.lv.ToString();
        // Login time plus seconds since startup approximates the current time. With a 10:00 login
        // and 3 hours of play it gives 13:00, and a heart sent at 09:00 the same day gives state 0
        // instead of 3.
        DateTime loginDate = Timestamp.ConvertTimestampToDateTime(LoginHttpInfo.loginTime).AddSeconds(Time.realtimeSinceStartup);
        DateTime sendHeartDate = Timestamp.ConvertTimestampToDateTime(data.lastSendHeartTime);

        //设置是否已经送过心了

        obj.m_c2.selectedIndex = loginDate.Date == sendHeartDate.Date ? 0 : 3;

        // A key with a null value means the download is still pending, so that case falls into the
        // else branch and the row is shown blank.
        if (_roleDataCache.ContainsKey(data.role_b_uid) && _roleDataCache[data.role_b_uid] != null)
        {
            Debug.Log(_roleDataCache[data.role_b_uid]);
            obj.m_zzq_tx.url = GameStringUrl.HeadByID(int.Parse(_roleDataCache[data.role_b_uid].head));
            obj.m_zzq_flag.url = GameStringUrl.CountryByID(int.Parse(_roleDataCache[data.role_b_uid].country));
        }
        else
        {
            // Every row shown for a uid without data is remembered here, so one uid can collect
            // several rows.
            if (!_banCache.ContainsKey(data.role_b_uid))
                _banCache.Add(data.role_b_uid, new List<SUI_friend_ban_paiming>());
            _banCache[data.role_b_uid].Add(obj);
            obj.m_zzq_tx.url = string.Empty;
            obj.m_zzq_flag.url = string.Empty;
        }

        // The heart state is set to 0 locally right after the send call, without waiting for any
        // reply.
        obj.m_friend_button_xin.onClick.Set(() =>
        {
            AudioManager.ButtonClick();
            BtSendHeartCallback(data);
            obj.m_c2.selectedIndex = 0;
        });
        // Adding the null entry right after the request keeps later rows for the same uid from
        // requesting again. System ids are never requested and get no entry.
        if (!GameNetData.IsSystemId(data.role_b_uid) && !_roleDataCache.ContainsKey(data.role_b_uid))
        {
            GameSceneNetManager.GetInstance().DownLoadRoleData(false, data.role_b_uid);
            _roleDataCache.Add(data.role_b_uid, null);
        }
    }

    /// <summary>
    /// Fills a friend-request row from a mail, keyed by emailid, with the sender's role data taken
    /// from the source field.
    /// </summary>
    void InitSaveData_List_Friends_Save_2(SUI_friend_ban_paiming obj, MsgEmail p_data,
        Dictionary<string, SUI_friend_ban_paiming> dic, int style, string select)
    {
        obj.name = p_data.emailid.ToString();
        // Add throws if the same emailid is already in the dictionary, so each mail may appear
        // only once per refill.
        dic.Add(obj.name, obj);
        // Style 0 makes the whole row selectable, and style 2 switches the second controller to
        // state 1.
        switch (style)
        {
            case 0:
                obj.onClick.Add((EventContext context) =>
                {
                    AudioManager.ButtonClick();
                    InitSaveData_List_Friends_Save_1_CallBack(dic, select, context);
                });
                break;
            case 2:
                obj.m_c2.SetSelectedIndex(1);
                break;
            default:
                break;
        }
        obj.m_c1.SetSelectedIndex(style);
        // Unlike the friend overload, a pending null entry here leaves the texts and icons as they
        // were instead of clearing them.
        if (_roleDataCache.ContainsKey(p_data.source))
        {
            if (_roleDataCache[p_data.source] != null)
            {
                obj.m_font_02.text = _roleDataCache[p_data.source].nickname;
                obj.m_font_04.text = _roleDataCache[p_data.source].lv.ToString();
                obj.m_zzq_tx.url = GameStringUrl.HeadByID(int.Parse(_roleDataCache[p_data.source].head));
                obj.m_zzq_flag.url = GameStringUrl.CountryByID(int.Parse(_roleDataCache[p_data.source].country));
            }
        }
        else
        {
            if (!_banCache.ContainsKey(p_data.source))
                _banCache.Add(p_data.source, new List<SUI_friend_ban_paiming>());
            _banCache[p_data.source].Add(obj);
            obj.m_zzq_tx.url = string.Empty;
            obj.m_font_02.text = string.Empty;
            obj.m_font_04.text = string.Empty;
            obj.m_zzq_flag.url = string.Empty;
        }
        obj.m_friend_button_open.onClick.Add(() =>
        {
            AudioManager.ButtonClick();  
            BtFriendRequestAgreeCallback(p_data, obj);
        });
        obj.m_friend_button_close.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            BtFriendRequestRefuseCallback(p_data, obj);
        });

        // Same request-once rule as for friends: the null entry marks the source as already being
        // fetched.
        if (!GameNetData.IsSystemId(p_data.source) && !_roleDataCache.ContainsKey(p_data.source))
        {
            GameSceneNetManager.GetInstance().DownLoadRoleData(false, p_data.source);
            _roleDataCache.Add(p_data.source, null);
        }
        obj.m_font_05.text = GetString(Key_Notice.notice_201);
        obj.m_font_06.text = GetString(Key_Notice.notice_202);
    }


    /// <summary>
    /// This overload is the one InitSaveData_List_Friends_request calls, because overload
    /// resolution picks it for a MsgEmail argument with a Dictionary and style and select strings.
    /// </summary>
    void InitSaveData_List_Friends_Save_1(SUI_friend_ban_paiming obj, MsgEmail data,
        Dictionary<string, SUI_friend_ban_paiming> dic, int style, string select)
    {
        obj.name = data.ToString();
        dic.Add(obj.name, obj);
        switch (style)
        {
            case 0:
                obj.onClick.Add((EventContext context) =>
                {
                    InitSaveData_List_Friends_Save_1_CallBack(dic, select, context);
                });
                break;
            case 2:
                break;
            default:
                break;
        }
        obj.m_c1.SetSelectedIndex(style);
        obj.m_font_01.text = string.Empty + data.ToString();
        obj.m_font_02.text = "名字_" + data.ToString();
        obj.m_font_04.text = string.Empty + 10;
    }

    /// <summary>
    /// Moves the highlight of one list (tag "list" or "request") to the clicked row and opens the
    /// friend info popup for it.
    /// </summary>
    void InitSaveData_List_Friends_Save_1_CallBack(Dictionary<string, SUI_friend_ban_paiming> dic,
        string selectstr, EventContext context)
    {
        string p_str = context.sender.name;
        // The sender's name must be a key of the dictionary, otherwise the indexer throws before
        // anything changes.
        SUI_friend_ban_paiming select = dic[p_str];
        SUI_friend_ban_paiming select_str = GetSaveData_List_Friends_Save_1_Select(selectstr);
        // The previous selection is null on the first click and for any tag other than "list" or
        // "request".
        if (select_str != null)
            select_str.m_c1.SetSelectedIndex(0);
        select_str = select;
        select_str.m_c1.SetSelectedIndex(1);
        SetSaveData_List_Friends_Save_1_Select(selectstr, select_str);

        // The uid must be a key of _roleDataCache, otherwise the indexer throws. The value may
        // still be null while its download is pending.
        FuiController.OpenInfoPop(FuiInfoPopManager.m_Tag.friend,_roleDataCache[long.Parse(p_str)]);
    }

    void OnClickSaveData_List_Friends_Save_1(SUI_friend_ban_paiming obj)
    {

    }

    /// <summary>
    /// Only the "list" and "request" tags have a slot, and other tags are ignored, so their
    /// selection is never remembered.
    /// </summary>
    void SetSaveData_List_Friends_Save_1_Select(string tag, SUI_friend_ban_paiming select)
    {
        switch (tag)
        {
            case "list":
                m_List_Friends_list_Select = select;
                break;
            case "request":
                m_List_Friends_request_Select = select;
                break;
            default:
                break;
        }
    }

    SUI_friend_ban_paiming GetSaveData_List_Friends_Save_1_Select(string tag)
    {
        switch (tag)
        {
            case "list":
                return m_List_Friends_list_Select;
            case "request":
                return m_List_Friends_request_Select;
            default:
                return null;
        }
    }

    /// <summary>
    /// 这里是在初始化好友数据
    /// </summary>
    /// <param name="datalist"></param>
    void InitSaveData_List_Friends_list(List<int> datalist)
    {
        m_List_Friends_list_Dic.Clear();
        m_List_Friends_list.RemoveChildrenToPool();
        for (int i = 1; i <= 10; i++)
        {
            SUI_friend_ban_paiming item = m_List_Friends_list.AddItemFromPool("ui://22m39x7kfm3y1y") as SUI_friend_ban_paiming;
        }
    }

    /// <summary>
    /// datalist must not be null, because Count is read without a check.
    /// </summary>
    void InitSaveData_List_Friends_request(List<MsgEmail> datalist)
    {
        m_List_Friends_request_Dic.Clear();
        m_List_Friends_request.RemoveChildrenToPool();

        for (int i = 0; i < datalist.Count; i++)
        {
            SUI_friend_ban_paiming item = m_List_Friends_request.AddItemFromPool("ui://22m39x7kfm3y1y") as SUI_friend_ban_paiming;
            // Rows use style 2 and the "request" selection slot.
            InitSaveData_List_Friends_Save_1(item, datalist[i], m_List_Friends_request_Dic, 2, "request");
        }
    }
    #endregion

    #region 人物数据
    /// <summary>
    /// 这是在初始化人物数据
    /// </summary>
    public void InitPlayerData()
    {
        // Both panels are assigned first because FlushPlayerData and FlushPlayerList read these
        // fields directly.
        m_PlayerMain = m_Main.m_player_main as SUI_player_main;
        m_EditorPlayerMain = FuiController.ui_CreateMode.m_PlayerMain;
        // The flag is set before the boards are filled, otherwise FlushPlayerData returns without
        // doing anything.
        m_PlayerDataInit_bool = true;
        // Each of these two calls refreshes both panels, so data and hero rows are built twice per
        // InitPlayerData.
        InitPlayerData(m_PlayerMain);
        InitPlayerData(m_EditorPlayerMain);
    }

    /// <summary>
    /// Player的初始化
    /// </summary>
    /// <param name="main"></param>
    void InitPlayerData(Spy.Z_Player.SUI_player_main main)
    {
        main = m_Main.m_player_main as SUI_player_main;
        main.m_list_01.scrollItemToViewOnClick = false;
        FlushPlayerData();
        FlushPlayerList();
    }
    public void InitPlayerHero()
    {
        m_PlayerMainHeroList = InitPlayerHero(m_PlayerMainHero);
        m_EditorPlayerMainHeroList = InitPlayerHero(m_EditorPlayerMainHero);
        if (RoleData.currentPersonage != null && RoleData.currentPersonage != string.Empty)
        {
            OnClick_SelectHero(RoleData.currentPersonage);
        }
    }
    /// <summary>
    /// 新UI_初始化
    /// </summary>
    public void FlushPlayerList()
    {
        // Each panel's list is rebuilt with a single hero item, and the same index is used to
        // fetch it from both lists.
        m_PlayerMain.m_list_01.RemoveChildrenToPool();
        m_EditorPlayerMain.m_list_01.RemoveChildrenToPool();

        int index = 0;
        index = InitBindData(m_PlayerMain.m_list_01);
        InitBindData(m_EditorPlayerMain.m_list_01);

        // The two hero containers are told apart by the names "0" and "1". They must be assigned
        // before InitPlayerHero, which builds rows into them.
        m_PlayerMainHero = m_PlayerMain.m_list_01.GetChildAt(index) as SUI_player_ban_hero;
        m_PlayerMainHero.name = "0";
        m_EditorPlayerMainHero = m_EditorPlayerMain.m_list_01.GetChildAt(index) as SUI_player_ban_hero;
        m_EditorPlayerMainHero.name = "1";

        InitPlayerHero();
    }

    /// <summary>
    /// Adds one hero container to an emptied list and returns 0, which is the position of that only
    /// child.
    /// </summary>
    int InitBindData(GList list)
    {
        int index;
        index = 0;
        SUI_player_ban_hero item = list.AddItemFromPool("ui://z97dadw3j16ok") as SUI_player_ban_hero;
        return index;
    }
    
    /// <summary>
    /// 这个是在刷新资产数据
    /// 也就是Player面板上边的那个大的板子
    /// </summary>
    void FlushPlayerData()
    {
        // Skips the refresh until InitPlayerData has set up the panels.
        if (!m_PlayerDataInit_bool)
            return;
        InitPlayerData(m_PlayerMain.m_player_ban_002);
        InitPlayerData(m_EditorPlayerMain.m_player_ban_002);
    }

    /// <summary>
    /// 初始化角色Player面板
    /// </summary>
    /// <param name="databoard"></param>
    public static void InitPlayerData(SUI_player_ban_002 databoard)
    {
        if (RoleData.uuid == string.Empty || RoleData.uuid == null)
            return;
        // State 3 is the own-profile state. The other overload uses the same value when the uid
        // matches the local player.
        databoard.m_c1.SetSelectedIndex(3);
        // int.Parse throws if head or country is not a number.
        databoard.m_zzq_tx.url = GameStringUrl.HeadByID(int.Parse(RoleData.head));
        databoard.m_zzq_flag.url = GameStringUrl.CountryByID(int.Parse(RoleData.country));
        databoard.m_font_01.text = string.Empty + RoleData.nickname;
        databoard.m_font_04.text = string.Empty + RoleData.disk;
        databoard.m_font_05.text = string.Empty + RoleData.life;
        databoard.m_font_06.text = string.Empty + RoleData.gold;
        databoard.m_font_07.text = string.Empty + RoleData.uploadLevelCount;
        databoard.m_font_08.text = string.Empty + RoleData.rolePraiseCount;
        databoard.m_font_09.text = string.Empty + RoleData.roleTrampleCount;
        databoard.m_font_10.text = string.Empty + RoleData.recruitThroughCount;
        databoard.m_font_11.text = string.Empty + RoleData.fastestCount;
        databoard.m_font_13.text = string.Empty + RoleData.uuid;
        databoard.m_font_12.text = GameStringManager.GetString(Key_Title.title_88);
        databoard.m_font_14.text = GameStringManager.GetString(Key_Common.common_16);
        databoard.m_font_15.text = GameStringManager.GetString(Key_Common.common_17);
        databoard.m_font_16.text = GameStringManager.GetString(Key_Common.common_18);
        databoard.m_font_17.text = GameStringManager.GetString(Key_Common.common_67);
        databoard.m_font_18.text = GameStringManager.GetString(Key_Common.common_71);
        (databoard.m_friend_button_tianjia as SUI_friend_button_tianjia).m_font_02.text = GameStringManager.GetString(Key_Button.button_66);
        databoard.m_ranking_button2_tianjia.m_font_02.text = GameStringManager.GetString(Key_Button.button_83);
        (databoard.m_friend_button_yichu as SUI_friend_button_yichu).m_font_02.text = GameStringManager.GetString(Key_Button.button_84);
    }

    /// <summary>
    /// Fills a board from another player's data. State 3 is used for the local player and state 2
    /// for a friend, with the friend check winning when both hold. Otherwise c1 keeps its previous
    /// state.
    /// </summary>
    public static void InitPlayerData(SUI_player_ban_002 databoard, OtherRoleData data)
    {
        if (data.uid == RoleData.uid) databoard.m_c1.SetSelectedIndex(3);
        if (isFriend(data.uid)) databoard.m_c1.SetSelectedIndex(2);
        databoard.m_zzq_tx.url = GameStringUrl.HeadByID(int.Parse(data.head));
        databoard.m_zzq_flag.url = GameStringUrl.CountryByID(int.Parse(data.country));
        databoard.m_font_01.text = string.Empty + data.nickname;
        databoard.m_font_04.text = string.Empty + data.disk;
        databoard.m_font_05.text = string.Empty + data.life;
        databoard.m_font_06.text = string.Empty + data.gold;
        databoard.m_font_07.text = string.Empty + data.uploadLevelCount;
        databoard.m_font_08.text = string.Empty + data.rolePraiseCount;
        databoard.m_font_09.text = string.Empty + data.roleTrampleCount;
        databoard.m_font_10.text = string.Empty + data.recruitThroughCount;
        databoard.m_font_11.text = string.Empty + data.fastestCount;
        databoard.m_font_13.text = string.Empty + data.uuid;
        databoard.m_font_12.text = GameStringManager.GetString(Key_Title.title_88);
        databoard.m_font_14.text = GameStringManager.GetString(Key_Common.common_16);
        databoard.m_font_15.text = GameStringManager.GetString(Key_Common.common_17);
        databoard.m_font_16.text = GameStringManager.GetString(Key_Common.common_18);
        databoard.m_font_17.text = GameStringManager.GetString(Key_Common.common_67);
        databoard.m_font_18.text = GameStringManager.GetString(Key_Common.common_71);
        (databoard.m_friend_button_tianjia as SUI_friend_button_tianjia).m_font_02.text = GameStringManager.GetString(Key_Button.button_66);
        databoard.m_ranking_button2_tianjia.m_font_02.text = GameStringManager.GetString(Key_Button.button_83);
        (databoard.m_friend_button_yichu as SUI_friend_button_yichu).m_font_02.text = GameStringManager.GetString(Key_Button.button_84);
    }

    /// <summary>
    /// Scans every FriendsList value for a matching role_b_uid. A null dictionary or no match gives
    /// false.
    /// </summary>
    public static bool isFriend(long uid)
    {
        Dictionary<int, FriendsList> dic = FuiController.ui_LevelMode.FriendsList;
        bool isFriend = false;
        if (dic != null)
            foreach (KeyValuePair<int, FriendsList> item in dic)
            {
                if (item.Value.role_b_uid == uid)
                    isFriend = true;
            }
        return isFriend;
    }
    /// <summary>
    /// 读取Player数据并且添加角色面板
    /// </summary>
    /// <param name="databoard"></param>
    List<SUI_player_ban_hero_1> InitPlayerHero(SUI_player_ban_hero databoard)
    {
        // Builds one row per player config, named by chapter_id, and returns the rows so
        // Change_SelectHero can update the selection later.
        databoard.m_list_01.RemoveChildrenToPool();
        List<Config_player> datas = NetConfigManager._playerConfigManager.datas;
        List<SUI_player_ban_hero_1> list = new List<SUI_player_ban_hero_1>();
        databoard.m_font_13.text = GameStringManager.GetString(Key_Title.title_89);
        bool flag = false;

        for (int i = 0; i < datas.Count; i++)
        {
            Config_player _config = datas[i];
            Config_shop config_shop = NetConfigManager.shopConfigManager.GetData(_config.shop_id);
            SUI_player_ban_hero_1 item = databoard.m_list_01.AddItemFromPool("ui://z97dadw3j16of") as SUI_player_ban_hero_1;
            list.Add(item);
            item.name = _config.chapter_id + string.Empty;
            item.m_zzq_hero.url = GameStringUrl.GetFUIPath(_config.chapter_icon);
            item.m_font_02.text = GetString(_config.chapter_name);

            // Row states: 1 marks the first config that is free (shop_id -1) or already in
            // itemDict, 2 marks each priced config not in itemDict, and every other row stays 0.
            // With A free, B priced and owned, and C priced and not owned, the states are 1, 0 and
            // 2.
            item.m_c1.SetSelectedIndex(0);
            if (!flag)
            {
                if (_config.shop_id == -1 || RoleData.itemDict.ContainsKey(_config.chapter_id + string.Empty))
                {
                    flag = true;
                    item.m_c1.SetSelectedIndex(1);
                }
            }
            if (_config.shop_id != -1 && !RoleData.itemDict.ContainsKey(_config.chapter_id + string.Empty))
            {
                item.m_c1.SetSelectedIndex(2);
            }

            // The handlers are cleared before adding because pooled rows can come back with
            // earlier handlers attached.
            item.m_player_button_01.onClick.Clear();
            item.m_player_button_01.onClick.Add(() =>
            {
                AudioManager.ButtonClick();
                // _config is declared inside the loop, so each closure keeps its own row's
                // chapter_id.
                OnClick_SelectHero(_config.chapter_id + string.Empty);
            });

            item.m_player_button_02.onClick.Clear();
            item.m_player_button_02.onClick.Add(() =>
            {
            });

            item.m_player_button_03.onClick.Clear();
            item.m_player_button_03.onClick.Add(() =>
            {
                AudioManager.ButtonClick();
                // After a purchase the public InitPlayerHero rebuilds both hero lists and applies
                // the current character again.
                GameGetDataManager.GetInstance().BuyPlayer(_config.shop_id, () => {
                    InitPlayerHero();
                });
                Debug.Log("购买" + _config.chapter_id);
            });
            item.m_player_button_01.m_font_02.text = GetString(Key_Button.button_73);
            item.m_player_button_02.m_font_02.text = GetString(Key_Common.common_66);
            if (config_shop != null)
            {
                item.m_player_button_03.m_font_02.text = config_shop.goods_price.ToString();

                // Resource types 101 and 103 choose button states 0 and 1. Any other type leaves
                // the button state unchanged.
                if (config_shop.resourcetype == 101)
                    item.m_player_button_03.m_c1.SetSelectedIndex(0);
                else if (config_shop.resourcetype == 103)
                    item.m_player_button_03.m_c1.SetSelectedIndex(1);
            }
        }
        return list;
    }
    /// <summary>
    /// Marks the row named id with state 1 in both hero lists and resets the other rows to 0. Rows
    /// in state 2 keep that state.
    /// </summary>
    public void Change_SelectHero(string id)
    {
        for (int i = 0; i < m_PlayerMainHeroList.Count; i++)
        {
            SUI_player_ban_hero_1 p_1 = m_PlayerMainHeroList[i];
            if (p_1.name == id)
            {
                p_1.m_c1.SetSelectedIndex(1);
                continue;
            }
            if (p_1.m_c1.selectedIndex != 2)
                p_1.m_c1.SetSelectedIndex(0);
        }
        for (int i = 0; i < m_EditorPlayerMainHeroList.Count; i++)
        {
            SUI_player_ban_hero_1 p_1 = m_EditorPlayerMainHeroList[i];
            if (p_1.name == id)
            {
                p_1.m_c1.SetSelectedIndex(1);
                continue;
            }
            if (p_1.m_c1.selectedIndex != 2)
                p_1.m_c1.SetSelectedIndex(0);
            
        }
    }

    void OnClick_SelectHero(string id)
    {
        GameGetDataManager.GetInstance().UpdateCurrentPersonAge(id);
    }
    #endregion

    #region 活动相关
    private void InitHuodong()
    {
        // Items 5 and 6 of the seven title items are hidden and left out of m_HuodongTitleList, so
        // only slots 0 to 4 have text. m_HuodongTipsCount is sized for all seven.
        m_HuodongMain = m_Main.m_huodong_main as SUI_huodong_main;
        m_HuodongTitle = m_HuodongMain.m_huodong_button_main;
        m_HuodongTitleController = m_HuodongTitle.m_c1;
        m_Huodong_RecommendList = m_HuodongMain.m_huodong_main_02.m_list_03;
        m_Huodong_RecommendList.RemoveChildrenToPool();
        string[] meun_text = new string[]{
            GetString(Key_Button.button_55),GetString(Key_Button.button_56),GetString(Key_Button.button_57),
            GetString(Key_Button.button_60),GetString(Key_Button.button_61)};
        m_HuodongTitleList = new SUI_huodong_biaoti_01[7];
        m_HuodongTitle.m_list_01.RemoveChildrenToPool();
        m_HuodongTipsCount = new int[7];
        for (int i = 0; i < 7; i++)
        {
            SUI_huodong_biaoti_01 item = m_HuodongTitle.m_list_01.AddItemFromPool("ui://u0fb2q4jfye5v") as SUI_huodong_biaoti_01;
            if (i > 4)
                item.visible = false;
            else
            {
                item.m_font_01.text = meun_text[i];
                item.m_font_02.text = meun_text[i];
                m_HuodongTitleList[i] = item;
            }
        }
        // Each title item gets the page-change handler and a separate click-sound handler, so
        // every click runs both.
        m_HuodongTitle.m_list_01.GetChildAt(0).onClick.Add(HuodongChangePage);
        m_HuodongTitle.m_list_01.GetChildAt(1).onClick.Add(HuodongChangePage);
        m_HuodongTitle.m_list_01.GetChildAt(2).onClick.Add(HuodongChangePage);
        m_HuodongTitle.m_list_01.GetChildAt(3).onClick.Add(HuodongChangePage);
        m_HuodongTitle.m_list_01.GetChildAt(4).onClick.Add(HuodongChangePage);
        m_HuodongTitle.m_list_01.GetChildAt(5).onClick.Add(HuodongChangePage);
        m_HuodongTitle.m_list_01.GetChildAt(6).onClick.Add(HuodongChangePage);
        m_HuodongTitle.m_list_01.GetChildAt(0).onClick.Add(()=> { AudioManager.ButtonClick(); });
        m_HuodongTitle.m_list_01.GetChildAt(1).onClick.Add(()=> { AudioManager.ButtonClick();});
        m_HuodongTitle.m_list_01.GetChildAt(2).onClick.Add(()=> { AudioManager.ButtonClick(); });
        m_HuodongTitle.m_list_01.GetChildAt(3).onClick.Add(()=> { AudioManager.ButtonClick(); });
        m_HuodongTitle.m_list_01.GetChildAt(4).onClick.Add(()=> { AudioManager.ButtonClick(); });
        m_HuodongTitle.m_list_01.GetChildAt(5).onClick.Add(()=> { AudioManager.ButtonClick(); });
        m_HuodongTitle.m_list_01.GetChildAt(6).onClick.Add(()=> { AudioManager.ButtonClick(); });

        SUI_huodong_button_08 m_huodong_button_08 = m_HuodongTitle.m_huodong_button_08;
        m_huodong_button_08.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            int _index = 0;
            // From controller state 0 the list jumps to tab 3, which opens page 3 with ads and
            // page 4 without. This matches the index shift that InitHuoDongTitle applies when tab
            // 3 is skipped.
            if (m_HuodongTitleController.selectedIndex == 0) //如果是新，就切换为热门
            {
                m_HuodongTitle.m_list_01.selectedIndex = 3;
                m_HuodongTitle.m_list_01.ScrollToView(3,true,true);

                if (GameGate.AdOpen)
                {
                    _index = 3;
                }
                else
                {
                    _index = 4;
                }
            }
            else if (m_HuodongTitleController.selectedIndex == 1 && GameGate.AdOpen)   //如果不是新，并且开启了广告功能，切换新
            {
                m_HuodongTitle.m_list_01.selectedIndex = 0;
                m_HuodongTitle.m_list_01.ScrollToView(0, true, true);
                _index = 0;
            }
            else  //如果不是新，并且没开启广告功能
            {
                m_HuodongTitle.m_list_01.selectedIndex = 0;
                m_HuodongTitle.m_list_01.ScrollToView(0, true, true);
                _index = 0;
            }
            HuodongChangePage_(_index);
        });
        m_HuodongController = m_HuodongMain.m_c1;
        // The activity view starts in controller state 2.
        m_HuodongController.SetSelectedIndex(2);
        m_HuodongMain.m_huodong_button_main.m_list_01.scrollItemToViewOnClick = false; 
        m_RecommendUIMain = m_HuodongMain.m_huodong_main_02.m_huodong_ban_02;
    }
    /// <summary>
    /// Rebuilds the tab bar with six menu slots and skips slot 3 when ads are off, so the list
    /// holds five or six items and slot 5 stays hidden.
    /// </summary>
    public void InitHuoDongTitle()
    {
        m_HuodongTitle.m_list_01.RemoveChildrenToPool();
        string[] meun_text = new string[]{
            GetString(Key_Button.button_55),
            GetString(Key_Button.button_56),
            GetString(Key_Button.button_57),
            GetString(Key_Button.button_60),
            GetString(Key_Button.button_61)
        };
        bool isShowAd = GameGate.AdOpen;
        int _count = 6;
        // Entries are stored by menu slot, not by list position, so slot 3 stays null when ads are
        // off.
        m_HuodongTitleList = new SUI_huodong_biaoti_01[7];
        for (int i = 0; i < _count; i++)
        {
            if (i == 3 && !isShowAd)
                continue;
            SUI_huodong_biaoti_01 item = m_HuodongTitle.m_list_01.AddItemFromPool("ui://u0fb2q4jfye5v") as SUI_huodong_biaoti_01;
            if (i > 4)
                item.visible = false;
            else
            {
                item.m_font_01.text = meun_text[i];
                item.m_font_02.text = meun_text[i];
                m_HuodongTitleList[i] = item;
            }
        }
        int _j = 0;
        // List positions are mapped to page indexes. Without ads, positions 0 to 4 map to pages 0,
        // 1, 2, 4 and 5, because _j jumps past 3. With ads the mapping is the identity.
        for(int i = 0; i < m_HuodongTitle.m_list_01.numItems; i++)
        {
            if (i == 3 && !isShowAd)
                _j +=1;
            // The per-iteration copy gives each closure its own page index. Capturing _j directly
            // would give every tab its final value.
            int _index = _j;
            // Set replaces whatever handlers an item already has, so only this sound-and-page
            // handler remains.
            m_HuodongTitle.m_list_01.GetChildAt(i).onClick.Set(() => { AudioManager.ButtonClick(); HuodongChangePage_(_index); });
            _j += 1;
        }
    }
    private void Flush_Huodong()
    {
        // The badge number is the sum of all activity tip counts. For counts 1, 0 and 2 the badge
        // shows 3 in state 1, and a total of zero or less switches the badge to state 0.
        int count = 0;
        for (int i = 0; i < m_HuodongTipsCount.Length; i++)
            count += m_HuodongTipsCount[i];
        if (count > 0)
        {
            m_DownButton[2].m_c1.SetSelectedIndex(1);
            m_DownButton[2].m_main_hongdou.m_font_01.text = count + string.Empty;
        }
        else
        {
            m_DownButton[2].m_c1.SetSelectedIndex(0);
        }
    }
    #endregion
}
