/*
 * Runs one play session of a level: it loads the map, builds the sub-managers, ticks them each
 * frame, and drives the lose, revive and win flows. Start begins a coroutine that loads the map
 * data for the static playMode and then calls Init, which creates the player, level, result,
 * camera and UI managers. After Init, Update advances those managers only while m_State is
 * en_play; GamePause and GameResume switch the state. On a first death outside the test modes,
 * GameOver offers one revive, in which the player taps a back-plane tile twice to respawn there.
 * Otherwise GameOver and GameWin schedule mode-specific result popups, server uploads and event
 * logs after a delay.
 */
using UnityEngine;
using System.Collections;
using ZENDENOR;
using System.Collections.Generic;
using FairyGUI;
using LitJson;
using DG.Tweening;

/// <summary>
/// Scene-level singleton; static members such as playMode outlive the scene and set what the next
/// scene load does.
/// </summary>
public class GamePlayManager : BaseUnityObject {
    //isInGame用于验证是否在游玩关卡界面
    public static bool isInGame = false;
    //实例化
    static GamePlayManager instance = null;

    //进入游戏界面下应该初始化的管理
    public GamePlayUIManager m_UIWorld;
    /// <summary>
    /// Created in Init, so these stay null until the map has loaded; Update reads them only once
    /// m_State is en_pause or en_play.
    /// </summary>
    public GameLevelManager m_levelManager;
    public GamePlayerController m_playerController;
    public GameResultManager m_resultManager;
    public GameCameraManager m_cameraManager;

    //地图数据相关
    public static MapDirData mapData;
    /// <summary>
    /// Update ticks the sub-managers only in en_play; en_pause still runs camera skim updates and
    /// revive input.
    /// </summary>
    public GameState m_State = GameState.en_init;
    /// <summary>
    /// Static, so it carries over scene changes; Load(enPlayMode, enPlayEnter) and SetPlayMode set
    /// it before the play scene starts.
    /// </summary>
    public static enPlayMode playMode;
    /// <summary>
    /// Map loaded by ReadConfigFile; GetGoldIndex walks its objlist.
    /// </summary>
    public MapData md;
    //金币关相关
    public int[] m_GoldIdList;

    //复活相关
    public bool isRevive = false;
    /// <summary>
    /// isRevive is set once the revive offer has been shown, so a second death in the same run
    /// skips the offer; isReviving is true only while the player is choosing a respawn tile.
    /// </summary>
    public bool isSkim = false;
    public bool isReviving = false;
    /// <summary>
    /// Hit from the last GameRay call; ReviveUpdate reads it straight after each call.
    /// </summary>
    RaycastHit2D m_2DCast = new RaycastHit2D();

    //新的游戏核心脚本相关
    //存储地图的物体
    public Dictionary<Vector3, List<MapObjSingleManager>> MapObjDic;

    /// <summary>
    /// m_ReviveSelect is the tile position chosen by the last press; the other three are the revive
    /// markers built by CreateRevivePanel and ReviveSelect and destroyed in ReviveHero.
    /// </summary>
    Vector3 m_ReviveSelect;
    GameObject m_ReviveSign;
    GameObject[] m_ReviveBackPlane;
    GameObject m_ReviveMidFloor;

    private void Awake() {
        // Overwrites any earlier instance, so the newest GamePlayManager to wake is the one
        // GetInstance returns.
        instance = this;
    }
    public static GamePlayManager GetInstance() {
        return instance;
    }
    void Start() {
        isInGame = true;
        m_State = GameState.en_init;
        MapObjDic = new Dictionary<Vector3, List<MapObjSingleManager>>();
        // Map loading is a coroutine because story levels are fetched with WWW; Init runs from
        // inside it once data is ready.
        StartCoroutine(ReadConfigFile(GameSceneData._MapData.Name));
    }

