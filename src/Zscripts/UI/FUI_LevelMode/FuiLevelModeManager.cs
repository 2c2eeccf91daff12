/*
 * Builds and drives the level-mode main screen: Init loads the main_main component from the Z_Main
 * FairyGUI package, stores its sub-components in fields, builds the ranking tab list and the
 * bottom navigation list, wires the top-bar buttons, and then hands section setup to the Init*
 * helpers. The top-bar callbacks open shop pop-ups and settings, or leave the screen through
 * CallBack_Back, which first steps back inside the story sub-pages before closing. FlushRes,
 * FlushEmail and SetLifeTime push player gold, life, mail count and the life timer into the cached
 * text fields. The ChangeUI_* methods route an external (tab, sub-page) request to the matching
 * page switcher and read back the current indices.
 */
using System.Collections.Generic;
using UnityEngine;
using ZENDENOR;
using FairyGUI;
using LitJson;
using Spy.Z_Guanqia;
using Spy.Z_Player;
using Spy.Z_Ranking;
using Spy.Z_Huodong;
using Spy.Z_Main;
using Spy.Z_Task_Chit;
using Spy.Z_Ttt;


public partial class FuiLevelModeManager : FuiBaseSingleManager
{
    #region 公用变量
    Spy.Z_Main.SUI_main_main m_Main;

    /// <summary>
    /// Bottom navigation list; its children are cached in m_DownButton during Init and each is
    /// bound to MainChangePage.
    /// </summary>
    GList m_DownButtonGList;

    SUI_main_button_down[] m_DownButton;
    private GComponent[] m_MainPageList;        //该界面的子界面列表
    private Vector2[] m_MainPagePosList;        //该界面子界面对应坐标
    private Controller[] m_MainPageControllerList;      //该界面子界面对应开关控制器
    private Dictionary<GButton, Controller> m_DownButtonDic;        //下方按钮事件绑定
    private GTextField m_Gold;      //金币数量
    private GTextField m_Heart;     //生命数量
    private GTextField m_LifeTime;      //回血倒计时
    private Controller m_LifeTimeController;
    /// <summary>
    /// Index of the open main tab; CallBack_Back reads it to choose the event to log, and
    /// ChangeUI_GetIndex_Main returns it unchanged.
    /// </summary>
    private int m_MainControllerSelect;     //当前打开界面
    private Controller m_DownButtonController;      //按钮选中控制器
    private Controller m_RankController;        //右侧主界面
    private Controller m_RankTitlepageController;       //右侧tab排行榜开关
    private GList m_RankTitleList;      //左侧列表
    private Controller m_RankTitleController;       //左侧列表控制器

    private Controller m_FriendsController;     //好友界面分页控制器

    //-------->排行榜球控制区域

    private GList m_List_Rank_jisu;
    /// <summary>
    /// The jisu and guanka dictionaries use string keys, while the zhiming, tiaozhan and wujie
    /// dictionaries use long keys; Init creates all of them empty.
    /// </summary>
    private Dictionary<string, SUI_ranking_ban_paiming> m_List_Rank_jisu_Dic;
    private SUI_ranking_ban_paiming m_List_Rank_jisu_Select;

    private GList m_List_Rank_guanka;
    private Dictionary<string, SUI_ranking_ban_paiming> m_List_Rank_guanka_Dic;
    private SUI_ranking_ban_paiming m_List_Rank_guanka_Select;

    private GList m_List_Rank_zhiming;
    private Dictionary<long, SUI_ranking_ban_paiming_all> m_List_Rank_zhiming_Dic;
    private SUI_ranking_ban_paiming_all m_List_Rank_zhiming_Select;

    private GList m_List_Rank_dianzan;
    private Dictionary<long, SUI_ranking_ban_paiming_all> m_List_Rank_tiaozhan_Dic;
    private SUI_ranking_ban_paiming_all m_List_Rank_tiaozhan_Select;

