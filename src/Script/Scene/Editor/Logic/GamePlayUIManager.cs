/*
 * Runs the play scene's UI and backdrop. Init sets the UI tag from the play mode and builds the
 * try-play UI through FuiController, passing this class's return, editor, reset, config and camera
 * callbacks. It also spawns the floor grid and adds a counter whose ticks update the UI timer.
 * When the progress-loading overlay finishes, ReadyOver starts the game after an optional camera
 * intro, and OnGameStart sets GamePlayManager to en_play and starts the counter. Exit, reset,
 * next-level and result-popup callbacks tear play down through GamePlayManager, then load the
 * editor, reload, download or return to the chapter, logging battle records. Logic_Update must
 * follow CreateArea, since it walks the floor list CreateArea builds.
 */
using UnityEngine;
using UnityEngine.UI;
using FairyGUI;
using System;
using ZENDENOR;
using System.Collections.Generic;
using DG.Tweening;
/// <summary>
/// 编辑器场景管理
/// </summary>
public class GamePlayUIManager : BaseUnityObject
{
    public Button m_LoadButton;
    public Button m_ReturnButton;
    public FuiTryPlayManager mainUI;
    /// <summary>
    /// Static hook run after each exit in ReturnButtonCallBack when it is not null; it is shared by
    /// every instance and never cleared here.
    /// </summary>
    public static CallBack_0 m_teachCall = null;

    /// <summary>
    /// Backdrop tiles created by CreateArea; Logic_Update walks this list, so it is null until
    /// CreateArea has run.
    /// </summary>
    List<GameLastFloorSingleManager> m_LastFloor;
    /// <summary>
    /// World-space rectangle the background camera sees, refreshed by SetCameraWorldRect each
    /// Logic_Update and used to cull floor tiles.
    /// </summary>
    private Rect camertWorldRect;
    /// <summary>
    /// Created on first Init only; the lambda pushes each tick value into the try-play UI timer.
    /// </summary>
    public GamePlayCounterManager m_Counter;
    public void Init()
    {

        FuiController.OpenPlayScene();
        switch (GamePlayManager.playMode)
        {
            default:
                GameUIData.Tag = GameUITag.EditorScene;
                break;
            case enPlayMode.story:
                GameUIData.Tag = GameUITag.StoryScene;
                break;
            case enPlayMode.world:
                GameUIData.Tag = GameUITag.StoryScene;
                break;
        }


        // The callbacks wired here are how the UI reaches this class: return, editor, reset,
        // config and the camera zoom toggle.
        mainUI = FuiController.TryPlay(ReturnButtonCallBack, EditorButtonCallBack, ReSetButton_CallBack, ConfigButtonCallBack, PlayCameraScaleAnim, GamePlayManager.playMode);
        CreateArea();
        GameObj_GoldFly.Ghost_Ready();

        // 计数器初始化
        if (m_Counter == null)
        {
            // Adding the component only when the field is null keeps a repeated Init from stacking
            // a second counter and a second timer subscription.
            m_Counter = gameObject.AddComponent<GamePlayCounterManager>();
            m_Counter.m_CounterRunCallBack += (i) =>
            {
                mainUI.SetTimeCounter(i);
            };
        }
        GamePlayManager.GetInstance().m_cameraManager.SetPosition();

        //开始计时器
        FuiProgressLoadingManager.OverCallBack += () =>
        {
            // isReadyOver returns true unconditionally, so ReadyOver always runs; Invoke with zero
            // delay hands it to Unity's scheduler rather than calling it inline.
            if (isReadyOver())
            {
                Invoke("ReadyOver", 0);
            }
            if (GamePlayManager.playMode != enPlayMode.none && GamePlayManager.playMode != enPlayMode.spetest)
            {
                // The level key is parsed from SpeName for story and from Name otherwise;
                // long.Parse throws if that name is not a plain number.
                long key = 0;
                if (GamePlayManager.playMode == enPlayMode.story)
                {
                    key = long.Parse(GameSceneData._MapData.SpeName);
                }
                else
                {
                    key = long.Parse(GameSceneData._MapData.Name);
                }
                GameGetDataManager.GetInstance().DownloadLevelWords(key, (_dlist) =>
                {
                    FuiController.OpenDanmakuSystem(_dlist);
                }, true);
            }
        };
        FuiController.SetProgressLoadingValue(100);

        FuiController.AllTipsOver();
        FuiController.AllWinFailedPopOver();

        // isMoved records whether the hero has finished a first move; it changes how
        // ReturnButtonCallBack exits.
        isMoved = false;
        // Only in every, world and story modes does the hero's first finished move deduct a life,
        // through CutLife.
        if (GamePlayManager.playMode == enPlayMode.every || GamePlayManager.playMode == enPlayMode.world || GamePlayManager.playMode == enPlayMode.story)
        {
            ((GameMapObj_24_SingleManager)GamePlayManager.GetInstance().m_levelManager.GetHero()).MoveFinishedCallBack += CutLife;
        }
    }