    /// <summary>
    /// Builds every sub-manager in order and looks up the scene objects named "GameCamera" and
    /// "UIWorld"; it does not change m_State, which stays en_init.
    /// </summary>
    public void Init() {
        FuiController.SetProgressLoadingValue(50);

        m_playerController = new GamePlayerController();
        m_playerController.Init();
        m_levelManager = new GameLevelManager();
        m_levelManager.Init();
        m_resultManager = new GameResultManager();
        m_resultManager.Init();
        m_cameraManager = new GameCameraManager();
        m_cameraManager.Init(GameObject.Find("GameCamera").transform);
        m_UIWorld = GameObject.Find("UIWorld").GetComponent<GamePlayUIManager>();
        m_UIWorld.Init();
        AudioManager.Instance.PlayBG("Bgm_run");
    }

    void Update() {
        // Debug key: logs the current life count.
        if(Input.GetKeyDown(KeyCode.Space)) {
            Debug.LogError(RoleData.life);
        }
        if(m_State == GameState.en_pause || m_State == GameState.en_play) {
            m_cameraManager.SkimModeUpdate();
            // Revive selection runs in en_pause, because GameOver has set that state before Revive
            // is called.
            if(isReviving) {
                ReviveUpdate();
            }

        }
        if(m_State != GameState.en_play) {
            return;
        }
        // Only in en_play do camera, level, player, result and UI logic advance, in that order
        // each frame.
        m_cameraManager.Update();
        m_levelManager.Update();
        m_playerController.Update();
        m_resultManager.Update();

        m_UIWorld.Logic_Update();
    }
    #region Load
    /// <summary>
    /// Switches to the play scene; the map is read later by that scene's Start via
    /// GameSceneData._MapData.
    /// </summary>
    public static void Load() {
        Debug.Log("加载存档 _ :  " + GameSceneData._MapData.mp.filename);
        GameSceneController.ExchangeScene(GameSceneController.SceneTag.PlayScene);

        GameSceneData.OnLoadInputPlayEnter();
    }
    /// <summary>
    /// Entry point from menus: saves the mode and entry source in static state, then loads; it
    /// always returns true.
    /// </summary>
    public static bool Load(enPlayMode _playMode, enPlayEnter _enter = enPlayEnter.Other) //入口
    {
        playMode = _playMode;
        Debug.Log(playMode);
        GameSceneData.PlayEnter = _enter;
        Load();
        return true;
    }