    private GList m_List_Rank_wujie;
    private Dictionary<long, SUI_ranking_ban_paiming_all> m_List_Rank_wujie_Dic;
    private SUI_ranking_ban_paiming_all m_List_Rank_wujie_Select;

    private GList m_List_Friends_list;
    private Dictionary<string, SUI_friend_ban_paiming> m_List_Friends_list_Dic;
    private SUI_friend_ban_paiming m_List_Friends_list_Select;

    private GList m_List_Friends_request;
    private Dictionary<string, SUI_friend_ban_paiming> m_List_Friends_request_Dic;
    private SUI_friend_ban_paiming m_List_Friends_request_Select;
    //----------------------->

    /// <summary>
    /// 是否可返回主界面（初始化时候）
    /// </summary>
    public bool Canback = false;
    GComponent m_AnimOut;
    GComponent m_AnimIn;
    bool m_AnimOutbool = false;
    bool m_AnimInbool = false;

    bool m_HuodongFirstEnter = true;        //活动界面是否第一次进入

    bool m_HuodongInitBool = false;         //活动初始化标签

    bool m_RankInitBool = false;        //所有排行榜打开时起始标签
    bool m_Rank_1_InitBool = false;
    bool m_Rank_2_InitBool = false;
    bool m_Rank_3_InitBool = false;
    bool m_Rank_4_InitBool = false;
    bool m_Rank_5_InitBool = false;

    CallBack_VelocityRank m_CallBack_InitOver_jisu;     //极速实例化初始化完回调
    CallBack_VelocityRank m_CallBack_InitOver_guanka;       //关卡实例化初始化完回调
    CallBack_LevelRankData m_CallBack_InitOver_zhiming;     //致命实例化初始化完回调
    CallBack_LevelRankData m_CallBack_InitOver_dianzan;     //点赞实例化初始化完回调
    CallBack_LevelRankData m_CallBack_InitOver_wujie;       //无解实例化初始化完回调

    #endregion


    #region 用于登入界面

    SUI_player_main m_PlayerMain;       //玩家基本信息
    SUI_player_main m_EditorPlayerMain;

    List<SUI_player_ban_hero_1> m_PlayerMainHeroList = new List<SUI_player_ban_hero_1>();       //玩家拥有的皮肤信息UI实例列表

    List<SUI_player_ban_hero_1> m_EditorPlayerMainHeroList = new List<SUI_player_ban_hero_1>();       //玩家拥有的皮肤信息UI实例列表

    SUI_player_ban_hero m_PlayerMainHero;

    SUI_player_ban_hero m_EditorPlayerMainHero;

    bool m_PlayerDataInit_bool = false;
    #endregion


    #region 用于活动界面

    SUI_huodong_main m_HuodongMain;     //活动主界面

    Controller m_HuodongTitleController;        //顶部按钮组标签页控制器
    SUI_huodong_button_main m_HuodongTitle;     //顶部按键点击回调绑定实例
    Controller m_HuodongController;         //活动页面树标签页控制器
    SUI_huodong_biaoti_01[] m_HuodongTitleList;     //顶部按钮组按钮  0:活动界面 1.推荐游戏 2.登入奖励3 4.老虎机活动 5.视频时间奖励
    int[] m_HuodongTipsCount;       //活动界面红点数量计数   下标0：推荐游戏；下标1：活动；

    #region 登出奖励
    GList m_LoginAwardGList;        //登出奖励领取列表（最多5项）
    SUI_huodong_main_01 m_LoginAwardMain;   //登出奖励主界面

    SUI_huodong_ban_01 m_LoginAwardTodayItem;       //当日登出奖励item
    Config_loginAward m_LoginAwardTodayConfig;      //当日登出奖励Config
    #endregion

    #region 推荐游戏界面

