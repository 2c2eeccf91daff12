/*
 * Builds and holds the game's FairyGUI screens and gives the rest of the game static helpers to
 * open, fill and close them. On Awake the object is kept across scene loads and recorded as the
 * singleton. Init then finds four child group transforms, loads the UI packages, runs the binders
 * and creates each long-lived panel, giving it a sort order and a parent and closing it straight
 * away. The static panel fields are the shared state that most helpers work through, so those
 * helpers depend on Awake having run first. Tip popups work differently: each call asks for a new
 * panel and keeps it in a static list until TipsOver removes it. The reward, skip and revive
 * helpers are built on these tips; they sum email attachments or charge gold before running the
 * caller's callbacks.
 */
using FairyGUI;
using LitJson;
using ZENDENOR;
using Spy;
using Spy.Z_Denglu;
using Spy.Z_Email;
using Spy.Z_Guanqia;
using Spy.Z_Huodong;
using Spy.Z_Jiaoxue;
using Spy.Z_Jiesuan;
using Spy.Z_Loading;
using Spy.Z_Main;
using Spy.Z_Player;
using Spy.Z_Ranking;
using Spy.Z_Shop;
using Spy.Z_Task_Chit;
using Spy.Z_Ttt;
using Spy.Z_Zhizao;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A MonoBehaviour-style root placed on a scene object whose children are the UIScene, PlayScene,
/// EditorScene and Static groups; nearly all of its API is static and works through fields that
/// Awake fills.
/// </summary>
public class FuiController : BaseUnityObject
{

    /// <summary>
    /// Set in init during Awake, so GetInstance returns null until this component has woken.
    /// </summary>
    static private FuiController instance;
    public static bool Enable;
    /// <summary>
    /// A static multicast delegate that takes an int array; init subscribes
    /// fuichangepagecallbacktest to it, and because the field is static the subscription outlives
    /// any single instance.
    /// </summary>
    public static CallBack_L_int FuiChangePageCallBack;
    // Use this for initialization  
    void Awake()
    {
        // Keeping the root alive across scene loads also keeps the child group transforms alive,
        // so the static Transform and panel references stay usable after a scene change.
        DontDestroyOnLoad(gameObject);
        // init runs first so the singleton and the page callback are in place before Init builds
        // any panel.
        init();
        Init();
    }
    private void init()
    {
        instance = this;
        FuiChangePageCallBack += fuichangepagecallbacktest;
    }
    private void fuichangepagecallbacktest(int[] go)
    {
        // Formats the received int array into a string with an empty separator argument; the
        // result is only held in a local.
        string t = GameGetDataTool_.ToString(go, string.Empty);
    }
    static public FuiController GetInstance()
    {
        return instance;
    }
    #region 界面管理器

    public static Camera m_Camera;
    public static FuiConfigManager ui_Config;
    public static FuiRegisterManager ui_Register;
    public static FuiTryPlayManager ui_TryPlay;
    public static FuiGameStartManager ui_GameStart;
    public static FuiHelpManager ui_Help;
    public static FuiLevelModeManager ui_LevelMode;
    public static FuiChitManager ui_Chit;
    public static FuiEmailManager ui_Email;
    public static FuiInfoPopManager ui_InfoPop;
    public static FuiEmailLevelInfoManager ui_EmailLevelInfo;
    public static FuiPlayerInfoManager ui_PlayerInfo;
    public static FuiEmailDetailManager ui_EmailDetail;
    public static FuiEmailShareManager ui_EmailShare;
    public static FuiLevelInfoManager ui_LevelInfo;
    public static FuiCreateModeManager ui_CreateMode;
    public static FuiEditorUploadManager ui_EditorUpload;
    public static FuiSendEmailManager ui_SendEmail;
    public static FuiShopPopManager ui_ShopPop;
    public static FuiConnectLoadingManager ui_ConnectLoading;
    public static FuiProgressLoadingManager ui_ProgressLoading;
    public static FuiSavePopManager ui_SavePop;
    public static FuiWinPopManager ui_WinPop;
    public static FuiTTTWinPopManager ui_TTTWinPop;
    public static FuiFailedPopManager ui_FailedPop;
    public static FuiSLoadingManager ui_SLoading;
    public static FuiStoryShowS1Manager ui_StoryShowS1;
    public static FuiDanmakuSystemManager ui_DanmakuSystem;
    public static FuiNullBgManager ui_NullBg;

