/*
 * Builds the in-play HUD panel from the Z_Main/GamePlay FairyGUI component and routes its return,
 * editor, reset, config and help buttons to handlers that play a click sound, write event logs and
 * forward to caller-supplied callbacks. The parameterless Init must run first: it creates the
 * panel and caches the child objects the rest of the class uses. The overloaded Init then stores
 * the callbacks and picks controller states for the play mode. Reset goes through an optional
 * confirmation, then a state check, a battle-exit record and a life check before the flush
 * callback runs. Escape acts as return only after callbackenable is called and while no tip dialog
 * is open.
 */
using FairyGUI;
using UnityEngine;

public class FuiTryPlayManager : FuiBaseSingleManager
{
    /// <summary>
    /// Set by the cast in Init; every other member reads through it, so Init must run before
    /// anything else.
    /// </summary>
    private Spy.Z_Main.SUI_GamePlay m_Main;

    /// <summary>
    /// The five callbacks stay null until the Init overload runs, and each handler checks for null
    /// before calling one.
    /// </summary>
    private EventCallback0 m_Return_Callback;
    private EventCallback0 m_Editor_Callback;
    private EventCallback0 m_Flush_Callback;
    private EventCallback0 m_Config_Callback;
    private EventCallback0 m_Help_Callback;

    public GLoader m_Loader_1;
    public GLoader m_Loader_2;
    public GLoader m_Loader_3;

    GGraph m_LoaderPoint_1;
    GGraph m_LoaderPoint_2;
    GGraph m_LoaderPoint_3;

    GTextField m_CounterText;
    /// <summary>
    /// Cleared in OnEnable and set by callbackenable; Update only lets Escape act as return while
    /// this is true.
    /// </summary>
    bool CanBack = false;
    Vector3 oldpos = new Vector3();
    public override void Init()
    {
        m_mainView = this.gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Main";
        m_mainView.componentName = "GamePlay";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_mainView.SetSortingOrder(0, true);
        SetRoot();
        // The cast only works after CreateUI, because that call builds the ui object being cast.
        m_Main = (Spy.Z_Main.SUI_GamePlay)m_mainView.ui;
        m_Main.m_return.onClick.Add(Return_CallBack);
        m_Main.m_eidtor.onClick.Add(Editor_CallBack);
        m_Main.m_flush.onClick.Add(Flush_1_CallBack);
        m_Main.m_config.onClick.Add(Config_CallBack);
        m_Main.m_scaleScreen.onClick.Add(Help_CallBack);

        m_Loader_1 = m_Main.m_Loader_1;
        m_Loader_2 = m_Main.m_Loader_2;
        m_Loader_3 = m_Main.m_Loader_3;
        m_LoaderPoint_1 = m_Main.m_LoaderPoint_1;
        m_LoaderPoint_2 = m_Main.m_LoaderPoint_2;
        m_LoaderPoint_3 = m_Main.m_LoaderPoint_3;

        oldpos = m_Main.m_Head.m_text.position;
        m_CounterText = m_Main.m_timeCounter;
    }

    /// <summary>
    /// Must be called after the parameterless Init, because it writes to controllers on m_Main.
    /// </summary>
    public void Init(EventCallback0 _return, EventCallback0 _editor, EventCallback0 _flush, EventCallback0 _config, EventCallback0 _help, enPlayMode mode )
    {
        m_Return_Callback = _return;
        m_Editor_Callback = _editor;
        m_Flush_Callback = _flush;
        m_Config_Callback = _config;
        m_Help_Callback = _help;

        // Reset to state 0 before the switch, so only skytower leaves it at 1, and a later Init
        // for another mode puts it back.
        m_Main.m_c_flush.SetSelectedIndex(0);
        // Controller states by mode: test gives 0; spetest, challenge, skytower and any unlisted
        // mode give 1; story, every and world give 2.
        switch (mode)
        {
            case enPlayMode.test:
                m_Main.m_c1.SetSelectedIndex(0);
                break;
            case enPlayMode.spetest:
                m_Main.m_c1.SetSelectedIndex(1);
                break;
            case enPlayMode.story:
                m_Main.m_c1.SetSelectedIndex(2);
                break;
            case enPlayMode.challenge:
                m_Main.m_c1.SetSelectedIndex(1);
                break;
            case enPlayMode.every:
                m_Main.m_c1.SetSelectedIndex(2);
                break;
            case enPlayMode.world:
                m_Main.m_c1.SetSelectedIndex(2);
                break;
            case enPlayMode.skytower:
                m_Main.m_c_flush.SetSelectedIndex(1);
                m_Main.m_c1.SetSelectedIndex(1);
                break;
            default:
                m_Main.m_c1.SetSelectedIndex(1);
                break;
        }
        m_Main.m_Head.m_text.text = ZENDENOR.RoleData.life.ToString();
        Set_Star(0);
        SetCrystalCount(0);
        // Clears the stars and shows the timer as 00:00 so no values remain from an earlier run.
        SetTimeCounter(0);
    }