    /// <summary>
    /// Modes world, every and story cost life, so they need RoleData.life above zero; when life is
    /// 0 or less a no-life tip is shown and false is returned. Other modes always pass.
    /// </summary>
    public static bool CanLoad(enPlayMode _playMode) {
        if(_playMode == enPlayMode.world || _playMode == enPlayMode.every || _playMode == enPlayMode.story) {
            if(RoleData.life <= 0) {
                FuiController.Tips_NoLife();
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Picks a load source by mode: story reads a ".lmd" file via WWW, test reads the editor save
    /// (temp or named), and any other mode parses _MapData.Name as a long to find the level path.
    /// Each successful path calls Init.
    /// </summary>
    IEnumerator ReadConfigFile(string filename) {
        FuiController.SetProgressLoadingValue(20);
        if(playMode == enPlayMode.story) {
            string filepath = GameConst.GetStoryLevelFilePath(filename);
            Debug.Log(filepath);
            filepath += ".lmd";
            WWW www = new WWW(filepath);
            // Waits for the request to finish; the loop after it covers the case where the yield
            // returns before isDone is set.
            yield return www;
            while(!www.isDone) {
                yield return null;
            }
            if(www.error == null) {
                byte[] data = www.bytes;
                md = MapEditor.Load(data);
                Init();
            }
            else {
                Debug.Log("wwwError<<" + www.error + "<<" + filepath);
                // On a load error the coroutine stops here, so Init and the gold scan do not run
                // and m_State stays en_init.
                yield break;
            }
        }
        else if(playMode == enPlayMode.test) {
            if(GameSceneData.Get_isReadTempSave_Editor()) {
                md = MapEditor.LoadLevelForEditor(GameSceneData.TempSaveName);
            }
            else {
                md = MapEditor.LoadLevelForEditor(GameSceneData._MapData.Name);
            }
            Init();


        }
        else {
            // long.Parse throws if Name is not numeric, which stops the coroutine before Init.
            string fullPath = MapEditor.GetLevelPathByTag(long.Parse(GameSceneData._MapData.Name), GameSceneData._MapData.ModeTag);
            md = MapEditor.LoadLevelByFullPath(fullPath);
            Init();
        }
        // Runs after Init, on every path that did not stop early.
        m_GoldIdList = GetGoldIndex();
    }
    /// <summary>
    /// Returns the scene ids of up to three Prop_022 objects (placed or dropped), in objlist order,
    /// and tags them "disk0", "disk1", "disk2". Example: with four such objects, the first three
    /// fill slots 0 to 2 and the fourth is skipped because index is already 3. With only one, slots
    /// 1 and 2 stay 0.
    /// </summary>
    public int[] GetGoldIndex() {
        int[] goldid = new int[3];
        int index = 0;
        for(int i = 0; i < md.objlist.Count; i++) {
            // Prop_023 objects only refresh their special tag; they take no disk slot.
            if(md.objlist[i].myConf.GetId() == "Prop_023" || md.objlist[i].Drop.Contains("Prop_023")) {
                md.objlist[i].FlushSpeTag();
            }
            if(index < 3 && (md.objlist[i].myConf.GetId() == "Prop_022" || md.objlist[i].Drop.Contains("Prop_022"))) {
                goldid[index] = md.objlist[i].myData.OnlySceneId;
                md.objlist[i].m_SpeTag = "disk" + index;
                md.objlist[i].FlushSpeTag();
                index++;
                if(index >= 3) {
                    continue;
                }
            }
        }
        return goldid;
    }
    #endregion

    #region Get
    /// <summary>
    /// Maps the session mode to the path category used for pass records; test and spetest both
    /// count as Create, and unlisted modes fall back to History.
    /// </summary>
    public static enPlayMode_Path GetPassLevelMode() {
        switch(playMode) {
            case enPlayMode.test:
                return enPlayMode_Path.Create;
            case enPlayMode.spetest:
                return enPlayMode_Path.Create;
            case enPlayMode.story:
                return enPlayMode_Path.Story;
            case enPlayMode.challenge:
                return enPlayMode_Path.History;
            case enPlayMode.every:
                return enPlayMode_Path.EveryDay;
            case enPlayMode.world:
                return enPlayMode_Path.World;
            case enPlayMode.skytower:
                return enPlayMode_Path.SkyTower;
            default:
                return enPlayMode_Path.History;
        }
    }
    /// <summary>
    /// Story and skytower records are looked up by SpeName, the other online modes by Name; test,
    /// spetest and unlisted modes have no record and return null.
    /// </summary>
    public static LevelItemStatus GetPassLevelData() {
        switch(playMode) {
            case enPlayMode.test:
                return null;
            case enPlayMode.spetest:
                return null;
            case enPlayMode.story:
                return GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.Story, GameSceneData._MapData.SpeName);
            case enPlayMode.challenge:
                return GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.History, GameSceneData._MapData.Name);
            case enPlayMode.every:
                return GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.EveryDay, GameSceneData._MapData.Name);
            case enPlayMode.world:
                return GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.World, GameSceneData._MapData.Name);
            case enPlayMode.skytower:
                return GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.SkyTower, GameSceneData._MapData.SpeName);
            default:
                return null;
        }
    }

    #endregion
    #region GameResult
    /// <summary>
    /// Called on death. The first death in a non-test mode pauses and schedules the revive offer;
    /// later deaths, and any death in test modes, go on to settle the failure.
    /// </summary>
    public void GameOver() {

        m_UIWorld.m_Counter.Pause();
        switch(playMode) {
            case enPlayMode.story:
                Debug.Log("dead  levelid ： " + GameSceneData._MapData.SpeName);
                break;
            case enPlayMode.world:
                Debug.Log("dead  levelid ： " + GameSceneData._MapData.SpeName);
                break;
        }
        // isRevive is still false only before the offer has been shown, so this branch runs at
        // most once per session.
        if(playMode != enPlayMode.test && playMode != enPlayMode.spetest && !isRevive) {
            AudioManager.Instance.StopBG();
            AudioManager.Instance.Play("Bgm_defeated");
            m_State = GameState.en_pause;
            Invoke("ReadyRevive", 1.5f);
            return;
        }
        // Guards against settling twice: after the first pass m_State is en_gameover, so repeat
        // calls return here.
        if(m_State != GameState.en_play) {
            return;
        }

        AudioManager.Instance.StopBG();
        AudioManager.Instance.Play("Bgm_defeated");

        Debug.Log("GameOver");
        m_State = GameState.en_gameover;
        //结算
        int ms = m_UIWorld.m_Counter.GetSecond();

        // Life-costing modes refresh the life display and show the failure popup after 2 seconds.
        if(playMode == enPlayMode.every || playMode == enPlayMode.world || playMode == enPlayMode.story) {
            FuiController.CloseSLoading();
            m_UIWorld.mainUI.FlushLife();
            Invoke("FailedPop", 2f);
        }
        else if(playMode == enPlayMode.skytower) {
            // Skytower shows its own popup from freshly downloaded level data rather than
            // FailedPop.
            GameGetDataManager.GetInstance().DownloadLevelData(long.Parse(GameSceneData._MapData.Name), true, (LevelData data) => {
                m_UIWorld.OpenTTTWinPop(data);
            });
        }
        else {
            if(playMode == enPlayMode.story) {
                GameGetDataManager.GetInstance().UpLoad_PassLevel(false, long.Parse(GameSceneData._MapData.SpeName), false);
            }
            else if(playMode != enPlayMode.test && playMode != enPlayMode.spetest) {
                GameGetDataManager.GetInstance().UpLoad_PassLevel(false, long.Parse(GameSceneData._MapData.Name));
            }
            Invoke("FailedPop", 2f);
        }
        return;
    }
    /// <summary>
    /// Delayed failure handler: test restarts at once; the other modes log the battle result and
    /// open a failure popup, in most cases after downloading level data.
    /// </summary>
    public void FailedPop() {
        int ms = m_UIWorld.m_Counter.GetSecond();
        switch(playMode) {
            case enPlayMode.test:
                Reload();
                GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Test, GameSceneData._MapData.Name, ms, BattleResult.failed);
                break;
            case enPlayMode.spetest:
                int testId = int.Parse(GameSceneData._MapData.Name);
                m_UIWorld.FailedPop(testId, 0, 0);
                GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Test, GameSceneData._MapData.Name, ms, BattleResult.failed);
                break;
            case enPlayMode.story:
                int tid = int.Parse(GameSceneData._MapData.SpeName);
                GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Story, GameSceneData._MapData.SpeName, ms, BattleResult.failed);
                // The story popup needs praise and trample counts from storyLevelDataDict, so it
                // opens only if the fetch succeeds and holds tid; with tutorial mode open it first
                // waits for the tutorial data upload.
                GameGetDataManager.GetInstance().GetStoryLevelData(tid, (bool b) => {
                    FuiController.CloseSLoading();
                    if(b && GameData.storyLevelDataDict.ContainsKey(tid)) {
                        if(TeachManager.m_isOpen) {
                            TeachManager.GetInstance().UpLoadTeachData(() => {
                                m_UIWorld.FailedPop(tid, GameData.storyLevelDataDict[tid].praise, GameData.storyLevelDataDict[tid].trample);
                            });
                        }
                        else {

                            m_UIWorld.FailedPop(tid, GameData.storyLevelDataDict[tid].praise, GameData.storyLevelDataDict[tid].trample);
                        }
                    }
                });
                break;
            case enPlayMode.challenge:
                GameGetDataManager.GetInstance().DownloadLevelData(long.Parse(GameSceneData._MapData.Name), true, (LevelData data) => {
                    m_UIWorld.FailedPop(data);
                });
                // Challenge runs reached from the rank list are logged under the Rank type.
                if(GameSceneData.PlayEnter2 == enPlayEnter.Rank) {
                    GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Rank, GameSceneData._MapData.Name, ms, BattleResult.failed);
                }
                else {
                    GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Challenge, GameSceneData._MapData.Name, ms, BattleResult.failed);
                }
                break;
            case enPlayMode.every:
                GameGetDataManager.GetInstance().DownloadLevelData(long.Parse(GameSceneData._MapData.Name), true, (LevelData data) => {
                    m_UIWorld.FailedPop(data);
                });
                GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Every, GameSceneData._MapData.SpeName, ms, BattleResult.failed);
                break;
            case enPlayMode.world:
                GameGetDataManager.GetInstance().DownloadLevelData(long.Parse(GameSceneData._MapData.Name), true, (LevelData data) => {
                    m_UIWorld.FailedPop(data);
                });
                GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.World, GameSceneData._MapData.SpeName, ms, BattleResult.failed);
                break;
            case enPlayMode.skytower:
                GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Skytower, GameSceneData._MapData.SpeName, ms, BattleResult.failed);
                GameGetDataManager.GetInstance().DownloadLevelData(long.Parse(GameSceneData._MapData.Name), true, (LevelData data) => {
                    m_UIWorld.FailedPop(data);
                });
                break;

            default:
                break;
        }
    }

    //复活相关
    void ReadyRevive() {
        // Set before the popup so that the decline callback's GameOver skips the revive branch.
        isRevive = true;
        // On decline the state is set to en_play first, because GameOver returns early unless it
        // is en_play; m_State is en_pause here.
        FuiController.TipsPop_Revive(Revive, () => {
            m_State = GameState.en_play;
            GameOver();
        });

    }
    /// <summary>
    /// Starts the respawn choice: enables camera dragging, zooms out, and builds the tile grid that
    /// ReviveUpdate hit-tests; m_State stays en_pause until ReviveHero.
    /// </summary>
    public void Revive() {
        m_cameraManager.DragCameraEnable = true;
        m_UIWorld.SetTryPlayTips("notice_171");
        m_cameraManager.gameCamera.GetComponent<Animator>().Play("ScaleUp");
        isReviving = true;
        CreateRevivePanel();
    }
    /// <summary>
    /// Loads prefabs from Resources: one mid floor at the origin scaled to 120 with sorting order
    /// 1500, and one back plane at each position GameCommon.VectorRound returns around the hero.
    /// </summary>
    public void CreateRevivePanel() {
        string filepath = "Prefabs/SpeObj/";
        string backName = filepath + "ReviveBackPlane";
        string midName = filepath + "ReviveMidPlane";

        Vector3 heropos = m_levelManager.GetHero().transform.position;
        List<Vector3> posList = GameCommon.VectorRound(heropos, 10);
        m_ReviveMidFloor = Instantiate(Resources.Load<GameObject>(midName));
        m_ReviveMidFloor.transform.position = Vector3.zero;
        m_ReviveMidFloor.transform.localScale = new Vector3(120, 120, 1);
        m_ReviveMidFloor.GetComponent<SpriteRenderer>().sortingOrder = 1500;

        GameObject background = Resources.Load<GameObject>(backName);
        m_ReviveBackPlane = new GameObject[posList.Count];
        for(int i = 0; i < posList.Count; i++) {
            GameObject temp = Instantiate(background);
            temp.transform.position = posList[i];
            m_ReviveBackPlane[i] = temp;
        }
    }
    /// <summary>
    /// Moves the hero to the chosen tile, registering it there through RegisterMapObjDic_tp before
    /// the transform is set, then removes the revive objects and restores normal play: state,
    /// camera, tip text, timer and music.
    /// </summary>
    public void ReviveHero() {
        m_levelManager.GetHero().GetComponent<MapObjSingleManager>().RegisterMapObjDic_tp(m_ReviveSelect);
        m_levelManager.GetHero().transform.position = m_ReviveSelect;
        m_levelManager.GetHero().GetComponent<GameMapObj_24_SingleManager>().Resume();

        if(m_ReviveMidFloor != null) {
            Destroy(m_ReviveMidFloor);
        }
        if(m_ReviveBackPlane != null) {
            for(int i = 0; i < m_ReviveBackPlane.Length; i++) {
                if(m_ReviveBackPlane[i] != null) {
                    Destroy(m_ReviveBackPlane[i].gameObject);
                }
            }
        }
        if(m_ReviveSign != null) {
            Destroy(m_ReviveSign);
        }

        m_State = GameState.en_play;
        m_cameraManager.DragCameraEnable = false;
        m_cameraManager.gameCamera.GetComponent<Animator>().Play("ScaleDown");
        m_UIWorld.SetTryPlayTips(string.Empty);
        m_UIWorld.m_Counter.Resume();
        isReviving = false;
        AudioManager.Instance.PlayBG("Bgm_run");
    }

    /// <summary>
    /// A selection counts only when the press and the release both hit the same back-plane tile, so
    /// a camera drag that ends on another tile is ignored.
    /// </summary>
    public void ReviveUpdate() {
        if(Input.GetMouseButtonDown(0)) {
            if(GameRay(UnityLayer.BackPlane)) {
                m_ReviveSelect = m_2DCast.transform.position;
            }
        }
        else if(Input.GetMouseButtonUp(0)) {
            if(GameRay(UnityLayer.BackPlane)) {
                if(m_ReviveSelect == m_2DCast.transform.position) {
                    ReviveSelect();
                }
            }
        }
    }

    /// <summary>
    /// Two-tap confirm: the first tap places or moves the role marker onto the tile, and a second
    /// tap on the tile already marked revives the hero there.
    /// </summary>
    public void ReviveSelect() {
        if(m_ReviveSign != null && m_ReviveSign.transform.position == m_ReviveSelect) {
            ReviveHero();
            return;
        }
        else {
            // Runs at most twice: the first pass creates the marker when there is none, and the
            // second moves it to m_ReviveSelect and returns.
            while(true) {
                if(m_ReviveSign != null) {
                    m_ReviveSign.transform.position = m_ReviveSelect;
                    return;
                }
                string signName = "Prefabs/SpeObj/RoleRevive/" + GameMapObj_24_SingleManager.GetPersonage();
                m_ReviveSign = Instantiate(Resources.Load<GameObject>(signName));
                m_UIWorld.SetTryPlayTips("notice_172");
            }
        }
    }
    /// <summary>
    /// Casts from the mouse's world position against only the layer named by tag and stores the hit
    /// in m_2DCast; returns whether anything was hit.
    /// </summary>
    public bool GameRay(UnityLayer tag) {
        LayerMask layerMask = new LayerMask();
        // LayerMask converts implicitly from int, so this is a one-bit mask for that layer.
        layerMask = 1 << LayerMask.NameToLayer(tag.ToString());
        m_2DCast = new RaycastHit2D();

        Vector3 pos = Input.mousePosition;
        Vector3 ScreenPos = m_cameraManager.gameCamera.ScreenToWorldPoint(pos);
        Vector3 dir = new Vector3(0, 0, 10.0f);
        m_2DCast = Physics2D.Raycast(ScreenPos, dir, 100f, layerMask);
        if(m_2DCast.transform == null) {
            return false;
        }
        return true;
    }
    #endregion
    /// <summary>
    /// Restarts the level when CanLoad allows it; otherwise it returns to the UI scene, since
    /// another attempt needs life.
    /// </summary>
    private void Reload() {
        bool canload = CanLoad(playMode);
        if(canload) {
            OnExit();
            Load();
        }
        else {
            FuiController.OpenProgressLoading();
            Exit();
        }
    }
    /// <summary>
    /// Sets en_win so Update stops ticking gameplay, plays the hero's pose, then settles after 2
    /// seconds in Result.
    /// </summary>
    public void GameWin() {
        AudioManager.Instance.StopBG();
        AudioManager.Instance.Play("Bgm_victory");

        Debug.Log("GameWin!!!");
        m_State = GameState.en_win;
        instance.m_levelManager.GetHero().PlayerAction(Role_Act.
            Pose);
        //结算
        Invoke("Result", 2f);
    }

    /// <summary>
    /// Settles a win by mode: test replays at once; spetest grades the editor level for upload; the
    /// other modes report the pass and then show results through ReadyResult.
    /// </summary>
    private void Result() {
        if(playMode == enPlayMode.test) {
            int ms2 = m_UIWorld.m_Counter.GetSecond();
            GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Test, GameSceneData._MapData.Name, ms2, BattleResult.successed);
            Load();

        }
        else if(playMode == enPlayMode.spetest) {
            // spetest needs the level in the editor map dictionary and not yet public; if either
            // check fails it just exits.
            if(!FuiController.ui_CreateMode.m_EditorMapDataDic.ContainsKey(GameSceneData._MapData.SpeName)) {
                Exit();
                Debug.Log("? 没有上传");
                return;
            }
            LevelData levelData = FuiController.ui_CreateMode.m_EditorMapDataDic[GameSceneData._MapData.SpeName];
            if(UserDATAManager.isUploadPublic(levelData.level_id.ToString())) {
                Exit();
                Debug.Log("? 已经公开");
                return;
            }
            // One entry per disk slot, set to 1 if at least that many Prop_022 were collected.
            // Example: diskCount 2 gives statuses 1, 1, 0.
            int diskCount = m_resultManager.GetItemCount("Prop_022");
            List<DiskStatus> getList = new List<DiskStatus>();
            getList.Add(new DiskStatus() { name = "0", status = diskCount > 0 ? 1 : 0 });
            getList.Add(new DiskStatus() { name = "0", status = diskCount > 1 ? 1 : 0 });
            getList.Add(new DiskStatus() { name = "0", status = diskCount > 2 ? 1 : 0 });
            // Only a run with all three disks is recorded as passed and may open the upload
            // dialog; any other count shows the can't-upload tip.
            if(m_resultManager.GetItemCount("Prop_022") == 3) {
                UserDATAManager.GetInstance().PassLevel(GameSceneData._MapData.SpeName, new LevelItemStatus() { diamondStatus = 0, dsList = getList });
            }
            UserDATAManager.Save();
            if(m_resultManager.GetItemCount("Prop_022") == 3) {
                FuiController.ui_EditorUpload.OpenUpload();
            }
            else {
                FuiController.ui_EditorUpload.OpenCantUploadTips();
            }
            // The old state is shown as no disks so the popup presents every disk from this run as
            // new.
            List<DiskStatus> oldList = new List<DiskStatus>();
            oldList.Add(new DiskStatus() { name = "0", status = 0 });
            oldList.Add(new DiskStatus() { name = "1", status = 0 });
            oldList.Add(new DiskStatus() { name = "2", status = 0 });
            m_UIWorld.WinPop(levelData, oldList, getList);
            int ms3 = m_UIWorld.m_Counter.GetSecond();
            GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Test, GameSceneData._MapData.Name, ms3, BattleResult.successed);
        }
        else {
            int ms = m_UIWorld.m_Counter.GetSecond();
            FuiController.OpenSLoading();
            Debug.Log("RoleLife " + RoleData.life);
            GameGetDataManager.tempOldGold = 0;
            GameGetDataManager.tempOldLife = 0;
            int tid = 0;
            // tid stays 0 if SpeName is not an int; it is used only for the resource logs below.
            int.TryParse(GameSceneData._MapData.SpeName, out tid);
            //后台通关上传(包括服务器上体力减去1)
            if(playMode == enPlayMode.story || playMode == enPlayMode.every || playMode == enPlayMode.world) {
                // For life-costing modes the result screen waits for this server callback, so
                // ReadyResult runs only after the life update and the local life recovery.
                GameGetDataManager.GetInstance().UpdateLife(1, (bool b) => {
                    GameGetDataManager.GetInstance().RecoverLife();
                    switch(playMode) {
                        case enPlayMode.story:
                            GameEventLog.ResInput(GameEventLog.ResInput_Type.Story_Recover, tid);
                            break;
                        case enPlayMode.every:
                            GameEventLog.ResInput(GameEventLog.ResInput_Type.Daily_Level_Recover, tid);
                            break;
                        case enPlayMode.world:
                            GameEventLog.ResInput(GameEventLog.ResInput_Type.World_Tour_Recover, tid);
                            break;
                    }
                    ReadyResult();
                });
            }
            else ReadyResult();
            // Battle logging runs at once and does not wait for the life update above.
            switch(playMode) {
                case enPlayMode.test:
                    GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Test, GameSceneData._MapData.Name, ms, BattleResult.successed);
                    break;
                case enPlayMode.spetest:
                    GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Test, GameSceneData._MapData.Name, ms, BattleResult.successed);
                    break;
                case enPlayMode.story:
                    GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Story, GameSceneData._MapData.SpeName, ms, BattleResult.successed);

                    break;
                case enPlayMode.challenge:
                    if(GameSceneData.PlayEnter2 == enPlayEnter.Rank) {
                        GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Rank, GameSceneData._MapData.Name, ms, BattleResult.successed);
                    }
                    else {
                        GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Challenge, GameSceneData._MapData.Name, ms, BattleResult.successed);
                    }
                    break;
                case enPlayMode.every:
                    GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Every, GameSceneData._MapData.SpeName, ms, BattleResult.successed);
                    break;
                case enPlayMode.world:
                    GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.World, GameSceneData._MapData.SpeName, ms, BattleResult.successed);
                    break;
                case enPlayMode.skytower:
                    GameEventLog.BattleRecord(GameEventLog.BattleRecord_Type.Skytower, GameSceneData._MapData.SpeName, ms, BattleResult.successed);
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Shows the win result: story uses local data (null), the other online modes download level
    /// data first; test and spetest do nothing here because Result has already handled them.
    /// </summary>
    void ReadyResult() {
        switch(playMode) {
            case enPlayMode.test:
                break;
            case enPlayMode.spetest:
                break;
            case enPlayMode.story:
                Debug.Log("success  levelid ： " + GameSceneData._MapData.SpeName);
                m_resultManager.Result(null);
                break;
            case enPlayMode.challenge:
                GameGetDataManager.GetInstance().DownloadLevelData(long.Parse(GameSceneData._MapData.Name), true, (LevelData data) => {
                    m_resultManager.Result(data);
                });
                break;
            case enPlayMode.every:
                GameGetDataManager.GetInstance().DownloadLevelData(long.Parse(GameSceneData._MapData.Name), true, (LevelData data) => {
                    m_resultManager.Result(data);
                });
                break;
            case enPlayMode.world:
                Debug.Log("success  levelid ： " + GameSceneData._MapData.SpeName);
                GameGetDataManager.GetInstance().DownloadLevelData(long.Parse(GameSceneData._MapData.Name), true, (LevelData data) => {
                    m_resultManager.Result(data);
                });
                break;
            case enPlayMode.skytower:
                GameGetDataManager.GetInstance().DownloadLevelData(long.Parse(GameSceneData._MapData.Name), true, (LevelData data) => {
                    m_resultManager.Result(data);
                });
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// en_pause stops gameplay ticks but keeps skim camera and revive input running.
    /// </summary>
    public void GamePause() {
        Debug.Log("GamePause");
        m_State = GameState.en_pause;

    }
    public void GameResume() {
        m_State = GameState.en_play;
    }
    /// <summary>
    /// Clears the static handles so GameIsPlaying and isInGame reflect that no session exists;
    /// AudioManager may already be gone during teardown.
    /// </summary>
    void OnDestroy() {
        Debug.Log("======OnDestory========");
        instance = null;
        isInGame = false;
        if(AudioManager.Instance != null)
            AudioManager.Instance.StopBG();
    }
    /// <summary>
    /// Loads the play scene again with the same playMode and _MapData.
    /// </summary>
    public void Replay() {
        Load();
    }
    /// <summary>
    /// 退出游戏需要关闭的游戏界面
    /// </summary>
    public void Exit() {
        // Clears the temp-save flag so the next test load reads the named level rather than the
        // temp save.
        GameSceneData.isReadTempSave_Editor = false;
        FuiController.ReturnUIScene();
        if(playMode == enPlayMode.story) {
            GameSceneController.ExchangeScene(GameSceneController.SceneTag.UIScene);
        }
        else {
            GameSceneController.ExchangeScene(GameSceneController.SceneTag.UIScene);
        }
        FuiController.ClosePlayScene();
        OnExit();
    }
    /// <summary>
    /// Closes the danmaku overlay and resets gold-fly effects; Reload calls this before reloading,
    /// and Exit calls it last.
    /// </summary>
    public void OnExit() {
        FuiController.CloseDanmakuSystem();
        GameObj_GoldFly.Reset();
    }

    /// <summary>
    /// Needs a live instance: instance is null before Awake and after OnDestroy, and this
    /// dereferences it.
    /// </summary>
    public static bool GameIsPlaying() {
        return instance.m_State == GameState.en_play;
    }
    public void SetPlayMode(enPlayMode tag) {
        playMode = tag;
    }

}