    /// <summary>
    /// Maps a tag to a concrete manager type and the component name handed to
    /// FuiBaseSingleManager.CreatePanel; callers cast the result with as, so the type here must
    /// match the cast or the caller gets null, and a tag with no case returns null.
    /// </summary>
    private static FuiBaseSingleManager CreatePanel(FUITag tag)
    {
        switch (tag)
        {
            case FUITag.Config:
                return FuiBaseSingleManager.CreatePanel<FuiConfigManager>("Config");
            case FUITag.Register:
                return FuiBaseSingleManager.CreatePanel<FuiRegisterManager>("Register");
            case FUITag.TryPlay:
                return FuiBaseSingleManager.CreatePanel<FuiTryPlayManager>("TryPlay");
            case FUITag.GameStart:
                return FuiBaseSingleManager.CreatePanel<FuiGameStartManager>("GameStart");
            case FUITag.Help:
                return FuiBaseSingleManager.CreatePanel<FuiHelpManager>("Help");
            case FUITag.LevelMode:
                return FuiBaseSingleManager.CreatePanel<FuiLevelModeManager>("LevelMode");
            case FUITag.Chit:
                return FuiBaseSingleManager.CreatePanel<FuiChitManager>("Chit");
            case FUITag.Email:
                return FuiBaseSingleManager.CreatePanel<FuiEmailManager>("Email");
            case FUITag.InfoPop:
                return FuiBaseSingleManager.CreatePanel<FuiInfoPopManager>("InfoPop");
            case FUITag.EmailLevelInfoPop:
                return FuiBaseSingleManager.CreatePanel<FuiEmailLevelInfoManager>("EmailLevelInfo");
            case FUITag.PlayerInfo:
                return FuiBaseSingleManager.CreatePanel<FuiPlayerInfoManager>("PlayerInfo");
            case FUITag.EmailDetail:
                return FuiBaseSingleManager.CreatePanel<FuiEmailDetailManager>("EmailDetail");
            case FUITag.EmailShare:
                return FuiBaseSingleManager.CreatePanel<FuiEmailShareManager>("EmailShare");
            case FUITag.LevelInfo:
                return FuiBaseSingleManager.CreatePanel<FuiLevelInfoManager>("LevelInfo");
            case FUITag.CreateMode:
                return FuiBaseSingleManager.CreatePanel<FuiCreateModeManager>("CreateMode");
            case FUITag.EditorUpload:
                return FuiBaseSingleManager.CreatePanel<FuiEditorUploadManager>("EditorUpload");
            case FUITag.SendEmail:
                return FuiBaseSingleManager.CreatePanel<FuiSendEmailManager>("SendEmail");
            case FUITag.ShopPop:
                return FuiBaseSingleManager.CreatePanel<FuiShopPopManager>("ShopPop");
            // TipsPop has no static field; the TipsPop helpers request a fresh panel from this
            // case on each call.
            case FUITag.TipsPop:
                return FuiBaseSingleManager.CreatePanel<FuiTipsPopManager>("TipsPop");
            case FUITag.ConnectLoading:
                return FuiBaseSingleManager.CreatePanel<FuiConnectLoadingManager>("ConnectLoading");
            case FUITag.ProgressLoading:
                return FuiBaseSingleManager.CreatePanel<FuiProgressLoadingManager>("ProgressLoading");
            case FUITag.SavePop:
                return FuiBaseSingleManager.CreatePanel<FuiSavePopManager>("SavePop");
            case FUITag.WinPop:
                return FuiBaseSingleManager.CreatePanel<FuiWinPopManager>("WinPop");
            // The teach panels are also not built in Init; the teach helpers at the end request
            // them on demand.
            case FUITag.TeachOne:
                return FuiBaseSingleManager.CreatePanel<TeachOnePanel>("TeachOnePanel");
            case FUITag.TeachTwo:
                return FuiBaseSingleManager.CreatePanel<TeachTwoPanel>("TeachTwoPanel");
            case FUITag.TTTWinPop:
                return FuiBaseSingleManager.CreatePanel<FuiTTTWinPopManager>("TTTWinPop");
            case FUITag.FailedPop:
                return FuiBaseSingleManager.CreatePanel<FuiFailedPopManager>("FailedPop");
            case FUITag.SLoading:
                return FuiBaseSingleManager.CreatePanel<FuiSLoadingManager>("SLoading");
            case FUITag.TeachThree:
                return FuiBaseSingleManager.CreatePanel<TeachThreePanel>("TeachThreePanel");
            case FUITag.StoryShowS1:
                return FuiBaseSingleManager.CreatePanel<FuiStoryShowS1Manager>("StoryShowS1");
            case FUITag.DanmakuSystem:
                return FuiBaseSingleManager.CreatePanel<FuiDanmakuSystemManager>("DanmakuSystem");
            case FUITag.TeachFour:
                return FuiBaseSingleManager.CreatePanel<TeachFourPanel>("TeachFourPanel");
            case FUITag.TeachFive:
                return FuiBaseSingleManager.CreatePanel<TeachFivePanel>("TeachFivePanel");
            case FUITag.NullBg:
                return FuiBaseSingleManager.CreatePanel<FuiNullBgManager>("NullBg");
            case FUITag.NullButton:
                return FuiBaseSingleManager.CreatePanel<FuiNullButtonManager>("NullButton");
            // The name passed to CreatePanel must match the component name in the loaded package,
            // which is why this teach entry uses a name without the Panel suffix that the other
            // teach entries have.
            case FUITag.TeachSix:
                return FuiBaseSingleManager.CreatePanel<TeachSixPanel>("TeachSix");
            default:
                return null;
        }
    }
    #endregion
    /// <summary>
    /// These names must match the children of this object exactly, because transform.Find returns
    /// null for a missing child and the Open and Close group helpers and SetRoot would then get
    /// null.
    /// </summary>
    private static string childname_UIScene = "UIScene";
    private static string childname_PlayScene = "PlayScene";
    private static string childname_EditorScene = "EditorScene";
    private static string childname_Static = "Static";
    /// <summary>
    /// Group roots toggled as whole objects by the Open and Close scene helpers; Static is public
    /// and none of those helpers toggle it.
    /// </summary>
    static Transform UIScene;
    static Transform PlayScene;
    static Transform EditorScene;
    public static Transform Static;
    public void Init()
    {
        UIScene = transform.Find(childname_UIScene);
        PlayScene = transform.Find(childname_PlayScene);
        EditorScene = transform.Find(childname_EditorScene);
        Static = transform.Find(childname_Static);
        // Sets the FairyGUI design resolution to 640 by 1136, from which the content scale factor
        // for the real screen is worked out.
        GRoot.inst.SetContentScaleFactor(640, 1136);
        UIPackage.AddPackage("SpyWorldUI/Z_Main/Z_Main");
        UIPackage.AddPackage("SpyWorldUI/Z_Ranking/Z_Ranking");
        UIPackage.AddPackage("SpyWorldUI/Z_Guanqia/Z_Guanqia");
        UIPackage.AddPackage("SpyWorldUI/Z_Player/Z_Player");
        UIPackage.AddPackage("SpyWorldUI/Z_Denglu/Z_Denglu");
        UIPackage.AddPackage("SpyWorldUI/Z_flag_tx/Z_flag_tx");
        UIPackage.AddPackage("SpyWorldUI/Z_Task_Chit/Z_Task_Chit");
        UIPackage.AddPackage("SpyWorldUI/Z_Email/Z_Email");
        UIPackage.AddPackage("SpyWorldUI/Z_Huodong/Z_Huodong");
        UIPackage.AddPackage("SpyWorldUI/Z_Zhizao/Z_Zhizao");
        UIPackage.AddPackage("SpyWorldUI/Z_Shop/Z_Shop");
        UIPackage.AddPackage("SpyWorldUI/Z_Loading/Z_Loading");
        UIPackage.AddPackage("SpyWorldUI/Z_Jiesuan/Z_Jiesuan");
        UIPackage.AddPackage("SpyWorldUI/Z_Ttt/Z_Ttt");
        // This package lives under a different folder from the others, and its binder is
        // Z_JiaoxueBinder.
        UIPackage.AddPackage("Teach/Z_Jiaoxue");

        // Each binder registers the generated component classes of its package, which CreatePanel
        // relies on when it builds the typed managers.
        Z_MainBinder.BindAll();
        Z_RankingBinder.BindAll();
        Z_GuanqiaBinder.BindAll();
        Z_PlayerBinder.BindAll();
        Z_DengluBinder.BindAll();
        Z_Task_ChitBinder.BindAll();
        Z_EmailBinder.BindAll();
        Z_HuodongBinder.BindAll();
        Z_ZhizaoBinder.BindAll();
        Z_ShopBinder.BindAll();
        Z_LoadingBinder.BindAll();
        Z_JiesuanBinder.BindAll();
        Z_TttBinder.BindAll();
        Z_JiaoxueBinder.BindAll();

        #region 加载管理器
        // Each fixed panel follows the same steps: create it, set its sort order, parent it under
        // one of the four groups, then close it so that it starts hidden. Orders in use here are
        // 0, 1, 3, 7, 10 and 14, while tips use 11.
        ui_Config = CreatePanel(FUITag.Config) as FuiConfigManager;
        ui_Config.InitOrder(3);
        ui_Config.SetRoot(Static);
        ui_Config.OnClosePanel();

        // The three result popups sit under PlayScene, so ClosePlayScene takes them out of view
        // together with the play UI.
        ui_WinPop = CreatePanel(FUITag.WinPop) as FuiWinPopManager;
        ui_WinPop.InitOrder(3);
        ui_WinPop.SetRoot(PlayScene);
        ui_WinPop.OnClosePanel();

        ui_FailedPop = CreatePanel(FUITag.FailedPop) as FuiFailedPopManager;
        ui_FailedPop.InitOrder(3);
        ui_FailedPop.SetRoot(PlayScene);
        ui_FailedPop.OnClosePanel();

        ui_TTTWinPop = CreatePanel(FUITag.TTTWinPop) as FuiTTTWinPopManager;
        ui_TTTWinPop.InitOrder(3);
        ui_TTTWinPop.SetRoot(PlayScene);
        ui_TTTWinPop.OnClosePanel();

        ui_Register = CreatePanel(FUITag.Register) as FuiRegisterManager;
        ui_Register.InitOrder(3);
        ui_Register.SetRoot(UIScene);
        ui_Register.OnClosePanel();

        // TryPlay uses order 0 under PlayScene, the lowest layer, below the result popups at 3.
        ui_TryPlay = CreatePanel(FUITag.TryPlay) as FuiTryPlayManager;
        ui_TryPlay.InitOrder(0);
        ui_TryPlay.SetRoot(PlayScene);
        ui_TryPlay.OnClosePanel();

        // Panels under Static, such as GameStart, are not switched off by any of the group helpers
        // in this class.
        ui_GameStart = CreatePanel(FUITag.GameStart) as FuiGameStartManager;
        ui_GameStart.InitOrder(10);
        ui_GameStart.SetRoot(Static);
        ui_GameStart.OnClosePanel();

        ui_Help = CreatePanel(FUITag.Help) as FuiHelpManager;
        ui_Help.InitOrder(10);
        ui_Help.SetRoot(Static);
        ui_Help.OnClosePanel();

        ui_LevelMode = CreatePanel(FUITag.LevelMode) as FuiLevelModeManager;
        ui_LevelMode.InitOrder(0);
        ui_LevelMode.SetRoot(UIScene);
        ui_LevelMode.OnClosePanel();

        // Chit uses order 7, between the order-3 popups and the order-10 panels.
        ui_Chit = CreatePanel(FUITag.Chit) as FuiChitManager;
        ui_Chit.InitOrder(7);
        ui_Chit.SetRoot(Static);
        ui_Chit.OnClosePanel();

        // Email is the only panel given order 1.
        ui_Email = CreatePanel(FUITag.Email) as FuiEmailManager;
        ui_Email.InitOrder(1);
        ui_Email.SetRoot(UIScene);
        ui_Email.OnClosePanel();

        ui_InfoPop = CreatePanel(FUITag.InfoPop) as FuiInfoPopManager;
        ui_InfoPop.InitOrder(10);
        ui_InfoPop.SetRoot(Static);
        ui_InfoPop.OnClosePanel();


        ui_EmailLevelInfo = CreatePanel(FUITag.EmailLevelInfoPop) as FuiEmailLevelInfoManager;
        ui_EmailLevelInfo.InitOrder(3);
        ui_EmailLevelInfo.SetRoot(UIScene);
        ui_EmailLevelInfo.OnClosePanel();

        ui_PlayerInfo = CreatePanel(FUITag.PlayerInfo) as FuiPlayerInfoManager;
        ui_PlayerInfo.InitOrder(3);
        ui_PlayerInfo.SetRoot(UIScene);
        ui_PlayerInfo.OnClosePanel();


        ui_EmailDetail = CreatePanel(FUITag.EmailDetail) as FuiEmailDetailManager;
        ui_EmailDetail.InitOrder(3);
        ui_EmailDetail.SetRoot(UIScene);
        ui_EmailDetail.OnClosePanel();

        ui_EmailShare = CreatePanel(FUITag.EmailShare) as FuiEmailShareManager;
        ui_EmailShare.InitOrder(3);
        ui_EmailShare.SetRoot(UIScene);
        ui_EmailShare.OnClosePanel();

        ui_LevelInfo = CreatePanel(FUITag.LevelInfo) as FuiLevelInfoManager;
        ui_LevelInfo.InitOrder(3);
        ui_LevelInfo.SetRoot(UIScene);
        ui_LevelInfo.OnClosePanel();

        ui_CreateMode = CreatePanel(FUITag.CreateMode) as FuiCreateModeManager;
        ui_CreateMode.InitOrder(0);
        ui_CreateMode.SetRoot(UIScene);
        ui_CreateMode.OnClosePanel();

        ui_EditorUpload = CreatePanel(FUITag.EditorUpload) as FuiEditorUploadManager;
        ui_EditorUpload.InitOrder(3);
        ui_EditorUpload.SetRoot(UIScene);
        ui_EditorUpload.OnClosePanel();

        ui_SavePop = CreatePanel(FUITag.SavePop) as FuiSavePopManager;
        ui_SavePop.InitOrder(3);
        ui_SavePop.SetRoot(UIScene);
        ui_SavePop.OnClosePanel();

        ui_SendEmail = CreatePanel(FUITag.SendEmail) as FuiSendEmailManager;
        ui_SendEmail.InitOrder(3);
        ui_SendEmail.SetRoot(UIScene);
        ui_SendEmail.OnClosePanel();

        ui_ShopPop = CreatePanel(FUITag.ShopPop) as FuiShopPopManager;
        ui_ShopPop.InitOrder(3);
        ui_ShopPop.SetRoot(Static);
        ui_ShopPop.OnClosePanel();

        // The three loading overlays share order 14, the highest order used in this class, so they
        // sit above tips at 11 and help or info at 10.
        ui_ConnectLoading = CreatePanel(FUITag.ConnectLoading) as FuiConnectLoadingManager;
        ui_ConnectLoading.InitOrder(14);
        ui_ConnectLoading.SetRoot(Static);
        ui_ConnectLoading.OnClosePanel();

        ui_ProgressLoading = CreatePanel(FUITag.ProgressLoading) as FuiProgressLoadingManager;
        ui_ProgressLoading.InitOrder(14);
        ui_ProgressLoading.SetRoot(Static);
        ui_ProgressLoading.OnClosePanel();

        ui_SLoading = CreatePanel(FUITag.SLoading) as FuiSLoadingManager;
        ui_SLoading.InitOrder(14);
        ui_SLoading.SetRoot(Static);
        ui_SLoading.OnClosePanel();


        ui_StoryShowS1 = CreatePanel(FUITag.StoryShowS1) as FuiStoryShowS1Manager;
        ui_StoryShowS1.InitOrder(0);
        ui_StoryShowS1.SetRoot(Static);
        ui_StoryShowS1.OnClosePanel();

        ui_DanmakuSystem = CreatePanel(FUITag.DanmakuSystem) as FuiDanmakuSystemManager;
        ui_DanmakuSystem.InitOrder(0);
        ui_DanmakuSystem.SetRoot(Static);
        ui_DanmakuSystem.OnClosePanel();

        ui_NullBg = CreatePanel(FUITag.NullBg) as FuiNullBgManager;
        ui_NullBg.InitOrder(0);
        ui_NullBg.SetRoot(Static);
        ui_NullBg.OnClosePanel();

        #endregion
    }