    /// <summary>
    /// Attaches the object to one of three anchor graphs by index 1 to 3; any other index does
    /// nothing. Each call wraps the object in a new GoWrapper.
    /// </summary>
    public void SetModel(int index, GameObject obj)
    {
        switch (index)
        {
            case 1:
                m_LoaderPoint_1.SetNativeObject(new GoWrapper(obj));
                break;
            case 2:
                m_LoaderPoint_2.SetNativeObject(new GoWrapper(obj));
                break;
            case 3:
                m_LoaderPoint_3.SetNativeObject(new GoWrapper(obj));
                break;
            default:
                break;
        }
    }

    public void FlushLife()
    {
        // The life text is only rewritten once the m_t0 transition finishes, so the old number
        // stays visible while it plays.
        m_Main.m_Head.m_head.m_t0.Play(() =>
        {
            m_Main.m_Head.m_text.text = ZENDENOR.RoleData.life.ToString();
        });
    }

    #region OnClick
    void Return_CallBack()
    {
        AudioManager.ButtonClick();

        // The caller's return callback runs before any logging, so logging never delays or blocks
        // it.
        if (m_Return_Callback != null)
        {
            m_Return_Callback();
        }
        // The tutorial log takes precedence: when it returns true, the plain story or world return
        // event is not written.
        if (OnClickReturnLogForTeach())
        { }
        else if (GamePlayManager.playMode == enPlayMode.story)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Story_Return, GameSceneData._MapData.SpeName);
        }
        else if (GamePlayManager.playMode == enPlayMode.world)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.World_Return, GameSceneData._MapData.SpeName);
        }
    }
    void Editor_CallBack()
    {
        AudioManager.ButtonClick();

        if (m_Editor_Callback != null)
        {
            m_Editor_Callback();
        }
    }
    void Flush_1_CallBack()
    {
        AudioManager.ButtonClick();

        // Logging happens before the confirmation and mode checks, so a reset click is logged even
        // if it is later cancelled or refused.
        if (OnClickFlushLogForTeach())
        { }
        else if (GamePlayManager.playMode == enPlayMode.story)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Story_Reset, GameSceneData._MapData.SpeName);
        }
        else if (GamePlayManager.playMode == enPlayMode.world)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.World_Reset, GameSceneData._MapData.SpeName);
        }

        // World, every and story modes first show a confirmation dialog with Flush_CallBack as its
        // confirm action. Other modes reset at once.
        if (GamePlayManager.playMode == enPlayMode.world || GamePlayManager.playMode == enPlayMode.every || GamePlayManager.playMode == enPlayMode.story)
        {
            FuiController.TipsPop("title_1", "notice_31", "button_82", "button_32", Flush_CallBack, null, null);
        }
        else
        {
            Flush_CallBack();
        }
    }
    void Flush_CallBack()
    {
        // Clicks that arrive outside the play state are ignored, so no exit record is written and
        // no reset happens.
        if (GamePlayManager.GetInstance().m_State != GameState.en_play)
            return;
        // The elapsed seconds from the world counter become the duration stored with the exit
        // record.
        int cost = GamePlayManager.GetInstance().m_UIWorld.m_Counter.GetSecond();
        switch (GamePlayManager.playMode)
        {
            case enPlayMode.test:
                GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Test, GameSceneData._MapData.Name, cost, BattleResult.exited);
                break;
            case enPlayMode.spetest:
                GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Test, GameSceneData._MapData.Name, cost, BattleResult.exited);
                break;
            case enPlayMode.story:
                GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Story, GameSceneData._MapData.SpeName, cost, BattleResult.exited);
                break;
            case enPlayMode.challenge:
                {
                    // Challenge runs record under Rank or Challenge depending on how the level was
                    // entered.
                    if (GameSceneData.PlayEnter2 == enPlayEnter.Rank)
                        GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Rank, GameSceneData._MapData.Name, cost, BattleResult.exited);
                    else
                        GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Challenge, GameSceneData._MapData.Name, cost, BattleResult.exited);
                }
                break;
            case enPlayMode.every:
                GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Every, GameSceneData._MapData.SpeName, cost, BattleResult.exited);
                break;
            case enPlayMode.world:
                GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.World, GameSceneData._MapData.SpeName, cost, BattleResult.exited);
                break;
            case enPlayMode.skytower:
                GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Skytower, GameSceneData._MapData.SpeName, cost, BattleResult.exited);
                break;
            default:
                break;
        }

        // Modes other than world, every and story reset without looking at the player's life
        // count.
        if (GamePlayManager.playMode != enPlayMode.world && GamePlayManager.playMode != enPlayMode.every && GamePlayManager.playMode != enPlayMode.story)
        {
            if (m_Flush_Callback != null)
            {
                if (GamePlayManager.GetInstance().m_State != GameState.en_play)
                    return;
                m_Flush_Callback();
            }
        }
        else
        {
            // In the life-based modes, a life count of zero or less shows a notice instead of
            // resetting.
            if (ZENDENOR.RoleData.life <= 0)
            {
                FuiController.TipsPop("title_1", "notice_30", null, null);
            }
            else if (GamePlayManager.playMode == enPlayMode.world || GamePlayManager.playMode == enPlayMode.every || GamePlayManager.playMode == enPlayMode.story)
            {
                if (m_Flush_Callback != null)
                {
                    if (GamePlayManager.GetInstance().m_State != GameState.en_play)
                        return;
                    m_Flush_Callback();
                }
            }
        }
    }
    void Config_CallBack()
    {
        AudioManager.ButtonClick();

        // As with return, a handled tutorial log replaces the story config event. World mode has
        // no config event.
        if (OnClickConfigLogForTeach())
        { }
        else if (GamePlayManager.playMode == enPlayMode.story)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Story_Config, GameSceneData._MapData.SpeName);
        }

        if (m_Config_Callback != null)
        {
            m_Config_Callback();
        }
    }

    void Help_CallBack()
    {
        // The help callback runs before the tutorial skim log. There is no non-tutorial fallback
        // log here.
        AudioManager.ButtonClick();

        if (m_Help_Callback != null)
        {
            m_Help_Callback();
        }
        OnClickSkimLogForTeach();
    }
    #endregion

    /// <summary>
    /// i is the number of lit stars. For example, i = 2 gives loaders 1 and 2 the star image and
    /// clears loader 3. Any value of 0 or less clears all three, and any value of 3 or more lights
    /// all three.
    /// </summary>
    public void Set_Star(int i)
    {
        string url = GameStringUrl.GetFUIPath("ranking_pan_02");
        if (i > 0)
        {
            m_Loader_1.url = url;
        }
        else
        {
            m_Loader_1.url = string.Empty;
        }
        if (i > 1)
        {
            m_Loader_2.url = url;
        }
        else
        {
            m_Loader_2.url = string.Empty;
        }
        if (i > 2)
        {
            m_Loader_3.url = url;
        }
        else
        {
            m_Loader_3.url = string.Empty;
        }
    }

    public void SetCrystalCount(int count)
    {
    }
    /// <summary>
    /// i is a count of seconds. For example, 125 gives 125 / 60 = 2 minutes and 125 % 60 = 5
    /// seconds, shown as 02:05. D2 only sets a minimum width, so 100 or more minutes print with
    /// extra digits.
    /// </summary>
    public void SetTimeCounter(int i)
    {
        int minutes = i / 60;          // 计算分钟数
        int seconds = i % 60;          // 计算剩余秒数
        m_CounterText.text = string.Format("闯关时间: {0:D2}:{1:D2}", minutes, seconds);  // 格式化输出
    }

    public override void OnOpenPanel()
    {
        // Opening the panel hides any tip and clears the stars before the base class opens it.
        SetTips(string.Empty);

        Set_Star(0);
        SetCrystalCount(0);
        base.OnOpenPanel();
    }
    void OnEnable()
    {
        CanBack = false;
    }
    public void callbackenable()
    {
        CanBack = true;
    }

    public void SetScController(int i)
    {
        m_Main.m_scaleScreen.m_c1.SetSelectedIndex(i);
    }

    /// <summary>
    /// An empty string selects the hidden tip state. Any other value, null included, is passed
    /// through GetString and shown in state 1.
    /// </summary>
    public void SetTips(string str)
    {
        if (str == string.Empty)
        {
            m_Main.m_ctips.SetSelectedIndex(0);
        }
        else
        {
            m_Main.m_midtips.text = GetString(str);
            m_Main.m_ctips.SetSelectedIndex(1);
        }
    }


    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape calls the callback directly, skipping Return_CallBack, so it plays no click
            // sound and writes no log.
            if (FuiController.TipsCount == 0 && CanBack)
                if (m_Return_Callback != null)
                {
                    m_Return_Callback();
                }
        }
    }



    #region Teach Log
    /// <summary>
    /// Returns true for story levels 3002001 to 3002004 when level data exists. 3002001 counts as
    /// handled but logs nothing, and true stops the caller's general log. Unlike the other tutorial
    /// helpers, this one does not check TeachManager.m_isOpen.
    /// </summary>
    bool OnClickFlushLogForTeach()
    {
        if (null == GameStoryData.m_Level_Data)
            return false;
        else if (GamePlayManager.playMode != enPlayMode.story)
            return false;
        else if (3002001 == GameStoryData.m_Level_Data.level_id)
        { }
        else if (3002002 == GameStoryData.m_Level_Data.level_id)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Flush_2, "0");
        }
        else if (3002003 == GameStoryData.m_Level_Data.level_id)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Flush_3, "0");
        }
        else if (3002004 == GameStoryData.m_Level_Data.level_id)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Flush_4, "0");
        }
        else
            return false;
        return true;
    }

    /// <summary>
    /// The same level mapping as the flush helper, but it also needs TeachManager.m_isOpen. When
    /// that is false, it returns false and the caller writes the general story or world event
    /// instead.
    /// </summary>
    bool OnClickReturnLogForTeach()
    {
        if (null == GameStoryData.m_Level_Data)
            return false;
        else if (GamePlayManager.playMode != enPlayMode.story)
            return false;
        else if (!TeachManager.m_isOpen)
            return false;
        else if (3002001 == GameStoryData.m_Level_Data.level_id)
        { }
        else if (3002002 == GameStoryData.m_Level_Data.level_id)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Return_2, "0");
        }
        else if (3002003 == GameStoryData.m_Level_Data.level_id)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Return_3, "0");
        }
        else if (3002004 == GameStoryData.m_Level_Data.level_id)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Return_4, "0");
        }
        else
            return false;
        return true;
    }

    /// <summary>
    /// Nothing here affects the caller's flow, so it only adds tutorial skim events for levels
    /// 3002002 to 3002004.
    /// </summary>
    void OnClickSkimLogForTeach()
    {
        if (null == GameStoryData.m_Level_Data)
            return;
        else if (GamePlayManager.playMode != enPlayMode.story)
            return;
        else if (!TeachManager.m_isOpen)
            return;
        else if (3002001 == GameStoryData.m_Level_Data.level_id)
        { }
        else if (3002002 == GameStoryData.m_Level_Data.level_id)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Skim_2, "0");
        }
        else if (3002003 == GameStoryData.m_Level_Data.level_id)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Skim_3, "0");
        }
        else if (3002004 == GameStoryData.m_Level_Data.level_id)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Skim_4, "0");
        }
    }

    /// <summary>
    /// Returns true only for open-tutorial story levels 3002001 to 3002004. Otherwise
    /// Config_CallBack falls back to the general story config event.
    /// </summary>
    bool OnClickConfigLogForTeach()
    {
        if (null == GameStoryData.m_Level_Data)
            return false;
        else if (GamePlayManager.playMode != enPlayMode.story)
            return false;
        else if (!TeachManager.m_isOpen)
            return false;
        else if (3002001 == GameStoryData.m_Level_Data.level_id)
        { }
        else if (3002002 == GameStoryData.m_Level_Data.level_id)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Config_2, "0");
        }
        else if (3002003 == GameStoryData.m_Level_Data.level_id)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Config_3, "0");
        }
        else if (3002004 == GameStoryData.m_Level_Data.level_id)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Config_4, "0");
        }
        else
            return false;
        return true;
    }
    #endregion Teach
}
