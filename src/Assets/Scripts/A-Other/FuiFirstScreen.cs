/*
 * Drives the title screen: it advances the loading bar, shows the logo and character art, and
 * chooses how the player gets in. If a role uuid already exists, it goes straight to the start
 * transition. Otherwise it polls the connection in the Connect coroutine, then checks config, then
 * reveals the login buttons. When the start transition finishes, StartGame wires the create and
 * story buttons exactly once, and those buttons switch to the UI scene in editor or level mode. A
 * static instance is set in OnEnable and cleared in OnDestroy, and a coroutine keeps the
 * DragonBones character cycling between two idle animations.
 */
using UnityEngine;

using FairyGUI;
using System.Collections;
using Spy.Z_Main;

public class FuiFirstScreen : BaseUnityObject
{
    public UIPanel m_mainView;
    public GComponent m_mainUI;
    public SUI_FirstScreen m_Main;
    public Camera m_Camera;

    public GameObject Spy;
    public GameObject Logo;


    /// <summary>
    /// Makes the first failed check in Connect wait only Time.deltaTime seconds instead of 6, so
    /// the first connect attempt starts almost at once.
    /// </summary>
    [SerializeField]
    private bool m_FirstConnect = true;

    /// <summary>
    /// Guards StartGame so the create and story click handlers and TeachMain are added once, even
    /// if the start transition completes again.
    /// </summary>
    private bool IsStartGame;

    //测试的demo
    private bool testdemobool;

    private bool isOpenLoginAward = false;

    DragonBones.UnityArmatureComponent t_bones;

    /// <summary>
    /// Set in OnEnable and cleared in OnDestroy, so GetInstance returns null before the screen is
    /// enabled and after it is destroyed.
    /// </summary>
    private static FuiFirstScreen instance;

    private void Start()
    {
        testdemobool = false;

        FuiController.SetProgressLoadingValue(20);

        // The static flag is cleared here, so enabling the controller and creating a fresh
        // MapDirData only happen on a Start where the flag was still set.
        if (GameStaticSign.UIScene_FirstInit_UI)
        {
            GameStaticSign.UIScene_FirstInit_UI = false;


            FuiController.Enable = true;
            FuiController.SetProgressLoadingValue(70);
            GameEditorManager.MapData = new MapDirData();
        }
        FuiController.SetProgressLoadingValue(100);

        m_mainView.fitScreen = FitScreen.FitWidthAndSetMiddle;
        AudioManager.Instance.PlayBG("Bgm_menu");
        m_Main = (SUI_FirstScreen)m_mainView.ui;

        m_Main.m_Invisible.Play();
        m_Main.m_n3.SetNativeObject(new GoWrapper(Spy));
        m_Main.m_logo.SetNativeObject(new GoWrapper(Logo));
        // A sorting order of -100 places this panel behind panels that use higher orders.
        m_mainView.SetSortingOrder(-100, true);
        m_Main.m_LogoA.Play();
        IsStartGame = false;

        // The tourist button opens the connect loading and logs in; it stays untouchable until
        // PlayLoginButton's transition completes.
        m_Main.m_buttonList.m_tourist.onClick.Add(() =>
        {
            AudioManager.ButtonClick();

            FuiController.OpenConnectLoading();
            GameGetDataManager.GetInstance().Login();
        });

        // A non-empty role uuid means a role is already logged in, so the connection and login
        // buttons are skipped.
        if (ZENDENOR.RoleData.uuid != null&&ZENDENOR.RoleData.uuid != string.Empty)
        {
            EnterGame(true);
        }
        else {
            FuiController.OpenConnectLoading();
            StartCoroutine(this.Connect());
        }

        m_Main.m_v.text = Application.version;  //版本号显示


        InitDragonBones();
    }
    private void InitDragonBones()
    {
        // The armature is found by scene object name, so an object with exactly this name must
        // exist when Start runs.
        t_bones = GameObject.Find("极限特工").GetComponent< DragonBones.UnityArmatureComponent> ();
        StartCoroutine(detimeidle());

    }

    /// <summary>
    /// Loops forever: plays idle, switches to idle_1 with a play count of 2 after 3 seconds, then
    /// waits until that stops before starting over.
    /// </summary>
    IEnumerator detimeidle()
    {                      
        while (true)
        {
            t_bones.animation.Play("idle", -1);
            yield return new WaitForSeconds(3f);
            t_bones.animation.Play("idle_1", 2);

            yield return new WaitUntil(() => !t_bones.animation.isPlaying);

        }
        
    }

    #region 结束loading后开始播控制界面出现
    private void StartDownButton()
    {
        m_Main.m_c1.SetSelectedIndex(0);
        // StartGame runs as the completion callback of the down-button transition, so the buttons
        // are only wired once it has finished.
        m_Main.m_DownButtonA.Play(StartGame);
    }


    private void StartGame()
    {
        if (!IsStartGame)
        {
            m_Main.m_create.onClick.Add(OnClick_editor);
            m_Main.m_story.onClick.Add(OnClick_Stroy);
            IsStartGame = !IsStartGame;

            TeachManager.GetInstance().TeachMain();

        }
    }
    #endregion

    public static FuiFirstScreen GetInstance()
    {
        return instance;
    }

    private void OnEnable()
    {
        instance = this;
    }
    private void OnDestroy()
    {
        instance = null;
    }

    #region 登陆登录流程