    /// <summary>
    /// These group helpers call SetActive on the group object found in Init; calling one before
    /// Init has run dereferences a null Transform.
    /// </summary>
    public static void CloseUIScene()
    {
        UIScene.gameObject.SetActive(false);
    }
    public static void OpenUIScene()
    {
        UIScene.gameObject.SetActive(true);
    }
    public static void ClosePlayScene()
    {
        PlayScene.gameObject.SetActive(false);
    }
    public static void OpenPlayScene()
    {
        PlayScene.gameObject.SetActive(true);
    }
    public static void CloseEditorScene()
    {
        EditorScene.gameObject.SetActive(false);
    }
    public static void OpenLevelMode()
    {
        // Opens the panel without changing its data.
        ui_LevelMode.OnOpenPanel();
    }
    public static void CloseLevelMode()
    {
        ui_LevelMode.OnClosePanel();
    }
    public static void OpenEditorScene()
    {
        EditorScene.gameObject.SetActive(true);
    }
    public static void CloseHelp()
    {
        ui_Help.OnClosePanel();
    }
    public static void OpenHelp(CallBack_0 cb)
    {
        // Init stores the callback before the panel opens.
        ui_Help.Init(cb);
        ui_Help.OnOpenPanel();
    }
    public static void OpenChit()
    {
        ui_Chit.OnOpenPanel();
    }
    public static void FlushChit()
    {
        // Forwards to the chit panel's OnReceiveItem without opening or closing it.
        ui_Chit.OnReceiveItem();
    }
    public static void CloseChit()
    {
        ui_Chit.OnClosePanel();
    }
    public static void OpenEmail()
    {
        ui_Email.OnOpenPanel();
    }
    public static void CloseEmail()
    {
        ui_Email.OnClosePanel();
    }