    CallBack_LevelDataList m_Recommend_InitOverCallBack;        //实例化推荐游戏数据列表回调绑定
    bool m_Recommend_InitBool = false;      //实例化推荐游戏数据列表实例初始化标识
    GList m_Huodong_RecommendList;      //推荐游戏数据显示列表
    /// <summary>
    /// Created at construction rather than in Init, so it exists before InitHuodong runs.
    /// </summary>
    Dictionary<long, SUI_ranking_ban_paiming_all> m_RecommendItemDic = new Dictionary<long, SUI_ranking_ban_paiming_all>();       //推荐游戏详细列表，用于切换时修改数据使用

    SUI_ranking_ban_paiming_all m_Recommend_OldSave;      //外链按钮（关键数据 当前选择的按钮）
    SUI_huodong_ban_02 m_RecommendUIMain;


    #endregion

    #region 分享，视频按钮

    SUI_huodong_main_05 m_Huodong_ShareMain;

    SUI_huodong_button_06 m_Huodong_ShareButton;

    SUI_huodong_main_04 m_Huodong_ViewVideoMain;

    SUI_huodong_button_05 m_Huodong_ViewVideoButton;
    #endregion

    #region 老虎机

    SUI_Ttt_main m_TTTMain;

    List<SUI_Ttt_main_door> m_TTTBgItemList = new List<SUI_Ttt_main_door>();

    GList m_TTTBgGList;

    GComponent m_TTTAwardGList;

    #endregion


    #region 兑换码初始化

    SUI_huodong_main_06 m_Huodong_CodeMain;

    #endregion

    #region 反馈

    SUI_huodong_main_07 m_Huodong_ReMain;

    public bool m_WriteFeedbackConnect = false;

    #endregion

    #endregion

    #region 用于好友界面

    Dictionary<int, FriendsList> m_FriendsDic = new Dictionary<int, FriendsList>();

    CallBack_0 m_CallBack_InitFriendsEnd;       //初始化好友列表完毕回调

    SUI_friend_ban_sousuo m_Friend_Search;          //搜索UI
    GTextInput m_Friend_Search_Text;        //搜索输入框

    Controller m_Friend_Search_ErrorController;

    //索要缓存
    Dictionary<long, OtherRoleData> _roleDataCache = new Dictionary<long, OtherRoleData>();
    /// <summary>
    /// Keyed by a long; holds lists of friend rows, so one key can map to several UI rows.
    /// </summary>
    Dictionary<long, List<SUI_friend_ban_paiming>> _banCache = new Dictionary<long, List<SUI_friend_ban_paiming>>();

    #endregion

    #region 用于Task界面

    SUI_Task_main m_TaskMain;        //Task主界面
    GList m_Task_Glist;     //Task滑动容器子列表

    bool m_TaskInit_Bool = false;

    #endregion

    #region 剧情模式

    SUI_main_tihuanxx m_StoryMode;

    SUI_main_button_02 m_WorldEnter;

    Controller m_StoryController;       //剧情模式 开关控制

    GList _chapterlist;     //主线剧情UI章节列表

    GList _levellist;       //主线剧情UI关卡列表

    GList _levellist_t;         //左侧标题列表

    SUI_gk_ban_1 m_StoryLevelTitle;   //左侧标题

    #endregion


    #region 天空之城

    int WorldSaveCount = 0;     //天空之城即将推送关卡数量

    string downloadDataName;    //天空之城

    int onlock = 0; //锁

    GList WorldLevelList;   //关卡列表UI展示

    int pagecount;      //每页显示数据个数（静态定死的，主要用于获取页数用）

    const string skytowerNull = "skytowerNull";        //天空之城无上一关或下一关

    #endregion

    Dictionary<string, SUI_gk_world_main_1> WorldLevelBSaveDic;     //UI数据显示 天空之城关卡数据 （关联UI 仅储存显示）

    Dictionary<string, SkytowerDataStruct> WorldLevelSaveDatadic;      //天空之城的数据库芯数据

    Dictionary<string, SUI_gk_dian_01> WorldLevelSavedic;      //天空之城点击交互实例

    SUI_gk_dian_01 oldWorldSave;        //天空之城 记录上一次点击的实例 防止冲突 用于动画判断

    bool m_WorldFirstInit = false;      //首次进入天空之城标记