    /// <summary>
    /// CameraAnimUp tracks whether the camera is in the scaled-up state; CameraAnimRunning blocks a
    /// new toggle until the 0.5 s animation window ends.
    /// </summary>
    bool CameraAnimUp;
    bool CameraAnimRunning;

    void InitCameraAnim()
    {
        CameraAnimUp = false;
        CameraAnimRunning = false;
    }

    void PlayCameraAnimator()
    {
        GamePlayManager.GetInstance().m_cameraManager.gameCamera.GetComponent<Animator>().Play("PlaySceneCamera");
    }

    bool isMoved;
    /// <summary>
    /// Removes itself from the hero's event before doing anything else, so a life is cut and the
    /// resource log written once per play, not on every step.
    /// </summary>
    void CutLife(MapObjSingleManager _obj)
    {
        GameMapObj_24_SingleManager obj = (GameMapObj_24_SingleManager)_obj;
        obj.MoveFinishedCallBack -= CutLife;
        GameGetDataManager.GetInstance().CutDownLife(null);
        switch (GamePlayManager.playMode)
        {
            case enPlayMode.story:
                GameEventLog.ResOutput(GameEventLog.ResOutput_Type.Story, GameSceneData._MapData.SpeName, 0, "0");
                break;
            case enPlayMode.world:
                GameEventLog.ResOutput(GameEventLog.ResOutput_Type.World_Tour, GameSceneData._MapData.SpeName, 0, "0");
                break;
            case enPlayMode.every:
                GameEventLog.ResOutput(GameEventLog.ResOutput_Type.Daily_Level, GameSceneData._MapData.SpeName, 0, "0");
                break;
        }
        isMoved = true;
    }

    /// <summary>
    /// 玩法开场镜头动画
    /// </summary>
    void PlayCameraScaleAnim()
    {
        Debug.Log("PlayCameraScaleAnim");
        if (GamePlayManager.GetInstance().isReviving)
            return;

        if (!GamePlayManager.GetInstance().isSkim)
        {
            StartFui();
            FuiController.TipsPop_SkimGame(
                () =>
                {
                    OptionReturnCB();
                    GamePlayManager.GetInstance().isSkim = true;
                    PlayCameraScaleAnim();
                }, OptionReturnCB);
            return;
        }

        if (CameraAnimRunning)
            return;

        string state = string.Empty;
        if (CameraAnimUp)
        {
            state = "ScaleDown";
            CameraAnimUp = false;
            mainUI.SetScController(0);
            GamePlayManager.GetInstance().m_cameraManager.DragCameraEnable = false;
        }
        else
        {
            state = "ScaleUp";
            CameraAnimUp = true;
            mainUI.SetScController(1);
            GamePlayManager.GetInstance().m_cameraManager.DragCameraEnable = true;
        }
        GamePlayManager.GetInstance().m_cameraManager.gameCamera.GetComponent<Animator>().Play(state);
        CameraAnimRunning = true;
        // PlayCameraOver clears the running flag after 0.5 s; toggles in that window are ignored.
        Invoke("PlayCameraOver", 0.5f);
    }
    void PlayCameraOver()
    {
        CameraAnimRunning = false;
    }
    bool isReadyOver()
    {
        return true;
    }
    void ReadyOver()
    {
        // none and spetest modes start straight away; other modes play the PlaySceneCamera intro
        // and start 0.5 s later.
        if (GamePlayManager.playMode == enPlayMode.none || GamePlayManager.playMode == enPlayMode.spetest)
        {
            OnGameStart_Loading();
        }
        else
        {
            Invoke("OnGameStart_Loading", 0.5f);
            PlayCameraAnimator();
        }
    }