    public static void OpenInfoPop(FuiInfoPopManager.m_Tag tag, OtherRoleData p_data, bool chit = false, CallBack_0 cb = null)
    {
        // The info popup takes its tag, role data, chit flag and optional callback in a single
        // OpenPanel call and does not go through OnOpenPanel here.
        ui_InfoPop.OpenPanel(tag, p_data, chit, cb);
    }
    public static void CloseInfoPop()
    {
        ui_InfoPop.OnClosePanel();
    }

    public static void OpenEmailLevelInfoPop(MsgEmail p_msg)
    {
        // Opens first and then passes in the message, so the content is set while the panel is
        // already visible; OpenEmailDetail and OpenSendEmail use the same order.
        ui_EmailLevelInfo.OnOpenPanel();
        ui_EmailLevelInfo.Init(p_msg);
    }
    public static void CloseEmailLevelInfoPop()
    {
        ui_EmailLevelInfo.OnClosePanel();
    }

    public static void OpenPlayerInfo(OtherRoleData data, bool chit)
    {
        // Flush fills the panel before it is shown, the opposite order from the email popups
        // above.
        ui_PlayerInfo.Flush(data, chit);
        ui_PlayerInfo.OnOpenPanel();
    }
    public static void ClosePlayerInfo()
    {
        ui_PlayerInfo.OnClosePanel();
    }

    public static void OpenEmailDetail(MsgEmail p_msg, OtherRoleData p_data)
    {
        ui_EmailDetail.OnOpenPanel();
        ui_EmailDetail.Init(p_msg, p_data);
    }
    public static void CloseEmailDetail()
    {
        ui_EmailDetail.OnClosePanel();
    }


    /// <summary>
    /// Takes a long value instead of a data object and hands it to Flush with the chit flag.
    /// </summary>
    public static void OpenEmailShare(long data, bool chit = false)
    {
        ui_EmailShare.Flush(data, chit);
        ui_EmailShare.OnOpenPanel();
    }
    public static void CloseEmailShare()
    {
        ui_EmailShare.OnClosePanel();
    }

    public static void OpenLevelInfo(LevelData data, bool chit)
    {
        ui_LevelInfo.Flush(data, chit);
        ui_LevelInfo.OnOpenPanel();
    }
    public static void CloseLevelInfo()
    {
        ui_LevelInfo.OnClosePanel();
    }
    /// <summary>
    /// Only refreshes the create-mode panel with a callback and leaves it in its current open or
    /// closed state.
    /// </summary>
    public static void FlushCreateMode(CallBack_0 cb)
    {
        ui_CreateMode.Flush(cb);
    }
    /// <summary>
    /// Opens the create-mode panel.
    /// </summary>
    public static void OpenCreateMode(bool init = false)
    {
        ui_CreateMode.OnOpenPanel();
    }
    public static void CloseCreateMode()
    {
        ui_CreateMode.OnClosePanel();
    }
    public static void OpenEditorUpload(LevelData data)
    {
        ui_EditorUpload.Flush(data);
        ui_EditorUpload.OnOpenPanel();
    }
    public static void FlushEditorUpload(LevelData data)
    {
        ui_EditorUpload.Flush(data);
    }
    public static void CloseEditorUpload()
    {
        ui_EditorUpload.OnClosePanel();
    }
    public static void OpenSavePop(LevelData data, int index, int speid)
    {
        // Only passes the level data, index and speid to InitWorld; this call does not open the
        // panel, and FlushSavePop is the helper that calls OnOpenPanel on it.
        ui_SavePop.InitWorld(data, index, speid);
    }
    public static void FlushSavePop(LevelData data)
    {
        ui_SavePop.Flush(data);
        ui_SavePop.OnOpenPanel();
    }
    public static void CloseSavePop()
    {
        ui_SavePop.OnClosePanel();
    }
    public static void OpenSendEmail(string p_uuid)
    {
        ui_SendEmail.OnOpenPanel();
        ui_SendEmail.Init(p_uuid);
    }
    public static void CloseSendEmail()
    {
        ui_SendEmail.OnClosePanel();
    }
    public static void OpenShopPop(int i = 0)
    {
        // The int is passed to the panel's OnOpenPanel overload and then the no-argument
        // OnOpenPanel is called as well; in this class, Tips_NoLife passes 2 and the gold-charging
        // paths pass 1.
        ui_ShopPop.OnOpenPanel(i);
        ui_ShopPop.OnOpenPanel();
    }
    public static void CloseShopPop()
    {
        ui_ShopPop.OnClosePanel();
    }
    public static void OpenConnectLoading()
    {
        ui_ConnectLoading.OnOpenPanel();
    }
    public static void CloseConnectLoading()
    {
        ui_ConnectLoading.OnClosePanel();
    }
    public static void OpenProgressLoading()
    {
        ui_ProgressLoading.OnOpenPanel();
    }
    public static void SetProgressLoadingValue(int value)
    {
        // Passes the int value straight to the progress panel's SetValue.
        ui_ProgressLoading.SetValue(value);
    }
    public static void CloseProgressLoading()
    {
        ui_ProgressLoading.OnClosePanel();
    }
    public static void OpenSLoading()
    {
        ui_SLoading.OnOpenPanel();
    }
    public static void CloseSLoading()
    {
        ui_SLoading.OnClosePanel();
    }