    /// <summary>
    /// Two fields declared on one line.
    /// </summary>
    int groupcount; bool isOpen;

    SUI_gk_dian_01 _lastClick_Gobject; //上一次点击的关卡实例保存

    public override void Init()
    {
        // The panel must have its package and component names set before CreateUI, because
        // CreateUI instantiates the component that m_mainView.ui is cast from on the next lines.
        m_mainView = gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Main";
        m_mainView.componentName = "main_main";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();

        // The cast assumes the created root is the generated main_main class; every later field
        // lookup goes through m_Main, so nothing else in Init works if this fails.
        m_Main = (Spy.Z_Main.SUI_main_main)m_mainView.ui;
        SetRoot();

        m_Gold = m_Main.m_main_heart.m_font_02;
        m_Heart = m_Main.m_main_heart.m_font_01;
        m_LifeTime = m_Main.m_main_heart.m_lifeTime;
        m_LifeTimeController = m_Main.m_main_heart.m_c_lifeTime;

        // The ranking panel's c1 drives the right-hand page and c2 the title-page tab;
        // m_RankTitleController below is taken from the same c2 controller.
        m_RankController = (m_Main.m_ranking_ban_main as SUI_ranking_ban_main).m_c1;
        m_RankTitlepageController = (m_Main.m_ranking_ban_main as SUI_ranking_ban_main).m_c2;

        m_FriendsController = (m_Main.m_friend_ban_main as SUI_friend_ban_main).m_c1;

        m_Main.m_main_button_back.onClick.Add(CallBack_Back);
        m_Main.m_main_button_set.onClick.Add(CallBack_Set);
        m_Main.m_main_button_email.onClick.Add(CallBack_Email);
        m_Main.m_main_heart.m_main_button_jia_01.onClick.Add(CallBack_Heart);
        m_Main.m_main_heart.m_main_button_jia_02.onClick.Add(CallBack_Gold);

        var rankman = m_Main.m_ranking_ban_main as SUI_ranking_ban_main;
        m_RankTitleList = rankman.m_list_00;
        m_RankTitleController = rankman.m_c2;
        // Clears items placed in the editor so the list holds only the six tab buttons added
        // below.
        m_RankTitleList.RemoveChildrenToPool();
        string[] textlist = new string[] {
            "关卡排行榜",
            "极速排行榜",
            "点赞排行榜",
            "致命排行榜",
            "无解排行榜" };
        // Six items are added but textlist has five entries, so the sixth (index 5) is hidden and
        // never reads textlist; indices 0 to 4 get their caption written to both text fields.
        for (int i = 0; i < 6; i++)
        {
            var a = m_RankTitleList.AddItemFromPool("ui://22m39x7kep5xk") as SUI_ranking_button_jisu;
            if (i > 4)
            {
                a.visible = false;
            }
            else
            {
                a.m_font_01.text = textlist[i];
                a.m_font_02.text = textlist[i];
            }
        }

        // Arrow button toggles the left list: when c2 is on page 0 it selects and scrolls to item
        // 3, otherwise to item 0, and then calls RankChangePage to show the matching board.
        rankman.m_ranking_button_jiantou.onClick.Add(() =>        //左侧缩放回调
        {
            AudioManager.ButtonClick();

            if (m_RankTitleController.selectedIndex == 0)
            {
                m_RankTitleList.selectedIndex = 3;
                m_RankTitleList.ScrollToView(3, true, true);
                RankChangePage();
            }
            else
            {
                m_RankTitleList.selectedIndex = 0;
                m_RankTitleList.ScrollToView(0, true, true);
                RankChangePage();
            }
        });


        // Icon base names for the first six bottom buttons; each button shows the base name as
        // image1 and the name with "_1" appended as image2.
        string[] pn = new string[] { "main_button_moshi", "main_button_test", "main_button_huodong", "main_button_paihang", "main_button_haoyou", "main_button_wanjia" };

        m_DownButtonGList = m_Main.m_list_01;
        // The array is sized from the list's current item count, so the loop covers every child
        // placed in the editor.
        m_DownButton = new SUI_main_button_down[m_Main.m_list_01.numItems];
        for (int i = 0; i < m_Main.m_list_01.numItems; i++)
        {
            m_DownButton[i] = (m_Main.m_list_01.GetChildAt(i) as SUI_main_button_down);
            // Both the page handler and the click sound are attached before the index check, so
            // buttons past index 5 keep the handlers but are disabled and hidden.
            m_DownButton[i].onClick.Add(MainChangePage);
            m_DownButton[i].onClick.Add(() =>
            {
                AudioManager.ButtonClick();
            });
            // pn has only six names, so indices above 5 are hidden and skip the icon setup;
            // without the continue, pn[6] would throw.
            if (i > 5)
            {
                m_DownButton[i].enabled = false;
                m_DownButton[i].visible = false;
                continue;
            }
            string a1 = pn[i];
            string a2 = pn[i] + "_1";

            m_DownButton[i].m_image1.url = GameStringUrl.GetFUIPath("Z_Main", a1);
            m_DownButton[i].m_image2.url = GameStringUrl.GetFUIPath("Z_Main", a2);

        }
        // Stops the list from scrolling a tapped button into view.
        m_Main.m_list_01.scrollItemToViewOnClick = false;//用来禁止点击列表元素自动跳转


        m_DownButtonController = m_Main.m_c_d;

        rankman.m_list_00.scrollItemToViewOnClick = false;

        // Only the five visible tab items get RankChangePage and the click sound; the hidden sixth
        // item has no handler.
        m_RankTitleList.GetChildAt(0).onClick.Add(RankChangePage);
        m_RankTitleList.GetChildAt(1).onClick.Add(RankChangePage);
        m_RankTitleList.GetChildAt(2).onClick.Add(RankChangePage);
        m_RankTitleList.GetChildAt(3).onClick.Add(RankChangePage);
        m_RankTitleList.GetChildAt(4).onClick.Add(RankChangePage);

        m_RankTitleList.GetChildAt(0).onClick.Add(() => { AudioManager.ButtonClick(); });
        m_RankTitleList.GetChildAt(1).onClick.Add(() => { AudioManager.ButtonClick(); });
        m_RankTitleList.GetChildAt(2).onClick.Add(() => { AudioManager.ButtonClick(); });
        m_RankTitleList.GetChildAt(3).onClick.Add(() => { AudioManager.ButtonClick(); });
        m_RankTitleList.GetChildAt(4).onClick.Add(() => { AudioManager.ButtonClick(); });

        var friendman = m_Main.m_friend_ban_main as SUI_friend_ban_main;
        // Each friends tab button is named with its index as a string ("0", "1", "2") before the
        // shared FriendsChangePage handler is attached.
        friendman.m_friend_button_lieiao.name = "0";
        friendman.m_friend_button_lieiao.onClick.Add(FriendsChangePage);
        friendman.m_friend_button_qingqiu.name = "1";
        friendman.m_friend_button_qingqiu.onClick.Add(FriendsChangePage);
        friendman.m_friend_button_sousuo.name = "2";
        friendman.m_friend_button_sousuo.onClick.Add(FriendsChangePage);

        // Runs after the friends buttons are wired and before the ranking and friends lists are
        // cached.
        AnimInit();

        m_List_Rank_jisu = rankman.m_list_02;
        m_List_Rank_guanka = rankman.m_list_01;
        m_List_Rank_zhiming = rankman.m_list_04;
        m_List_Rank_dianzan = rankman.m_list_03;
        m_List_Rank_wujie = rankman.m_list_05;

        m_List_Friends_list = friendman.m_list_01;
        m_List_Friends_request = friendman.m_list_02;

        // Empties the editor-placed rows of every ranking and friends list so later code fills
        // them from data.
        m_List_Rank_jisu.RemoveChildrenToPool();
        m_List_Rank_guanka.RemoveChildrenToPool();
        m_List_Rank_zhiming.RemoveChildrenToPool();
        m_List_Rank_dianzan.RemoveChildrenToPool();
        m_List_Rank_wujie.RemoveChildrenToPool();

        m_List_Friends_list.RemoveChildrenToPool();
        m_List_Friends_request.RemoveChildrenToPool();

        // The row dictionaries are replaced with new empty instances on each Init, so earlier row
        // references are dropped.
        m_List_Rank_jisu_Dic = new Dictionary<string, SUI_ranking_ban_paiming>();
        m_List_Rank_guanka_Dic = new Dictionary<string, SUI_ranking_ban_paiming>();
        m_List_Rank_zhiming_Dic = new Dictionary<long, SUI_ranking_ban_paiming_all>();
        m_List_Rank_tiaozhan_Dic = new Dictionary<long, SUI_ranking_ban_paiming_all>();
        m_List_Rank_wujie_Dic = new Dictionary<long, SUI_ranking_ban_paiming_all>();

        m_List_Friends_list_Dic = new Dictionary<string, SUI_friend_ban_paiming>();
        m_List_Friends_request_Dic = new Dictionary<string, SUI_friend_ban_paiming>();

        // The remaining sections are set up in this order: story mode, activities, friends, task
        // panel lookup, TTT, then tasks.
        InitStoryMode();

        // The mail button now has two click handlers: CallBack_Email plays the sound and this one
        // opens the mail window.
        m_Main.m_main_button_email.onClick.Add(() =>
        {

            FuiController.OpenEmail();
        });

        InitHuodong();

        InitFriend();


        // m_TaskMain is assigned just before InitTask runs, which is the last step of Init.
        m_TaskMain = m_Main.m_Task_main as SUI_Task_main;

        InitTTT();

        InitTask();
    }