    void OnGameStart_Loading()
    {
        FuiController.GameStart(OnGameStart);
    }
    /// <summary>
    /// 游戏开始
    /// </summary>
    void OnGameStart()
    {
        // en_play must be set before input counts, because GamePlayerController.ChangeDirection
        // ignores directions in any other state.
        GamePlayManager.GetInstance().m_State = GameState.en_play;
        if (TeachManager.m_isOpen)
        {
            TeachManager.GetInstance().TeachStartIn();
        }
        m_Counter.StartCounter();

        FuiController.ui_TryPlay.callbackenable();
    }
    /// <summary>
    /// 返回界面回调
    /// </summary>
    public void ReturnButtonCallBack()
    {
        if (GamePlayManager.playMode == enPlayMode.none)
        {
            EditorButtonCallBack();
            EventLogForExit();
            return;
        }
        if (isMoved == false)
        {
            FuiController.OpenProgressLoading();
            GamePlayManager.GetInstance().Exit();
            if (m_teachCall != null)
                m_teachCall();
            //活动地图的游戏回调
            if (GamePlayManager.playMode == enPlayMode.spetest)
            {
                if (GamePlayManager.GetInstance().m_State != GameState.en_win)
                {

                }
                else
                {
                    if (GamePlayManager.playMode == enPlayMode.skytower && GamePlayManager.GetInstance().m_State == GameState.en_gameover)
                    {
                        //do nothing
                    }
                    else
                    {
                        EventLogForExit();
                    }
                }
            }
            else
            {
                // A skytower exit after game over is not logged here.
                if (GamePlayManager.playMode == enPlayMode.skytower && GamePlayManager.GetInstance().m_State == GameState.en_gameover)
                {
                    //do nothing
                }
                else
                {
                    EventLogForExit();
                }
            }
        }
        else
        {
            if (isMoved == true)
            {
                if (GamePlayManager.GetInstance().m_State == GameState.en_play || GamePlayManager.GetInstance().m_State == GameState.en_pause)
                {
                    FuiController.TipsPop("notice_166", () =>
                    {
                        FuiController.OpenProgressLoading();
                        GamePlayManager.GetInstance().Exit();
                        if (m_teachCall != null)
                            m_teachCall();
                         EventLogForExit();
                    }, null);
                    return;
                }
            }
            FuiController.OpenProgressLoading();
            GamePlayManager.GetInstance().Exit();
            if (m_teachCall != null)
                m_teachCall();
        }
    }
    /// <summary>
    /// 游戏退出的战斗日志
    /// </summary>
    private void EventLogForExit()
    {
        // Seconds come from the counter on GamePlayManager's m_UIWorld, not directly from this
        // instance's field.
        int Second = GamePlayManager.GetInstance().m_UIWorld.m_Counter.GetSecond();
        switch (GamePlayManager.playMode)
        {
            // Each mode maps to its own record type. story, every, world and skytower are keyed by
            // SpeName and the rest by Name; modes not listed log nothing.
            case enPlayMode.test://'"id" 编辑器：地图名；常规/活动/挑战：常规/活动/挑战_难度_关卡id
                GameEventLog.BattleRecord(
                            GameEventLog.BattleRecord_Type.Test,
                            GameSceneData._MapData.Name,
                            Second, BattleResult.exited, 0, "0");
                break;
            case enPlayMode.spetest://'"id" 编辑器：地图名；常规/活动/挑战：常规/活动/挑战_难度_关卡id
                GameEventLog.BattleRecord(
                            GameEventLog.BattleRecord_Type.Test,
                            GameSceneData._MapData.Name,
                            Second, BattleResult.exited, 0, "0");
                break;
            case enPlayMode.story:
                GameEventLog.BattleRecord(
                            GameEventLog.BattleRecord_Type.Story,
                            GameSceneData._MapData.SpeName,
                            Second, BattleResult.exited, 0, "0");
                break;
            case enPlayMode.challenge:
                // A challenge entered through GameRace is recorded as Rank, any other challenge as
                // Challenge.
                if (GameSceneData.PlayEnter2 == enPlayEnter.GameRace)
                {
                    GameEventLog.BattleRecord(
                            GameEventLog.BattleRecord_Type.Rank,
                            GameSceneData._MapData.Name,
                            Second, BattleResult.exited, 0, "0");
                }
                else
                {
                    GameEventLog.BattleRecord(
                        GameEventLog.BattleRecord_Type.Challenge,
                        GameSceneData._MapData.Name,
                        Second, BattleResult.exited, 0, "0");
                }
                break;
            case enPlayMode.every:
                GameEventLog.BattleRecord(
                        GameEventLog.BattleRecord_Type.Every,
                        GameSceneData._MapData.SpeName,
                        Second, BattleResult.exited, 0, "0");
                break;
            case enPlayMode.world:
                GameEventLog.BattleRecord(
                            GameEventLog.BattleRecord_Type.World,
                            GameSceneData._MapData.SpeName,
                            Second, BattleResult.exited, 0, "0");
                break;
            case enPlayMode.skytower:
                GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Skytower,
                         GameSceneData._MapData.SpeName,
                         Second,
                         BattleResult.exited,
                         0,
                         "0");
                break;
        }
    }
    /// <summary>
    /// 设置提示的回调
    /// </summary>
    /// <param name="str"></param>
    public void SetTryPlayTips(string str)
    {
        mainUI.SetTips(str);
    }
    /// <summary>
    /// 进入编辑器按钮回调
    /// </summary>
    public void EditorButtonCallBack()
    {
        GamePlayManager.GetInstance().OnExit();
        FuiController.ClosePlayScene();
        GameEditorManager.Load();
        FuiController.ClosePlayScene();
    }


    #region 重置按钮相关
    /// <summary>
    /// Does nothing when GamePlayManager.CanLoad refuses the current mode. Otherwise it restores
    /// PlayEnter from PlayEnter2 before reloading, so the restart uses the same entry as the first
    /// load.
    /// </summary>
    public void ReSetButton_CallBack()
    {
        if (GamePlayManager.CanLoad(GamePlayManager.playMode) == false)
        {
            return;
        }
        GamePlayManager.GetInstance().OnExit();
        GameSceneData.PlayEnter = GameSceneData.PlayEnter2;
        GamePlayManager.Load();


        FuiController.ClosePlayScene();
    }

    #endregion

    #region 设置按钮相关
    public void ConfigButtonCallBack()
    {
        // Pauses through StartFui; OptionReturnCB resumes when the config panel returns.
        FuiController.Config(OptionReturnCB, ReturnButtonCallBack);
        StartFui();
    }
    public void StartFui()
    {
        GamePlayManager.GetInstance().GamePause();
    }
    #endregion
    #region 计数器相关
    public void SetItemCount(string itemid, int count)
    {
        // Only these two item ids update the UI; any other id is ignored.
        if (itemid == "Prop_022")
        {
            mainUI.Set_Star(count);
        }
        else if (itemid == "Prop_023")
        {
            mainUI.SetCrystalCount(count);
        }
    }
    public GamePlayCounterManager GetCounter()
    {
        return m_Counter;
    }

    #endregion
    #region 结算界面
    /// <summary>
    /// 获得胜利界面
    /// </summary>
    public void WinPop(LevelData levelid, List<DiskStatus> _oldList, List<DiskStatus> list)
    {
        FuiController.OpenWinPop(levelid, _oldList, list, ReturnButtonCallBack, ReSetButton_CallBack, NextCallBack);

    }
    public void WinPop(long levelid, int praise_count, int trample_count, List<DiskStatus> _oldList, List<DiskStatus> list)
    {
        FuiController.OpenWinPop(levelid, praise_count, trample_count, _oldList, list, ReturnButtonCallBack, ReSetButton_CallBack, NextCallBack);
    }

    public void FailedPop(LevelData levelid)
    {
        FuiController.OpenFailedPop(levelid, ReturnButtonCallBack, ReSetButton_CallBack);
    }
    public void FailedPop(long levelid, int praise_count, int trample_count)
    {
        FuiController.OpenFailedPop(levelid, praise_count, trample_count, ReturnButtonCallBack, ReSetButton_CallBack);
    }
    /// <summary>
    /// 塔防玩法
    /// </summary>
    /// <param name="levelid"></param>
    public void OpenTTTWinPop(LevelData levelid)
    {
        // The next button exits the current play before asking the level-mode UI to start the next
        // tower-defence level.
        FuiController.OpenTTTWinPop(levelid, ReturnButtonCallBack, (() => { NextClear(); if (FuiController.ui_LevelMode.TTTStartNextLevel(true)) { Debug.Log("Next"); } }));
    }
    public void NextClear()
    {
        GamePlayManager.GetInstance().OnExit();
    }
    /// <summary>
    /// Returns the index of the first worldunlock entry whose unlock_id matches
    /// GameData.worldlevel_unlock, or the last index if none match; an empty list gives 0. With
    /// unlock ids [a, b, c] and b unlocked it returns 1, and with none matching it returns 2.
    /// </summary>
    int NextWorldMode()
    {
        List<Config_worldunlock> list = NetConfigManager._worldunlockManager.datas;
        int index = 0;
        int unlock_id = ZENDENOR.GameData.worldlevel_unlock;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].unlock_id == unlock_id)
            {
                index = i;
                break;
            }
            index = list.Count - 1;
        }
        return index;
    }
    /// <summary>
    /// 下一关回调
    /// </summary>
    public void NextCallBack()
    {
        // Returns to the menu when a story has no level data or the mode is neither story nor
        // world; for story it also reopens the chapter.
        if ((GameStoryData.m_Level_Data == null && GamePlayManager.playMode == enPlayMode.story) || (GamePlayManager.playMode != enPlayMode.story && GamePlayManager.playMode != enPlayMode.world))
        {
            ReturnButtonCallBack();
            if (GamePlayManager.playMode == enPlayMode.story)
            {
                FuiController.ui_LevelMode.ReturnChapter();
            }
            return;
        }
        if (GamePlayManager.playMode == enPlayMode.world)
        {
            Config_worldlevel worldConfig = null;
            int index = 0;
            // Finds the current world level's position in worldlevelManager.datas and takes the
            // following entry; a non-numeric SpeName or an unknown id falls through to
            // ReturnButtonCallBack.
            if (int.TryParse(GameSceneData._MapData.SpeName, out int worlevel_id))
            {
                Config_worldlevel temp = NetConfigManager.worldlevelManager.GetData(worlevel_id);
                if (temp != null)
                {
                    index = NetConfigManager.worldlevelManager.datas.IndexOf(temp);

                    index++;
                    if (NetConfigManager.worldlevelManager.datas.Count > index)
                    {
                        worldConfig = NetConfigManager.worldlevelManager.datas[index];
                    }
                }

                if (worldConfig != null)
                {
                    // Each unlocked step opens 20 more levels: if NextWorldMode returns 0 the cap
                    // is 20, so the next entry must sit at index 19 or below to be downloaded.
                    int mode = NextWorldMode() + 1;
                    mode = mode * 20;
                    if (index < mode && GamePlayManager.CanLoad(enPlayMode.world))
                    {
                        //打开下一关
                        DownloadLevelAndPlay.StartDownloadLevel(worldConfig.worldlevel_id, worldConfig.world_id, enPlayMode_Path.World);
                        return;
                    }
                }
            }
            ReturnButtonCallBack();
            return;
        }


        // Story mode: the next level is the current level_id plus one. If it exists and can load,
        // the save id, chapter and level data are set before exit and reload; otherwise play exits
        // back to the chapter.
        int level_id = GameStoryData.m_Level_Data.level_id;
        level_id++;
        Config_level configLevel = NetConfigManager.levelManager.GetData(level_id);
        if (configLevel != null && GamePlayManager.CanLoad(GamePlayManager.playMode))
        {
            GameSceneData.MarkStorySaveId(configLevel.level_filename, configLevel.level_id);

            GameStoryData.m_Chapter_Data = NetConfigManager.chapterManager.GetData(configLevel.level_scene);
            GameStoryData.m_Level_Data = configLevel;

            GamePlayManager.GetInstance().OnExit();
            GamePlayManager.Load(GamePlayManager.playMode, enPlayEnter.Other);
        }
        else
        {
            if (GamePlayManager.playMode == enPlayMode.story)
            {

                GamePlayManager.GetInstance().Exit();
                FuiController.ui_LevelMode.ReturnChapter();
            }

        }
    }

    #endregion

    public void OptionReturnCB()
    {
        GamePlayManager.GetInstance().GameResume();
    }

    public void CreateArea()
    {
        m_LastFloor = new List<GameLastFloorSingleManager>();
        // Builds a 5 by 5 grid of tiles, with columns 8 units apart and rows 14.2 units apart,
        // centred on the origin, so x and y run from -2 to 2.
        for (int _x = -2; _x < 3; _x++)
        {
            for (int _y = -2; _y < 3; _y++)
            {
                GameObject _go = GameObject.Instantiate<GameObject>(Resources.Load<GameObject>("Prefabs/EditorScene/LastFloor"));
                _go.transform.position = new Vector3(_x * 8, _y * 14.2f);
                if (_x == 0)
                {

                }
                else
                {
                    // Mathf.Abs is needed because C# gives -1 % 2 as -1. Columns at x = -1 and 1
                    // are flipped, so neighbouring columns mirror each other.
                    if (Mathf.Abs(_x % 2) == 1)
                    {
                        _go.GetComponent<SpriteRenderer>().flipX = true;
                    }
                }
                m_LastFloor.Add(_go.GetComponent<GameLastFloorSingleManager>().Init());
                // Children sort at -4000 and the root at -4001, keeping the floor behind other
                // sprites and its own decorations above it.
                GameEffectController.SetChirdrenOrder(_go, -4000);
                _go.GetComponent<SpriteRenderer>().sortingOrder = -4001;
            }
        }
    }
    public void Logic_Update()
    {

        // The view rectangle is refreshed first, so culling below uses this frame's camera
        // position.
        SetCameraWorldRect();

        for (int i = 0; i < m_LastFloor.Count; i++)
        {
            GameLastFloorSingleManager _single = m_LastFloor[i];
            _single.Logic_Update();
            // Tiles without a collider still update but skip culling, so their active state stays
            // unchanged.
            if (_single.bc2d == null)
            {
                continue;
            }
            // The tile's bounds come from the collider size, centred on the tile's transform
            // position.
            Rect _myRect = new Rect(
                _single.transform.position.x - (_single.bc2d.size.x / 2),
                _single.transform.position.y - (_single.bc2d.size.y / 2),
                _single.bc2d.size.x,
                 _single.bc2d.size.y);
            if (RectHit(_myRect, GetCamertWorldRect()))
            {
                _single.gameObject.SetActive(true);
            }
            else
            {
                _single.gameObject.SetActive(false);
            }
        }
    }

    public Rect GetCamertWorldRect()
    {
        return camertWorldRect;
    }
    public void SetCameraWorldRect()
    {
        // With no background camera the rectangle keeps its last value, which is an empty Rect
        // before the first successful call.
        if (GameEditorBgCamera.m_SelfCamera == null)
            return;
        // The negated camera z is the distance to the z = 0 plane, so the screen corners map onto
        // that plane. A camera at z = -10 gives a depth of 10.
        float baseZ = -GameEditorBgCamera.m_SelfCamera.transform.position.z;
        var leftDown = new Vector3(0, 0, baseZ);
        var rightUp = new Vector3(Screen.width, Screen.height, baseZ);
        var pos1 = GameEditorBgCamera.m_SelfCamera.ScreenToWorldPoint(leftDown);
        var pos2 = GameEditorBgCamera.m_SelfCamera.ScreenToWorldPoint(rightUp);
        camertWorldRect = new Rect(
            pos1.x, pos1.y, pos2.x - pos1.x, pos2.y - pos1.y);
    }

    public static bool RectHit(Rect rect1, Rect rect2)
    {
        bool isNotHit = false;
        if (rect1.x >= rect2.x)
        {
            if (rect1.x >= (rect2.x + rect2.width))
            {
                isNotHit = true;
            }
        }
        else
        {
            if ((rect1.x + rect1.width) <= rect2.x)
            {
                isNotHit = true;
            }
        }
        if (isNotHit)
        {
            return false;
        }
        if (rect1.y >= rect2.y)
        {
            if (rect1.y >= (rect2.y + rect2.height))
            {
                isNotHit = true;
            }
        }
        else
        {
            if ((rect1.y + rect1.height) <= rect2.y)
            {
                isNotHit = true;
            }
        }
        if (isNotHit)
        {
            return false;
        }
        return true;
    }

}