    /// <summary>
    /// The win popup is opened only through Init; there is no OnOpenPanel call here, so showing it
    /// is left to Init.
    /// </summary>
    public static void OpenWinPop(LevelData levelid, List<DiskStatus> _oldgold, List<DiskStatus> gold, CallBack returncb, CallBack againcb, CallBack nextcb)
    {
        ui_WinPop.Init(levelid, _oldgold, gold, returncb, againcb, nextcb);
    }
    /// <summary>
    /// An overload for results that take a numeric level id plus praise and trample counts instead
    /// of a LevelData.
    /// </summary>
    public static void OpenWinPop(long levelid, int praise_count, int trample_count, List<DiskStatus> _oldgold, List<DiskStatus> gold, CallBack returncb, CallBack againcb, CallBack nextcb)
    {
        ui_WinPop.Init(levelid, praise_count, trample_count, _oldgold, gold, returncb, againcb, nextcb);
    }
    /// <summary>
    /// The TTT popup uses CallBack_0 callbacks and has no next-level callback.
    /// </summary>
    public static void OpenTTTWinPop(LevelData levelid, CallBack_0 returncb, CallBack_0 againcb)
    {
        ui_TTTWinPop.Init(levelid, returncb, againcb);
    }
    public static void CloseWinPop()
    {
        ui_WinPop.OnClosePanel();
    }
    /// <summary>
    /// Like the win popups, the failed popup gets only an Init call here.
    /// </summary>
    public static void OpenFailedPop(LevelData levelid, CallBack_0 returncb, CallBack_0 againcb)
    {
        ui_FailedPop.Init(levelid, returncb, againcb);
    }
    public static void OpenFailedPop(long levelid, int praise_count, int trample_count, CallBack_0 returncb, CallBack_0 againcb)
    {
        ui_FailedPop.Init(levelid, praise_count, trample_count, returncb, againcb);
    }

    public static void OpenStoryShowS1()
    {
        ui_StoryShowS1.OnOpenPanel();
    }
    public static void CloseStoryShowS1()
    {
        ui_StoryShowS1.OnClosePanel();
    }

    public static void OpenDanmakuSystem(List<LevelWordsData> _dlist)
    {
        // The word list is given to the danmaku panel before it opens.
        ui_DanmakuSystem.Init(_dlist);
        ui_DanmakuSystem.OnOpenPanel();
    }
    public static void CloseDanmakuSystem()
    {
        ui_DanmakuSystem.OnClosePanel();
    }

    public static void OpenNullBg()
    {
        // Init receives an empty string before the background panel opens.
        ui_NullBg.Init(string.Empty);
        ui_NullBg.OnOpenPanel();
    }
    public static void CloseNullBg()
    {
        ui_NullBg.OnClosePanel();
    }

    /// <summary>
    /// These builder helpers open or initialise a panel and return it, so the caller can go on
    /// working with the same static instance.
    /// </summary>
    public static FuiLevelModeManager StoryMode()
    {
        ui_LevelMode.OnOpenPanel();
        return ui_LevelMode;
    }
    /// <summary>
    /// The two callbacks are stored by Init before the config panel opens.
    /// </summary>
    public static FuiConfigManager Config(EventCallback0 returncallback, EventCallback0 quitcallback)
    {
        ui_Config.Init(returncallback, quitcallback);
        ui_Config.OnOpenPanel();
        return ui_Config;
    }
    public static FuiRegisterManager Register(EventCallback0 _true, EventCallback0 returnback)
    {
        ui_Register.Init(_true, returnback);
        ui_Register.OnOpenPanel();
        return ui_Register;
    }
    /// <summary>
    /// Passes the five button callbacks and the play mode to TryPlay before it opens.
    /// </summary>
    public static FuiTryPlayManager TryPlay(EventCallback0 _return, EventCallback0 _editor, EventCallback0 _flush, EventCallback0 _config, EventCallback0 _help, enPlayMode mode)
    {
        ui_TryPlay.Init(_return, _editor, _flush, _config, _help, mode);
        ui_TryPlay.OnOpenPanel();
        return ui_TryPlay;
    }
    public static FuiGameStartManager GameStart(EventCallback0 cb)
    {
        ui_GameStart.Init(cb);
        ui_GameStart.OnOpenPanel();
        return ui_GameStart;
    }
    public static FuiHelpManager Help()
    {
        ui_Help.OnOpenPanel();
        return ui_Help;
    }

    /// <summary>
    /// Hides PlayScene and changes GameUIData.Tag from a scene value to its return value:
    /// EditorScene becomes ReturnEditor and StoryScene becomes ReturnLevel, while any other tag is
    /// left as it was. UIScene is not reopened here.
    /// </summary>
    public static void ReturnUIScene()
    {
        ClosePlayScene();
        switch (GameUIData.Tag)
        {
            case GameUITag.EditorScene:
                GameUIData.Tag = GameUITag.ReturnEditor;
                break;
            case GameUITag.StoryScene:
                GameUIData.Tag = GameUITag.ReturnLevel;
                break;
        }
    }

    /// <summary>
    /// Holds every tip created through the helpers below; TipsCreate adds to it, TipsOver removes
    /// from it and TipsCount reports its size.
    /// </summary>
    private static List<FuiTipsPopManager> s_TipsList = new List<FuiTipsPopManager>();
    public static int TipsCount
    {
        get { return s_TipsList.Count; }
    }
    /// <summary>
    /// List.Remove removes only the first match and does nothing if the tip is not in the list.
    /// </summary>
    public static void TipsOver(FuiTipsPopManager tips)
    {
        s_TipsList.Remove(tips);
    }
    private static void TipsCreate(FuiTipsPopManager tips)
    {
        s_TipsList.Add(tips);
    }
    /// <summary>
    /// Calls OnClosePanel on each tracked tip; taking tips out of the list is done only through
    /// TipsOver.
    /// </summary>
    public static void AllTipsOver()
    {
        for (int i = 0; i < s_TipsList.Count; i++)
        {
            s_TipsList[i].OnClosePanel();
        }
    }