    #region 上方按钮回调

    //返回按钮
    void CallBack_Back()
    {
        AudioManager.ButtonClick();
        // Inside tab 0, a story sub-page of 1 or more counts as a nested view: Back logs Level_1_3
        // for page 2 or Level_1_2 otherwise, rebuilds the chapter list and returns to page 0
        // without leaving the screen.
        if (m_MainControllerSelect == 0 && m_StoryController.selectedIndex >= 1)
        {
            if (m_StoryController.selectedIndex == 2)
            {
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_1_3, 0.ToString(), 0, 0.ToString());
            }
            else
            {
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_1_2, 0.ToString(), 0, 0.ToString());
            }
            Init_Chapter();
            m_StoryController.SetSelectedIndex(0);
            return;
        }
        // Any other case closes the panel, which also clears the stored chapter and level, then
        // switches to the main scene and logs a return event chosen by the open tab.
        Close();
        GameSceneController.ExchangeScene(GameSceneController.SceneTag.MainScene);

        // Tab 0 logs Level_1_Return unless the story page is 2; tabs 1 to 5 log Level_2_Return to
        // Level_6_Return, and any other value logs nothing.
        switch (m_MainControllerSelect)
        {
            case 0:
                if (m_StoryController.selectedIndex != 2)
                {
                    GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_1_Return, 0.ToString(), 0, 0.ToString());
                }
                else
                {
                    GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_1_3, 0.ToString(), 0, 0.ToString());
                }
                break;
            case 1:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_2_Return, 0.ToString(), 0, 0.ToString());
                break;
            case 2:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_3_Return, 0.ToString(), 0, 0.ToString());
                break;
            case 3:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_4_Return, 0.ToString(), 0, 0.ToString());
                break;
            case 4:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_5_Return, 0.ToString(), 0, 0.ToString());
                break;
            case 5:
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_6_Return, 0.ToString(), 0, 0.ToString());
                break;
            default:
                break;
        }
    }

    public void Close()
    {
        // Clears the static chapter and level selection before the panel closes, so Flush will not
        // rebuild a level list from a stale chapter.
        GameStoryData.m_Chapter_Data = null;
        GameStoryData.m_Level_Data = null;
        OnClosePanel();
    }

    void CallBack_Set()
    {
        AudioManager.ButtonClick();
        // Opens the settings window with a null first argument and a callback that quits the
        // application.
        FuiController.Config(null, () =>
        {
            Application.Quit();
        });
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Main_Config, 0.ToString(), 0, 0.ToString());
    }
    void CallBack_Email()
    {
        //按钮点击音效
        AudioManager.ButtonClick();
    }

    void CallBack_Heart()
    {
        AudioManager.ButtonClick();
        // Opens shop pop-up 2 from the heart plus button; the gold button below opens pop-up 1.
        FuiController.OpenShopPop(2);
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Main_0_Life, 0.ToString(), 0, 0.ToString());

    }
    void CallBack_Gold()
    {
        AudioManager.ButtonClick();
        FuiController.OpenShopPop(1);
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Main_0_Gold, 0.ToString(), 0, 0.ToString());
    }
    #endregion
    #region 界面初始化函数
    public void StartInit()
    {
        // Sets the loading progress to 100, the value used for a completed load.
        FuiController.SetProgressLoadingValue(100);
    }
    public void UIScene_RetrunCallBack()
    {
        // Same as StartInit: only sets the loading progress to 100.
        FuiController.SetProgressLoadingValue(100);
    }
    public void Flush()
    {
        // Refreshes resources and rebuilds the chapter list; the level list is rebuilt only when a
        // chapter is still selected, using that chapter_id to look up its entry in the level data
        // converted to a dictionary.
        FlushRes();
        Init_Chapter();
        if (GameStoryData.m_Chapter_Data != null)
            Init_Level(GameGetDataTool_.ToDic(NetConfigManager.levelManager.datas)[GameStoryData.m_Chapter_Data.chapter_id]);
        FuiController.SetProgressLoadingValue(100);
    }


    /// <summary>
    /// 刷新主界面所有组件（心 金币 血）
    /// </summary>
    public void FlushRes()
    {

        // Gold is shown as its raw number; a negative life value shows the infinity sign instead,
        // so life -1 displays "∞" and life 5 displays "5".
        m_Gold.text = RoleData.gold + "";
        int a = RoleData.life;
        if (a < 0)
        {
            m_Heart.text = "∞";
        }
        else
        {
            m_Heart.text = RoleData.life + "";
        }

        // Player details are refreshed on every FlushRes call, not only when gold or life change.
        FlushPlayerData();

    }

    /// <summary>
    /// 刷新邮箱按钮
    /// </summary>
    /// <param name="i">邮箱数量</param>
    public void FlushEmail(int i)
    {
        // A positive count switches the mail badge to page 1 and writes the number; zero or a
        // negative count switches it to page 0 but still writes the number, so 0 shows "0".
        if (i > 0)
        {
            m_Main.m_main_button_email.m_c1.SetSelectedIndex(1);
            m_Main.m_main_button_email.m_main_hongdou.m_font_01.text = i + "";
        }
        else
        {
            m_Main.m_main_button_email.m_c1.SetSelectedIndex(0);
            m_Main.m_main_button_email.m_main_hongdou.m_font_01.text = i + "";
        }
    }

    /// <summary>
    /// 设置体力计时
    /// </summary>
    /// <param name="value">剩余计时</param>
    /// <param name="vis">是否打开</param>
    public void SetLifeTime(string value, bool vis)
    {
        m_LifeTime.text = value;
        // vis true selects timer page 1 and false selects page 0; the text is written either way.
        m_LifeTimeController.SetSelectedIndex(vis == true ? 1 : 0);
    }

    #endregion




    #region 功能切页设置

    #region 主界面
    /// <summary>
    /// 获取或设置当前界面（主界面的tab选择）
    /// </summary>
    /// <param name="i">
    /// 0:主线关卡界面
    /// 1:null
    /// 2:活动界面
    /// 3:排行榜界面
    /// 4:好友界面
    /// 5:设置界面
    /// </param>
    public void ChangeUI_Main(int i)
    {
        MainChangePage(i);
    }
    /// <summary>
    /// 快速切换并选中tab
    /// </summary>
    public void ChangeUI_Main(int a, int b)
    {
        // Switches the main tab first and then applies the sub-page, so the sub-page is set on the
        // tab that is now open.
        MainChangePage(a);
        ChangeUI_Main_(a, b);
    }
    /// <summary>
    ///获取或设置当前界面（主界面的tab选择,只是设置） 
    /// </summary>
    public void ChangeUI_Main_(int a, int b)
    {
        // Tabs 1 and 5 and any unknown tab ignore b; tab 0 maps b to a story page, tabs 2 and 3
        // call their page switchers, and tab 4 sets the friends controller directly.
        switch (a)
        {
            case 0:
                ChangeUI_SetIndex_Main_0(b);
                break;
            case 1:
                break;
            case 2:
                ChangeUI_SetIndex_Main_2(b);
                break;
            case 3:
                ChangeUI_SetIndex_Main_3(b);
                break;
            case 4:
                ChangeUI_SetIndex_Main_4(b);
                break;
            case 5:
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 获取当前界面值
    /// </summary>
    /// <returns>
    /// 0:主线关卡界面
    /// 1:null
    /// 2:活动界面
    /// 3:排行榜界面
    /// 4:好友界面
    /// 5:设置界面
    /// </returns>
    private int ChangeUI_GetIndex_Main()
    {
        return m_MainControllerSelect;
    }
    #endregion

    #region 主界面0

    /// <summary>
    /// 获取当前界面内主界面0所使用到的ctrl值
    /// </summary>
    /// <returns>
    /// 0 主线关卡界面
    /// 1 T字模式界面
    /// </returns>
    private int ChangeUI_GetIndex_Main_0()
    {
        // Story pages 0 and 1 both report 0 and any page above 1 reports 1, for example page 2
        // gives 1.
        if (m_StoryController.selectedIndex > 1)
        {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// 调整界面为目标界面
    /// </summary>
    /// <param name="i"></param>
    private void ChangeUI_SetIndex_Main_0(int i)
    {
        Debug.Log(i);

        // Sub-page 0 opens story page 0 and sub-page 1 opens story page 2, the reverse of the
        // mapping in ChangeUI_GetIndex_Main_0; any other value does nothing.
        if (i == 0)
        {
            Story_ChangePage(0);
        }
        else if (i == 1)
        {
            Story_ChangePage(2);
        }
    }
    #endregion

    #region 主界面1
    private int ChangeUI_GetIndex_Main_1()
    {
        // Tab 1 has no sub-pages in this code, so its index is always 0.
        return 0;
    }
    #endregion

    #region 主界面2
    private int ChangeUI_GetIndex_Main_2()
    {
        // Returns the activities page controller's current index as it stands.
        return m_HuodongController.selectedIndex;
    }
    private void ChangeUI_SetIndex_Main_2(int i)
    {
        // Goes through HuodongChangePage rather than setting the controller directly.
        HuodongChangePage(i);
    }
    #endregion

    #region 主界面3
    private int ChangeUI_GetIndex_Main_3()
    {
        return m_RankController.selectedIndex;
    }
    private void ChangeUI_SetIndex_Main_3(int i)
    {
        // Uses the RankChangePage overload that takes an index, unlike the click handlers wired in
        // Init.
        RankChangePage(i);
    }
    #endregion

    #region 主界面4
    private int ChangeUI_GetIndex_Main_4()
    {
        return m_FriendsController.selectedIndex;
    }
    private void ChangeUI_SetIndex_Main_4(int i)
    {
        // Sets the friends controller index directly, bypassing the FriendsChangePage handler used
        // by the tab buttons.
        m_FriendsController.SetSelectedIndex(i);
    }
    #endregion

    #region 主界面5

    private int ChangeUI_GetIndex_Main_5()
    {
        // Tab 5 has no sub-pages in this code, so its index is always 0.
        return 0;
    }

    #endregion

    #endregion
}