    /// <summary>
    /// Each pass checks isConnect; once connected it calls ReadyLogin and OnConnectOver and exits.
    /// Otherwise it waits Time.deltaTime seconds on the first pass or while an attempt is running,
    /// and 6 seconds after a failed attempt, then starts a new Connect if none is running. Example:
    /// pass 1 is not connected, waits briefly and calls Connect; passes while isConnecting wait
    /// briefly; if the attempt ends unconnected, the next pass waits 6 s and retries.
    /// </summary>
    IEnumerator Connect() {
        while (true) { 
        
        if (GameGetDataManager.isConnect)
        {
            GameGetDataManager.GetInstance().ReadyLogin();
            OnConnectOver();
            break;
        }
        else
        {
            if (m_FirstConnect || GameGetDataManager.isConnecting)
            {
                m_FirstConnect = false;
                yield return new WaitForSeconds(Time.deltaTime);
            }
            else
                yield return new WaitForSeconds(6f);
        }
        if (!GameGetDataManager.isConnecting)
            GameGetDataManager.GetInstance().Connect();

        }
    }

    void OnConnectOver() {
        // ConfigUpdate.Instance is read right after both components are added to this object.
        gameObject.AddComponent<ConfigUpdate>();
        gameObject.AddComponent<ConfigManager>();//检查配置
        ConfigUpdate.Instance.CheckConfig(()=>OnCheckConfigOver());

    }

    void OnCheckConfigOver() {

        FuiController.CloseConnectLoading();

        // The three login buttons are hidden before c2 switches to index 1. PlayLoginButton is
        // invoked by its method name after 0.5 s, so renaming it silently breaks that call.
        m_Main.m_buttonList.m_facebook.alpha  = 0f;
        m_Main.m_buttonList.m_google.alpha  = 0f;
        m_Main.m_buttonList.m_tourist.alpha  = 0f;

        m_Main.m_c2.SetSelectedIndex(1);
        Invoke("PlayLoginButton", 0.5f);
    }

    void PlayLoginButton()
    {
        // All three buttons start untouchable, and only the tourist button is re-enabled when its
        // transition completes.
        m_Main.m_buttonList.m_facebook.touchable = false;
        m_Main.m_buttonList.m_google.touchable = false;
        m_Main.m_buttonList.m_tourist.touchable = false;


        // Setting index 1 before 0 makes the controller really change to 0 even if it was already
        // at 0.
        m_Main.m_buttonList.m_ios.SetSelectedIndex(1);
        m_Main.m_buttonList.m_ios.SetSelectedIndex(0);
        m_Main.m_buttonList.m_t_tourist.Play(() =>
        {
          m_Main.m_buttonList.m_tourist.touchable = true;
        });

    }

    public void Register()
    {
        FuiController.CloseConnectLoading();
        FuiController.Register(null, null);
    }


    public void LoginButtonController(int i) {
        m_Main.m_c2.SetSelectedIndex(i);
    }

    /// <summary>
    /// With true it plays the start transition; with the default false it downloads and initialises
    /// all data instead.
    /// </summary>
    public void EnterGame(bool b = false)
    {
        if (b)
        {
            EnterGame_1();
        }
        else
        {
            GameGetDataManager.GetInstance().DownloadAndInitAllData();
        }
    }

    public void EnterGame_1()
    {
        StartDownButton();
        m_Main.m_c2.SetSelectedIndex(0);
    }
    #endregion
    #region 多方登录确定方法

    public void GoogleLoginCallBack(bool success,string google_id)
    {
        if (success)
        {
            Debug.Log("---------------------------------------------------------------------------->Google登录成功!");

            ZENDENOR.UserLogin.GetInstance().GoogleLogin(google_id);
        }
        else
        {
            Debug.Log("---------------------------------------------------------------------------->Google登录失败!");
        }
    }

    public void FacebookLoginCallBack(bool isSuccess, string id)
    {
        if (isSuccess)
        {
            Debug.Log("---------------------------------------------------------------------------->Facebook登录成功!");

            ZENDENOR.UserLogin.GetInstance().FacebookLogin(id);
        }
        else
        {
            Debug.Log("---------------------------------------------------------------------------->Facebook登录失败!");
        }
    }

    #endregion
    /// <summary>
    /// An empty role uuid makes this click log in instead of entering level mode.
    /// </summary>
    public void OnClick_Stroy()
    {
        AudioManager.ButtonClick();
        if (ZENDENOR.RoleData.uuid == string.Empty)
        {
            #region 新版需求UI切换
            GameGetDataManager.GetInstance().Login();
            #endregion
        }
        else
        {
            ChangeScene_s();
        }
    }

    public void OnClick_editor()
    {
        AudioManager.ButtonClick();
        if (ZENDENOR.RoleData.uuid == string.Empty)
        {
            #region 新版需求UI切换
            GameGetDataManager.GetInstance().Login();
            #endregion
        }
        else
        {
            ChangeScene_e();
        }
    }

    /// <summary>
    /// ChangeScene_e and ChangeScene_s differ only in the UI tag and the logged event; both load
    /// the same UI scene.
    /// </summary>
    public void ChangeScene_e()
    {
        GameUIData.Tag = GameUITag.EditorMode;
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Create_0_Enter);
        GameSceneController.ExchangeScene(GameSceneController.SceneTag.UIScene);
    }

    public void ChangeScene_s()
    {
        GameUIData.Tag = GameUITag.LevelMode;
        GameEventLog.UserOpt(GameEventLog.UserOpt_Type.LevelMode_Enter);
        GameSceneController.ExchangeScene(GameSceneController.SceneTag.UIScene);
    }

    void Update()
    {
        // Space opens the register flow at any time while this screen runs.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            FuiController.Register(null, null);
        }

        // The quit confirmation opens only when no tips are showing, so repeated Escape presses do
        // not stack dialogs; confirming calls Quit_CallBack.
        if (Input.GetKeyDown(KeyCode.Escape)&&FuiController.TipsCount==0) {
            FuiController.TipsPop("title_1", "notice_123", () =>
            {
                FuiController.ui_Config.Quit_CallBack();
            }, null);
        }
    }
}