    /// <summary>
    /// Closes all three result popups, whether or not each one is open.
    /// </summary>
    public static void AllWinFailedPopOver()
    {
        ui_WinPop.OnClosePanel();
        ui_FailedPop.OnClosePanel();
        ui_TTTWinPop.OnClosePanel();
    }
    /// <summary>
    /// Every TipsPop variant asks for a new panel, gives it order 11 so it sits above the order-10
    /// panels and below the loading overlays at 14, initialises it and records it in s_TipsList
    /// before returning it.
    /// </summary>
    public static FuiTipsPopManager TipsPop(string title, string notice, string truebt, string backbt, CallBack_0 yes, CallBack_0 cancel, CallBack_0 guanbi)
    {
        FuiTipsPopManager tips = CreatePanel(FUITag.TipsPop) as FuiTipsPopManager;
        tips.InitOrder(11);
        tips.Init(title, notice, truebt, backbt, yes, cancel, guanbi);
        TipsCreate(tips);
        return tips;
    }
    /// <summary>
    /// Like the full TipsPop, but with no close callback, a caller-chosen controller index and
    /// m_BackButton set to false.
    /// </summary>
    public static FuiTipsPopManager TipsPopForAnnouncement(string title, string notice, string truebt, string backbt, CallBack_0 yes, CallBack_0 cancel, int m_ControllerSelect = 0)
    {
        FuiTipsPopManager tips = CreatePanel(FUITag.TipsPop) as FuiTipsPopManager;
        tips.InitOrder(11);
        tips.Init(title, notice, truebt, backbt, yes, cancel, null);
        tips.m_Controller.SetSelectedIndex(m_ControllerSelect);
        tips.m_BackButton = false;
        TipsCreate(tips);
        return tips;
    }
    public static FuiTipsPopManager TipsPop(string notice, CallBack_0 yes, CallBack_0 cancel, CallBack_0 guanbi)
    {
        FuiTipsPopManager tips = CreatePanel(FUITag.TipsPop) as FuiTipsPopManager;
        tips.InitOrder(11);
        // Uses the fixed keys title_1, button_1 and button_2 for the title and both buttons.
        tips.Init("title_1", notice, "button_1", "button_2", yes, cancel, guanbi);
        TipsCreate(tips);
        return tips;
    }
    public static FuiTipsPopManager TipsPop(string title, string notice, CallBack_0 yes, CallBack_0 cancel)
    {
        FuiTipsPopManager tips = CreatePanel(FUITag.TipsPop) as FuiTipsPopManager;
        tips.InitOrder(11);
        // Passes cancel as the close callback too, so closing the tip runs the same code as the
        // cancel button.
        tips.Init(title, notice, "button_1", "button_2", yes, cancel, cancel);
        TipsCreate(tips);
        return tips;
    }
    public static FuiTipsPopManager TipsPop(string notice, CallBack_0 yes, CallBack_0 cancel)
    {
        FuiTipsPopManager tips = CreatePanel(FUITag.TipsPop) as FuiTipsPopManager;
        tips.InitOrder(11);
        tips.Init(notice, yes, cancel);
        TipsCreate(tips);
        return tips;
    }
    /// <summary>
    /// Forwards to the two-argument overload with no cancel callback.
    /// </summary>
    public static FuiTipsPopManager TipsPop(string notice) { return TipsPop(notice, (CallBack_0)null); }
    public static FuiTipsPopManager TipsPop(string notice, CallBack_0 cancel)
    {
        FuiTipsPopManager tips = CreatePanel(FUITag.TipsPop) as FuiTipsPopManager;
        tips.InitOrder(11);
        tips.Init(notice, cancel);
        TipsCreate(tips);
        return tips;
    }
    public static FuiTipsPopManager Tips_NoLife()
    {
        // The confirm button opens shop tab 2 and closes the save popup; cancel and close have no
        // callbacks.
        FuiTipsPopManager tempTips = TipsPop("title_1", "notice_30", "button_89", "button_90", () =>
        {//如果选择，弹出购买提示
            OpenShopPop(2);
            ui_SavePop.OnClosePanel();
        }, null, null);

        return tempTips;
    }
    public static FuiTipsPopManager Tips_GoShop(string msg, CallBack_0 _true, CallBack_0 _false)
    {
        // _false serves as both the cancel and the close callback.
        FuiTipsPopManager tempTips = TipsPop("title_1", msg, "button_89", "button_74", _true, _false, _false);
        return tempTips;
    }
    public static FuiTipsPopManager TipsPop_Item(int id, int count)
    {
        // Wraps one item in a one-entry dictionary; for example id 5 with count 3 becomes {5: 3}.
        Dictionary<int, int> tempList = new Dictionary<int, int> { { id, count } };
        return TipsPop_ItemList(tempList);
    }

    public static FuiTipsPopManager TipsPop_ItemList(Dictionary<int, int> _itemlist)
    {
        // The sound plays before the list is checked, so it still plays when an empty dictionary
        // makes the method return null.
        AudioManager.Instance.Play("tips_Get");
        string tempShow = string.Empty;
        foreach (var item in _itemlist)
        {
            // Looks up the item config by the id as a string; its Icon field names the image used
            // in the Z_flag_tx markup.
            ConfigItemIndex configItem = GameGetDataManager.GetInstance().GetConfigItemIndex(item.Key.ToString());
            string n = string.Format("<img src='ui://Z_flag_tx/{0}'height='30' width='30' />", configItem.Icon);
            // Each item adds a new line holding the icon tag, an x and the count; for example an
            // entry {7: 2} adds a newline, the img tag and then x2.
            tempShow += string.Format("\n{0}x{1}", n, item.Value);

        }
        if (tempShow == string.Empty)
        {
            return null;
        }
        // The built text goes into the common_68 format string along with an empty second argument
        // and is shown through the notice-only TipsPop with no cancel callback.
        FuiTipsPopManager tempTipsPop = TipsPop(string.Format(GameStringManager.GetString("common_68"), tempShow, string.Empty), null);
        return tempTipsPop;
    }

    //邮件领取奖励
    public static FuiTipsPopManager TipsPop_Email(List<MsgEmail> _dlist)
    {
        // Sums the attachment items of all given emails by item_id. Each accessory is read as a
        // JSON object whose entries are keyed "0", "1" and so on. For example, two emails that
        // each hold {"0": {item_id: 5, count: 2}} produce {5: 4}.
        Dictionary<int, int> tempList = new Dictionary<int, int>();
        for (int i = 0; i < _dlist.Count; i++)
        {
            // The empty catch means a failure anywhere in one email abandons only the rest of that
            // email; items already added from it stay counted and the loop moves on to the next
            // email.
            try
            {
                MsgEmail email = _dlist[i];
                JsonData j_accessory = JsonMapper.ToObject(email.accessory);
                // Emails with an empty or null accessory add nothing; if parsing such a value
                // throws first, the catch skips the email in the same way.
                if (email.accessory == string.Empty || email.accessory == null)
                {
                    continue;
                }
                for (int j = 0; j < j_accessory.Count; j++)
                {
                    // Reads each entry by its index turned into a string, so the keys must run
                    // from "0" without gaps; a missing key throws and the catch ends that email.
                    AccessoryItems tempItem = JsonMapper.ToObject<AccessoryItems>(j_accessory[j.ToString()].ToJson());
                    if (tempList.ContainsKey(tempItem.item_id))
                    {
                        tempList[tempItem.item_id] += tempItem.count;
                    }
                    else
                    {
                        tempList.Add(tempItem.item_id, tempItem.count);
                    }
                }
            }
            catch
            {
            }
        }
        if (tempList.Count == 0)
        {
            return null;
        }
        return TipsPop_ItemList(tempList);
    }
    //邮件领取奖励
    public static FuiTipsPopManager TipsPop_Email(List<MsgEmail> _dlist, int _heartvalue)
    {
        // Works like the one-argument overload, but skips SendHeart emails before parsing and then
        // adds _heartvalue to item 102.
        Dictionary<int, int> tempList = new Dictionary<int, int>();
        for (int i = 0; i < _dlist.Count; i++)
        {
            try
            {
                MsgEmail email = _dlist[i];
                if (email.type == EmailType.SendHeart)
                {
                    continue;
                }
                JsonData j_accessory = JsonMapper.ToObject(email.accessory);
                if (email.accessory == string.Empty || email.accessory == null)
                {
                    continue;
                }
                for (int j = 0; j < j_accessory.Count; j++)
                {
                    AccessoryItems tempItem = JsonMapper.ToObject<AccessoryItems>(j_accessory[j.ToString()].ToJson());
                    if (tempList.ContainsKey(tempItem.item_id))
                    {
                        tempList[tempItem.item_id] += tempItem.count;
                    }
                    else
                    {
                        tempList.Add(tempItem.item_id, tempItem.count);
                    }
                }
            }
            catch
            {

            }
        }
        // Item 102 always ends up in the dictionary; for example, if the emails give {102: 1, 5:
        // 2} and _heartvalue is 3, the result is {102: 4, 5: 2}.
        if (tempList.ContainsKey(102))
        {
            tempList[102] += _heartvalue;
        }
        else
        {
            tempList.Add(102, _heartvalue);
        }

        if (tempList.Count == 0)
        {
            return null;
        }
        return TipsPop_ItemList(tempList);
    }

    /// <summary>
    /// Logs a full-view video event chosen by play mode. Story, world, every and skytower use the
    /// map's SpeName, while normal and spetest use Name. Challenge is logged only when the play was
    /// entered from the editor, and any other mode logs nothing.
    /// </summary>
    private static void EventLogForSkim()
    {
        var tempPlayMode = GamePlayManager.playMode;
        if (tempPlayMode == enPlayMode.story)
        {
            GameEventLog.Video(GameEventLog.Video_Type.Storyfullview, GameSceneData._MapData.SpeName);
        }
        else if (tempPlayMode == enPlayMode.world)
        {
            GameEventLog.Video(GameEventLog.Video_Type.Worldfullview, GameSceneData._MapData.SpeName);
        }
        else if (tempPlayMode == enPlayMode.every)
        {
            GameEventLog.Video(GameEventLog.Video_Type.Dailyfullview, GameSceneData._MapData.SpeName);
        }
        else if (tempPlayMode == enPlayMode.skytower)
        {
            GameEventLog.Video(GameEventLog.Video_Type.Skyscraperfullview, GameSceneData._MapData.SpeName);
        }
        else if (tempPlayMode == enPlayMode.normal || tempPlayMode == enPlayMode.spetest)
        {
            GameEventLog.Video(GameEventLog.Video_Type.Buildfullview, GameSceneData._MapData.Name);
        }
        else if (tempPlayMode == enPlayMode.challenge && GameSceneData.PlayEnter2 == enPlayEnter.enter_editor)
        {
            GameEventLog.Video(GameEventLog.Video_Type.Rankfullview, GameSceneData._MapData.Name);
        }
    }

    /// <summary>
    /// Uses the same mode-to-event mapping as EventLogForSkim but with the resurrection event
    /// types; it is called from the ad branch of TipsPop_Revive.
    /// </summary>
    private static void EventLogForRevive()
    {
        var tempPlayMode = GamePlayManager.playMode;
        if (tempPlayMode == enPlayMode.story)
        {
            GameEventLog.Video(GameEventLog.Video_Type.StoryResurrection, GameSceneData._MapData.SpeName);
        }
        else if (tempPlayMode == enPlayMode.world)
        {
            GameEventLog.Video(GameEventLog.Video_Type.WorldResurrection, GameSceneData._MapData.SpeName);
        }
        else if (tempPlayMode == enPlayMode.every)
        {
            GameEventLog.Video(GameEventLog.Video_Type.DailyResurrection, GameSceneData._MapData.SpeName);
        }
        else if (tempPlayMode == enPlayMode.skytower)
        {
            GameEventLog.Video(GameEventLog.Video_Type.SkyscraperResurrection, GameSceneData._MapData.SpeName);
        }
        else if (tempPlayMode == enPlayMode.normal || tempPlayMode == enPlayMode.spetest)
        {
            GameEventLog.Video(GameEventLog.Video_Type.BuildResurrection, GameSceneData._MapData.Name);
        }
        else if (tempPlayMode == enPlayMode.challenge && GameSceneData.PlayEnter2 == enPlayEnter.enter_editor)
        {
            GameEventLog.Video(GameEventLog.Video_Type.RankResurrection, GameSceneData._MapData.Name);
        }
    }

    ///跳过
    public static FuiTipsPopManager TipsPop_SkimGame(CallBack_0 cb, CallBack_0 _overcb)
    {
        // Confirm takes the ad route and runs cb. Cancel charges 1 gold through
        // GoGoldShop_CallBack and runs cb if the charge succeeds. The close button runs _overcb,
        // and _overcb is also the failure callback of the charge.
        bool isOpenAD = GameGate.AdOpen;
        FuiTipsPopManager tempPop = TipsPop("title_1", string.Format(GameStringManager.GetString("notice_167"), "金币x1"),
              "button_92",
              string.Format(GameStringManager.GetString("button_93"), string.Format("<img src='ui://Z_flag_tx/main_money'height='30' width='30' />{0}", "x1")),
              () =>
              {
                  Debug.Log("广告");
                  cb();
              }, () =>
              {//不看广告，则减去次数或者钱
                  GoGoldShop_CallBack(() => { cb(); }, _overcb, 1);
              }, _overcb);

        // When ads are on, the tip switches through SetC1_2; otherwise controller c1 of the inner
        // panel is set to index 0.
        if (isOpenAD)
        {
            tempPop.SetC1_2();
        }
        else
        {
            tempPop.m_Main.m_tongyong_ban_tanchu_1.m_c1.SetSelectedIndex(0);
        }
        return tempPop;
    }
    /// <summary>
    /// Charges _gold and then runs _scb on success or _fcb on failure. If the balance is too low,
    /// shop tab 1 opens and the charge is attempted once the shop closes, whatever the new balance
    /// is, leaving the outcome to the UpdateGold result.
    /// </summary>
    private static void GoGoldShop_CallBack(CallBack_0 _scb, CallBack_0 _fcb, int _gold = 1)
    {
        if (RoleData.gold < _gold)
        {
            OpenShopPop(1);
            // The handler is added with += to the shop's close callback, so it runs when the shop
            // next closes.
            ui_ShopPop.m_OnClose_CallBack += () =>
            {
                // SLoading covers the screen until UpdateGold reports back; tempOldGold is set to
                // 0 right before each UpdateGold call in this class.
                OpenSLoading();
                GameGetDataManager.tempOldGold = 0;
                GameGetDataManager.GetInstance().UpdateGold(_gold, (b) =>
                {
                    CloseSLoading();
                    if (b)
                    {
                        // A successful charge is logged as browsing-full-view token output before
                        // the success callback runs.
                        GameEventLog.TokenOutput(GameEventLog.TokenOutput_Type.Browsing_full_view, 0, 0, "0");
                        _scb();
                    }
                    else
                    {
                        _fcb();
                    }
                });

            };
        }
        else
        {
            OpenSLoading();
            GameGetDataManager.tempOldGold = 0;
            GameGetDataManager.GetInstance().UpdateGold(_gold, (b) =>
            {
                CloseSLoading();
                if (b)
                {
                    GameEventLog.TokenOutput(GameEventLog.TokenOutput_Type.Browsing_full_view, 0, 0, "0");
                    _scb();
                }
                else
                {
                    _fcb();
                }
            });

            Debug.Log("花钱");
        }
    }
    /// <summary>
    /// The revive cost in gold; it is used both in the displayed text and in the amount charged.
    /// </summary>
    static int _ReviveGold = 3;
    /// <summary>
    /// Confirm takes the ad route, runs _scb and logs the revive event; cancel pays _ReviveGold
    /// gold; the close button runs _fcb.
    /// </summary>
    public static FuiTipsPopManager TipsPop_Revive(CallBack_0 _scb, CallBack_0 _fcb)
    {
        bool isOpenAD = GameGate.AdOpen;
        FuiTipsPopManager tempPop = TipsPop("title_1", string.Format(GameStringManager.GetString("notice_176"), _ReviveGold + string.Empty),
            "button_92",
            string.Format(GameStringManager.GetString("button_100"), string.Format("<img src='ui://Z_flag_tx/main_money'height='30' width='30' />{0}", "x" + _ReviveGold)),
            () =>
            {
                Debug.Log("广告");
                _scb();
                EventLogForRevive();
            }, () =>
            {//不看广告，则减去次数或者钱
                // If gold is short, the shop opens at tab 1. Unlike GoGoldShop_CallBack, the
                // balance is checked again when the shop closes, and the method fails without a
                // server call if it is still short. For example, with gold at 1 the player buys up
                // to 5 and then UpdateGold(3) is sent.
                if (RoleData.gold < _ReviveGold)
                {
                    OpenShopPop(1);
                    ui_ShopPop.m_OnClose_CallBack += () =>
                    {
                        if (RoleData.gold < _ReviveGold)
                        {
                            _fcb();
                        }
                        else
                        {
                            OpenSLoading();
                            GameGetDataManager.tempOldGold = 0;
                            GameGetDataManager.GetInstance().UpdateGold(_ReviveGold, (b) =>
                            {
                                CloseSLoading();
                                if (b)
                                {
                                    // A successful revive charge is logged as resurrection token
                                    // output before _scb runs.
                                    GameEventLog.TokenOutput(GameEventLog.TokenOutput_Type.Resurrection, 0, 0, "0");
                                    _scb();
                                }
                                else
                                {
                                    _fcb();
                                }
                            });

                            Debug.Log("花钱");
                        }

                    };
                }
                else
                {
                    // With enough gold, the charge is sent straight away, with the same SLoading
                    // cover and the same callback handling as the after-shop branch.
                    OpenSLoading();
                    GameGetDataManager.tempOldGold = 0;
                    GameGetDataManager.GetInstance().UpdateGold(_ReviveGold, (b) =>
                    {
                        CloseSLoading();
                        if (b)
                        {
                            GameEventLog.TokenOutput(GameEventLog.TokenOutput_Type.Resurrection, 0, 0, "0");
                            _scb();
                        }
                        else
                        {
                            _fcb();
                        }
                    });

                    Debug.Log("花钱");
                }
            }, _fcb);
        // m_BackButton is set to false as for announcement tips, and controller c1 of the inner
        // panel is set to index 0.
        tempPop.m_BackButton = false;

        tempPop.m_Main.m_tongyong_ban_tanchu_1.m_c1.SetSelectedIndex(0);
        return tempPop;
    }

    #region 教学管理器
    /// <summary>
    /// Each teach helper asks for a new panel with order 10; TeachOne is the only one here that
    /// also parents its panel under Static.
    /// </summary>
    public static TeachOnePanel TeachOne()
    {
        TeachOnePanel panel = CreatePanel(FUITag.TeachOne) as TeachOnePanel;
        panel.InitOrder(10);
        panel.SetRoot(Static);
        return panel;
    }
    public static TeachTwoPanel TeachTwo()
    {
        // No SetRoot call is made, so the panel keeps whatever parent CreatePanel gave it.
        TeachTwoPanel panel = CreatePanel(FUITag.TeachTwo) as TeachTwoPanel;
        panel.InitOrder(10);
        return panel;
    }
    public static TeachThreePanel TeachThree()
    {
        TeachThreePanel panel = CreatePanel(FUITag.TeachThree) as TeachThreePanel;
        panel.InitOrder(10);
        return panel;
    }
    public static TeachFourPanel TeachFour()
    {
        TeachFourPanel panel = CreatePanel(FUITag.TeachFour) as TeachFourPanel;
        panel.InitOrder(10);
        return panel;
    }
    public static TeachFivePanel TeachFive()
    {
        TeachFivePanel panel = CreatePanel(FUITag.TeachFive) as TeachFivePanel;
        panel.InitOrder(10);
        return panel;
    }
    /// <summary>
    /// Like the teach helpers this asks for a new panel, but the caller chooses its order, which
    /// defaults to 0, and no SetRoot call is made.
    /// </summary>
    public static FuiNullButtonManager NullButton(int order = 0)
    {
        FuiNullButtonManager panel = CreatePanel(FUITag.NullButton) as FuiNullButtonManager;
        panel.InitOrder(order);
        return panel;
    }
    public static TeachSixPanel TeachSix()
    {
        TeachSixPanel panel = CreatePanel(FUITag.TeachSix) as TeachSixPanel;
        panel.InitOrder(10);
        return panel;
    }
    #endregion
}
