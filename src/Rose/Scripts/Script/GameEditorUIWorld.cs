/*
 * Runs the level editor's on-screen interface: Init wires the top-bar buttons, scales them to the
 * screen and builds a paged palette of map-object buttons from the configuration list.
 * Logic_Update, called each frame from outside, turns mouse input into picking from the palette,
 * dragging, tapping, rectangle selection, moving a selection and erasing. The Enable flag gates
 * all of that input; every popup clears it and passes TriggerFui as its close callback to set it
 * again. Map changes go through GameEditorManager's register and remove calls, and finished edits
 * are closed into undo steps with m_UndoManager.Over. A press state machine in m_ReadyPointState,
 * timed by m_ReadyDragTime, decides what each press becomes, and the final mouse-up block in
 * Logic_Update resets it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no Update of its own in this class; all per-frame work happens only when something calls
/// Logic_Update.
/// </summary>
public class GameEditorUIWorld : BaseUnityObject {

    #region 3已完成  UI初始化 包含编辑器的所有点击回调
    /// <summary>
    /// While false, Logic_Update returns at once, so Escape, palette, eraser and map input are all
    /// ignored until TriggerFui or the help toggle sets it again.
    /// </summary>
    public bool Enable = false;                                                                 //FUI开启检测开关
    /// <summary>
    /// True while the bottom palette is shown; in that case presses in the bottom fifth of the
    /// screen belong to the palette and the map logic ignores them. EditorButtonCallBack keeps it
    /// in step with the palette's visibility.
    /// </summary>
    public bool DownUIExist = true;

    /// <summary>
    /// Set while the help overlay is open; most top-bar callbacks first close help through
    /// HelpButtonCallBack when it is set.
    /// </summary>
    public bool IsHelp = false;
    
    //摄像机
    public Camera m_Camera;

    //上方按钮
    private List<Button> m_UpButton;
    private Button m_Save;
    private Button m_Editor;
    private Button m_Undo;
    private Button m_Redo;
    private Button m_Return;
    private Button m_Config;
    private Button m_Eraser;
    private Button m_Tryplay;
    private Button m_Help;
    
    //背景面板
    public GameObject BackPlane;
    public GameObject LastPlane;

    /// <summary>
    /// Each time this component is enabled with the tutorial switched on, TeachManager is asked to
    /// create its first tutorial step.
    /// </summary>
    private void OnEnable()
    {
        if (TeachManager.m_isOpen)
            TeachManager.GetInstance().CreateTeachOne();
    }
    
    /// <summary>
    ///  UI初始化接口
    ///  创造按钮回调函数
    /// </summary>
    /// <param name="mapObjectList"></param>
    public void Init(List<MapObjectConf> mapObjectList)
    {
        // The UI tag and the window root are set first, so windows opened later are created in the
        // editor scene under this object.
        GameUIData.Tag = GameUITag.EditorScene;

        GameWindowUI.SetRoot(gameObject);

        // The palette list must be stored before InitScrollView runs, because it reads
        // m_MapObjectList to size and fill the pages.
        Enable = true;
        m_MapObjectList = mapObjectList;

        // Requires a scene object named GameCamera carrying a Camera; all ray casts and
        // screen-to-world conversions below use it.
        m_Camera = GameObject.Find("GameCamera").GetComponent<Camera>();

        // Centres the view on the hero's x and y while keeping the camera's own z, so the 2D view
        // opens on the hero when one exists.
        if (GameEditorManager.GetInstance().m_Hero != null) 
            m_Camera.transform.position = new Vector3(GameEditorManager.GetInstance().m_Hero.transform.position.x,
                GameEditorManager.GetInstance().m_Hero.transform.position.y, m_Camera.transform.position.z);

        // The BackPlane template serves two roles: shown alone it is the snapped drop marker while
        // dragging, and cloned it becomes the per-cell marker of a rectangle selection. Its
        // rotation is reset and it starts hidden.
        BackPlane = GameObject.Find("Game2DWorld").transform.Find("BackPlane").gameObject;
        BackPlane.transform.localEulerAngles = new Vector3();
        
        BackPlane.SetActive(false);

        m_MapObjUIManager = transform.Find("MapObjUI").GetComponent<GameEditorUIMapObjManager>();
        m_MapObjUIManager.Init();

        // Scale factors against a 640 by 1136 reference screen; for example a 1080 by 1920 screen
        // gives m_Scalef 1.6875 and m_ScaleHf about 1.690.
        m_Scalef = Screen.width / 640f;
        m_ScaleHf = Screen.height / 1136f;

        // One palette page is 640 reference units scaled by the height factor; with m_ScaleHf
        // 1.690 a page is about 1081.7 units wide.
        m_ScrollContentValue = 640f * m_ScaleHf;

        // Each lookup expects a child UpUI with a child of the given name holding a Button; a
        // missing child makes Init stop at that line.
        m_Save = transform.Find("UpUI").Find("Save").GetComponent<Button>();
        m_Return = transform.Find("UpUI").Find("Return").GetComponent<Button>();
        m_Config = transform.Find("UpUI").Find("Config").GetComponent<Button>();
        m_Eraser = transform.Find("UpUI").Find("Eraser").GetComponent<Button>();
        m_Tryplay = transform.Find("UpUI").Find("Tryplay").GetComponent<Button>();
        m_Help = transform.Find("UpUI").Find("Help").GetComponent<Button>();
        m_Undo = transform.Find("UpUI").Find("Undo").GetComponent<Button>();
        m_Redo = transform.Find("UpUI").Find("Redo").GetComponent<Button>();

        // Sets every top button's y to -35 reference units scaled by the width factor, keeping its
        // x; at width 1080 that is about -59.06. Undo and Redo keep their prefab positions.
        m_Save.GetComponent<RectTransform>().anchoredPosition = new Vector2(m_Save.GetComponent<RectTransform>().anchoredPosition.x, -35f * m_Scalef);
        m_Return.GetComponent<RectTransform>().anchoredPosition = new Vector2(m_Return.GetComponent<RectTransform>().anchoredPosition.x, -35f * m_Scalef);
        m_Config.GetComponent<RectTransform>().anchoredPosition = new Vector2(m_Config.GetComponent<RectTransform>().anchoredPosition.x, -35f * m_Scalef);
        m_Eraser.GetComponent<RectTransform>().anchoredPosition = new Vector2(m_Eraser.GetComponent<RectTransform>().anchoredPosition.x, -35f * m_Scalef);
        m_Tryplay.GetComponent<RectTransform>().anchoredPosition = new Vector2(m_Tryplay.GetComponent<RectTransform>().anchoredPosition.x, -35f * m_Scalef);
        m_Help.GetComponent<RectTransform>().anchoredPosition = new Vector2(m_Help.GetComponent<RectTransform>().anchoredPosition.x, -35f * m_Scalef);

        // Listeners run in the order added, so the save logic runs before the click sound and the
        // event log entry.
        m_Save.onClick.AddListener(SaveButtonCallBack);
        m_Save.onClick.AddListener(() =>
        {
            AudioManager.ButtonClick();
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Editor_Save, GameSceneData._MapData.SpeName);
        });
        m_Return.onClick.AddListener(ReturnButtonCallBack);
        m_Return.onClick.AddListener(() =>
        {
            AudioManager.ButtonClick();
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Editor_Return, GameSceneData._MapData.SpeName);
        });
        m_Eraser.onClick.AddListener(EraserButtonCallBack);
        m_Eraser.onClick.AddListener(AudioManager.ButtonClick);
        m_Tryplay.onClick.AddListener(TryplayButtonCallBack);
        m_Tryplay.onClick.AddListener(() =>
        {
            AudioManager.ButtonClick();
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Editor_Play, GameSceneData._MapData.SpeName);
        });
        m_Config.onClick.AddListener(Config_CallBack);
        m_Config.onClick.AddListener(AudioManager.ButtonClick);
        m_Help.onClick.AddListener(HelpButtonCallBack);
        m_Help.onClick.AddListener(() =>
        {
            AudioManager.ButtonClick();
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Editor_Help, GameSceneData._MapData.SpeName);
        });

        // Undo and Redo get no click sound or log entry and are not put into m_UpButton, so
        // HideUpButton leaves them visible while help is open.
        m_Undo.onClick.AddListener(UndoButtonCallBack);
        m_Redo.onClick.AddListener(RedoButtonCallBack);
        // The six buttons that are hidden and shown together when the help overlay opens and
        // closes.
        m_UpButton = new List<Button>();
        m_UpButton.Add(m_Save);
        m_UpButton.Add(m_Return);
        m_UpButton.Add(m_Eraser);
        m_UpButton.Add(m_Tryplay);
        m_UpButton.Add(m_Config);
        m_UpButton.Add(m_Help);
        
        m_EraserEnable = false;

        // These containers must exist before the first Logic_Update, because ClearBackPlaneList
        // reads them on the very first press.
        m_SelectPointVecList = new Dictionary<Vector3, GameObject>();
        m_CurSelectObjList = new List<MapObjSingleManager>();

        // InitScrollView depends on m_MapObjectList, m_ScaleHf and m_ScrollContentValue, all set
        // above.
        InitScrollView();

        GameEditorManager.GetInstance().m_CountManager.SendMessage_Gold();
    }

    // 保存游戏关卡回调 设置标签 调用保存接口
    private void SaveButtonCallBack()
    {
        // Closes help first if it is open, then lets the count manager's save permit choose the
        // popup; Enable is cleared in both branches so map input stops while the popup is up.
        if (IsHelp)
        {
            HelpButtonCallBack();
        }
        // A permit below zero opens the save confirmation, whose first callback saves; zero or
        // above selects a notice key from the number, so a permit of 2 shows notice_2.
        if (GameEditorManager.GetInstance().m_CountManager.GetSavePermit() < 0)
        {
            FuiController.TipsPop("title_1", "notice_1", "button_35", "button_36",()=> { SaveCallBack(); }, TriggerFui, TriggerFui);
            Enable = false;
        }
        else
        {
            FuiController.TipsPop("notice_" + GameEditorManager.GetInstance().m_CountManager.GetSavePermit(), TriggerFui, TriggerFui);
            Enable = false;
        }
    }

    /// <summary>
    /// Shows the saved notice and re-enables input after one second, in addition to the popup's own
    /// close callbacks.
    /// </summary>
    public void SaveSuccessTips()
    {
        var ft = FuiController.TipsPop("notice_36", TriggerFui, TriggerFui);
        ft.OnDelayOver(1f, TriggerFui);
    }

    /// <summary>
    /// Same notice, but after one second it leaves for the UI scene and then re-enables input.
    /// SaveReurnCallBack calls it by name through Invoke, so renaming it breaks that call without a
    /// compile error.
    /// </summary>
    private void SaveSuccessTips_Return()
    {
        var ft = FuiController.TipsPop("notice_36", TriggerFui, TriggerFui);
        ft.OnDelayOver(1f, () => { FuiController.ReturnUIScene(); GameSceneController.ExchangeScene(GameSceneController.SceneTag.UIScene);TriggerFui();});
    }

    //返回游戏关卡页面回调 有修改则先调用保存回调
    private void ReturnButtonCallBack()
    {
        // Unlike the other callbacks this one returns after closing help, so a Return press or
        // Escape with help open only closes the overlay.
        if (IsHelp)
        {
            HelpButtonCallBack();
            return;
        }
        // The undo manager's change flag decides the route: unsaved edits go through the save
        // prompt, otherwise the editor leaves for the UI scene at once.
        if (GameEditorManager.GetInstance().m_UndoManager.GetIsChange())
        {
            ReturnButtonCallBack_Save();
        }
        else
        {
            FuiController.ReturnUIScene();
            GameSceneController.ExchangeScene(GameSceneController.SceneTag.UIScene);
        }
    }

    /// <summary>
    /// Opens the configuration window with TriggerFui to restore input and ReturnButtonCallBack as
    /// its second callback, so leaving from that window goes through the same unsaved-changes
    /// check.
    /// </summary>
    private void Config_CallBack()
    {
        if (IsHelp)
        {
            HelpButtonCallBack();
        }
        FuiController.Config(TriggerFui, ReturnButtonCallBack);
        Enable = false;
    }
    
    /// <summary>
    /// Returns whether GameEditorManager.Save succeeded; the lambda in SaveButtonCallBack discards
    /// the result.
    /// </summary>
    private bool SaveCallBack()
    {
        if (!GameEditorManager.GetInstance().Save())
        {
            return false;
        }
        return true;
    }
    private bool SaveCallBack_Return()
    {
        if (!GameEditorManager.GetInstance().Save())
        {
            return false;
        }
        return true;
    }

    private void ReturnButtonCallBack_Save()
    {
            // Here a permit of zero or below opens a three-way prompt: the first callback saves
            // and leaves, the second discards and leaves, the third only re-enables input; the
            // first two also log the choice. A positive permit shows notice_ plus that number.
            if (GameEditorManager.GetInstance().m_CountManager.GetSavePermit() <= 0f)
            {
                FuiController.TipsPop("title_1", "notice_1", "button_35", "button_36", () => { SaveReurnCallBack(); GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Editor_ReturnSave_Save, GameSceneData._MapData.SpeName); }, () => { DontSaveReurnCallBack(); GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Editor_ReturnSave_DontSave, GameSceneData._MapData.SpeName); }, () => { TriggerFui(); });
                Enable = false;
            }
            else
            {
                FuiController.TipsPop("notice_" + GameEditorManager.GetInstance().m_CountManager.GetSavePermit(), TriggerFui, TriggerFui);
                Enable = false;
            }
    }

    /// <summary>
    /// On a failed save the editor stays open; on success the return notice is started 0.2 seconds
    /// later through Invoke, and that notice performs the scene change.
    /// </summary>
    private void SaveReurnCallBack()
    {
        if (!GameEditorManager.GetInstance().Save())
        {
            return;
        }
        Invoke("SaveSuccessTips_Return", .2f);
    }
    /// <summary>
    /// Leaves without saving; ChangeClear resets the undo manager's change flag before the scene
    /// switch, and input is re-enabled afterwards.
    /// </summary>
    private void DontSaveReurnCallBack()
    {
        FuiController.ReturnUIScene();
        GameEditorManager.GetInstance().m_UndoManager.ChangeClear();
        GameSceneController.ExchangeScene(GameSceneController.SceneTag.UIScene);
        TriggerFui();
    }

    /// <summary>
    /// The single re-enable point handed to popups as their close callback.
    /// </summary>
    public void TriggerFui()
    {
        Enable = true;
    }

    #endregion

    #region 1未完成 编辑舞台物体
    //编辑按钮 开关mapobjui按钮
    private void EditorButtonCallBack(bool b)
    {
        // Shows or hides the palette scroll view and its menu and records the state in
        // DownUIExist, so Logic_Update stops reserving the bottom strip while they are hidden.
        DownUIExist = b;
        m_ScrollRect.gameObject.SetActive(b);
        m_ScrollMenu.gameObject.SetActive(b);
    }

    //撤销按钮
    private void UndoButtonCallBack()
    {
        GameEditorManager.GetInstance().m_UndoManager.Undo();
    }
    //重做按钮
    private void RedoButtonCallBack()
    {
        GameEditorManager.GetInstance().m_UndoManager.Redo();
    }
    //橡皮擦
    private void EraserButtonCallBack()
    {
        if (IsHelp)
        {
            HelpButtonCallBack();
        }
        // Toggles eraser mode; child 0 of the eraser button is its indicator and is shown exactly
        // while m_EraserEnable is true. While on, EraserModel takes over all map input in
        // Logic_Update.
        if (!m_EraserEnable)
        {
            m_Eraser.transform.GetChild(0).gameObject.SetActive(true);
            m_EraserEnable = true;
        }
        else
        {
            m_Eraser.transform.GetChild(0).gameObject.SetActive(false);
            m_EraserEnable = false;
        }
    }
    //游玩本关卡按钮
    private void TryplayButtonCallBack()
    {
        if (IsHelp)
        {
            HelpButtonCallBack();
        }
        // Trial play uses the same rule as saving: a permit below zero starts play at once,
        // otherwise the notice for that permit is shown. Enable is cleared either way; only the
        // notice's callbacks set it again.
        if (GameEditorManager.GetInstance().m_CountManager.GetSavePermit() < 0)
        {
            TryPlayButtonCallBack_1();
            Enable = false;
        }
        else
        {
            FuiController.TipsPop("notice_" + GameEditorManager.GetInstance().m_CountManager.GetSavePermit(), TriggerFui, TriggerFui);
            Enable = false;
        }
    }

    /// <summary>
    /// Opening help gives the overlay HideAllUI as its close callback, hides the six top buttons
    /// and the palette, and disables input; closing reverses each of those steps.
    /// </summary>
    private void HelpButtonCallBack()
    {
        if (IsHelp)
        {
            FuiController.CloseHelp();
            IsHelp = false;
            Enable = true;
            HideUpButton(true);
            EditorButtonCallBack(true);
        }
        else
        {
            FuiController.OpenHelp(HideAllUI);
            IsHelp = true;
            Enable = false;
            HideUpButton(false);
            EditorButtonCallBack(false);
        }
    }

    /// <summary>
    /// Performs the same restore as the closing branch of HelpButtonCallBack; it is the callback
    /// the help overlay runs when it closes itself.
    /// </summary>
    private void HideAllUI()
    {
        FuiController.CloseHelp();
        IsHelp = false;
        Enable = true;
        HideUpButton(true);
        EditorButtonCallBack(true);
    }

    public void HideUpButton(bool b)
    {
        for (int i = 0; i < m_UpButton.Count; i++)
        {
            m_UpButton[i].gameObject.SetActive(b);
        }
    }

    private void HideReturnButton(bool b)
    {
        for (int i = 0; i < m_UpButton.Count; i++)
        {
            if (m_UpButton[i].name == "Return")
            {
                m_UpButton[i].gameObject.SetActive(b);
                break;
            }
        }
    }

    //试玩函数
    private void TryPlayButtonCallBack_1()
    {
        // Stores a temporary copy of the level, raises GameSceneData.isReadTempSave_Editor, and
        // only then loads play in test mode, so the flag is already set when play starts.
        GameEditorManager.GetInstance().SaveTemp();

        GameSceneData.isReadTempSave_Editor = true;

        GamePlayManager.Load(enPlayMode.test, enPlayEnter.Other);
    }

    #endregion

    #region 4未完成 拖动物体

    //物体单击选中检射枚举
    public enum LayerTag
    {
        /// <summary>
        /// GameRay maps these to the physics layers LastFloor, MapObj and BackPlane, in that order.
        /// </summary>
        LastLayer,
        MapObj,
        BlackPlane,
    }

    //准备单击
    private enum ReadyPointState
    {
        /// <summary>
        /// Point: a press on an object or on the floor not yet decided. Drag: a press on a
        /// selection marker, moving the selection. Select: a rectangle selection being stretched.
        /// Null: no object under the press; a still hold can still become Select.
        /// </summary>
        Point,
        Drag,
        Select,
        Null
    }

    /// <summary>
    /// Order each frame: the Enable gate, Escape, the palette manager, the eraser, then exactly one
    /// of the press, release and hold branches, then the release reset. GetMouseButton is also true
    /// on the press frame, so the else-if chain keeps that frame in the press branch only.
    /// </summary>
    public void Logic_Update()
    {

        #region 1已完成 Return函数 指针检射区分 准备单击 进行逻辑判断 UI设置 跳转页面
        if (!Enable)
        {
            return;
        }

        #region 1已完成 Return函数 检测UI开启 切换页面

        // Escape acts as Return only while no tip popup is open.
        if (Input.GetKeyDown(KeyCode.Escape) && FuiController.TipsCount == 0)
        {
            ReturnButtonCallBack();
        }

        // When the palette manager handles input this frame, the map logic is skipped.
        if (m_MapObjUIManager.Logic_Update())
        {
            return;
        }

        if (EraserModel())
        {
            return;
        }
        #endregion

        // A press is handled only when no configuration is picked and it lies between 20 and 92
        // percent of screen height, the lower bound dropping when the palette is hidden.
        // Screen.height / 10 is integer division: at 1920 the band is 384 to 1766.4, at 1136 it is
        // 226 to 1039.6.
        if (Input.GetMouseButtonDown(0))
        {
            if (m_CurObj == null)
            {
                if (Input.mousePosition.y > Screen.height / 10 * 2 || !DownUIExist)
                {
                    if (Input.mousePosition.y < Screen.height / 10 * 9.2f)
                    {
                        // Tried in order: an object hit with no selection open starts a tap or
                        // lift of that object; else a selection marker hit starts moving the
                        // selection; else a floor hit clears any selection and records the snapped
                        // start cell. Each GameRay overwrites m_2DCast, so later code reads the
                        // last ray.
                        if (GameRay(LayerTag.MapObj) && m_SelectPointVecList.Count == 0)
                        {
                            ClearBackPlaneList();

                            // Takes the first object at the snapped hit position; GetObjInPos must
                            // return at least one entry here or the index throws.
                            m_ReadyPoint = GameEditorManager.GetInstance().GetObjInPos(m_2DCast.transform.position)[0];
                            m_ReadyPointStartVec = Input.mousePosition;
                            m_ReadyPointState = ReadyPointState.Point;
                        }
                        else if (GameRay(LayerTag.BlackPlane))
                        {
                            // The grabbed marker is the reference whose position the hold branch
                            // compares each frame to get the move offset.
                            m_ReferBackPlane = m_2DCast.transform.gameObject;
                            m_ReadyPointState = ReadyPointState.Drag;
                            m_ReadyPointStartVec = Input.mousePosition;
                        }
                        else if (GameRay(LayerTag.LastLayer))
                        {
                            ClearBackPlaneList();

                            // m_ReadyPoint stays null here, so on the next held frame the Point
                            // state falls to Null, which can turn into an area selection from this
                            // cell.
                            m_SelectPointStartVec = PointToPoint(m_2DCast.point);
                            m_ReadyPointState = ReadyPointState.Point;
                            m_ReadyPointStartVec = Input.mousePosition;

                            GameEditorManager.GetInstance().CallDoublePoint();
                        }
                    }
                    else
                    {
                        ClearBackPlaneList();
                    }
                }
                else
                {
                    ClearBackPlaneList();
                }
            }
            else
            {
                ClearBackPlaneList();
            }
        }
        #endregion

        #region 3已完成 物体被选中 选中物体区分 物体松手检射区分 放下物体 判断位置 信息储存   选中逻辑结束 查找选中物体 查找包含物体 移除储存
        else if (Input.GetMouseButtonUp(0))
        {
            // Releasing with an instance held drops it on the map when released above the palette
            // strip and closes an undo step; released over the palette, OverDrag discards it.
            if (m_CurInsObj != null)
            {
                RegisterDragFinalVec(Input.mousePosition);
                if (m_DragFinalVec.y > Screen.height / 10 * 2 || !DownUIExist)
                {
                    Debug.Log("!");

                    ReleaseCurObj();

                    GameEditorManager.GetInstance().m_UndoManager.Over();
                }
                else
                {
                    OverDrag();
                }
            }
            else if (Input.mousePosition.y > Screen.height / 10 * 2 || !DownUIExist)
            {
                // Releasing with nothing held acts on what the press became.
                switch (m_ReadyPointState)
                {
                    case ReadyPointState.Point:
                        // A short still tap on an object opens its editing panel through the
                        // palette manager's Trigger.
                        if (m_ReadyPoint != null && m_ReadyPoint.GetComponent<MapObjSingleManager>() != null)
                        {
                            m_MapObjUIManager.Trigger(m_ReadyPoint.GetComponent<MapObjSingleManager>());
                            
                        }
                        ClearBackPlaneList();
                        break;
                    case ReadyPointState.Drag:
                        m_ReadyPointFinalVec = Input.mousePosition;
                        // A press on a marker released at the exact pixel it started on ends the
                        // selection, putting the selected objects back on the map.
                        if (m_ReadyPointStartVec == m_ReadyPointFinalVec)
                        {
                            ClearBackPlaneList();
                        }
                        break;
                    case ReadyPointState.Select:
                        // Releasing a rectangle collects every object inside the marked cells and
                        // removes each from the map so the group can be moved freely;
                        // ClearBackPlaneList registers them again when the selection ends.
                        foreach (var item in m_SelectPointVecList)
                        {
                            var objs = GameEditorManager.GetInstance().GetObjInPos(item.Key);
                            for (int j = 0; j < objs.Count; j++)
                            {
                                m_CurSelectObjList.Add(objs[j]);
                            }
                        }
                        for (int i = 0; i < m_CurSelectObjList.Count; i++)
                        {
                            GameEditorManager.GetInstance().RemoveObj(m_CurSelectObjList[i]);
                        }
                        break;
                    case ReadyPointState.Null:
                        ClearBackPlaneList();
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion

        #region 5已完成 拖动单击旋转物体 位置设定 层级设定 设置重叠时可放物体层级 物体单击和拖动逻辑管理 选中轨迹 替换储存
        else if (Input.GetMouseButton(0))
        {                                                                  //按键区分
            // Above the palette strip with m_Dragin set, the drop marker snaps to the floor grid
            // while the instance follows the raw hit point at z 0 with draw order 1001. Over the
            // strip the instance follows the cursor unsnapped. The scroll view's OverDrag and
            // RestsrtDrag are called on each side.
            if (m_CurInsObj != null)                                         //指针区分
            {                                                           //指针区分
                if ((Input.mousePosition.y > Screen.height / 10 * 2 || !DownUIExist) && m_Dragin)        //指针区分
                {                                                       //指针区分
                    m_ScrollRect.OverDrag();
                    BackPlane.SetActive(true);
                    if (GameRay(LayerTag.LastLayer))
                    {
                        BackPlane.transform.position = PointToPoint(m_2DCast.point);
                        m_CurInsObj.gameObject.SetActive(true);
                        m_CurInsObj.transform.position = new Vector3(m_2DCast.point.x, m_2DCast.point.y, 0);


                        GameCommon.SetObjOrder(m_CurInsObj, 1001, ChildrendOrder.Common);
                    }
                }                                                       //指针区分 
                else                                                    //指针区分
                {                                                       //指针区分
                    var v = m_Camera.ScreenToWorldPoint(Input.mousePosition);
                    m_CurInsObj.transform.position = new Vector3(v.x, v.y, 0);

                    GameCommon.SetObjOrder(m_CurInsObj, 1001, ChildrendOrder.Common);
                    m_ScrollRect.RestsrtDrag();
                }

                // Tints red every placed object whose dropOut list names the held object;
                // ResetColor on release clears the tint.
                ChangeColorForDrop(m_CurInsObj);
            }
            else if (Input.mousePosition.y > Screen.height / 10 * 2 || !DownUIExist)
            {
                switch (m_ReadyPointState)
                {
                    //单击模式拖动物体
                    case ReadyPointState.Point:
                        // With no object under the press the state drops to Null. With one, still
                        // frames add time until more than 0.5 seconds, roughly 30 frames at 60
                        // fps, after which the press becomes a rectangle selection from the
                        // object's position; any pixel of movement before then lifts the object
                        // for dragging.
                        if (m_ReadyPoint == null)
                        {
                            m_ReadyPointState = ReadyPointState.Null;
                        }
                        else
                        {
                            m_ReadyPointFinalVec = Input.mousePosition;
                            if (m_ReadyDragTime <= 0.5f && m_ReadyPointStartVec == m_ReadyPointFinalVec)
                            {
                                m_ReadyDragTime += Time.deltaTime;
                                m_ReadyPointFinalVec = Input.mousePosition;
                            }
                            else if (m_ReadyDragTime > 0.5f)
                            {
                                m_ReadyPointState = ReadyPointState.Select;
                                m_SelectPointStartVec = m_ReadyPoint.transform.position;
                            }
                            else if (m_ReadyPointStartVec != m_ReadyPointFinalVec)
                            {
                                // The object is removed from the map while held, and ReleaseCurObj
                                // registers it again at the drop cell.
                                m_CurInsObj = m_ReadyPoint;
                                m_Dragin = true;
                                m_ReadyPoint = null;
                                GameEditorManager.GetInstance().RemoveObj(m_CurInsObj);
                            }
                        }
                        break;
                    case ReadyPointState.Drag:
                        // Each frame the snapped floor cell under the cursor is compared with the
                        // grabbed marker; on a change every marker and selected object moves by
                        // the difference. For example marker at (2,3) and cursor cell (4,3) shift
                        // everything by +2 in x, the grabbed marker included, so the next frame
                        // measures from its new place.
                        var ReferFi = m_ReferBackPlane.transform.position;
                        var fi = Vector3.zero;
                        if (GameRay(LayerTag.LastLayer))
                        {
                            ReferFi = PointToPoint(m_2DCast.point);
                        }

                        if (ReferFi != m_ReferBackPlane.transform.position)
                        {
                            fi = ReferFi - m_ReferBackPlane.transform.position;
                            foreach (var item in m_SelectPointVecList)
                            {
                                item.Value.transform.position += fi;
                            }
                            for (int i = 0; i < m_CurSelectObjList.Count; i++)
                            {
                                m_CurSelectObjList[i].transform.position += fi;
                            }
                        }
                        break;
                    //拖动模式选择物体
                    case ReadyPointState.Select:
                        // The markers are rebuilt each frame for the rectangle between the start
                        // cell and the snapped cell under the cursor; if the ray misses, the last
                        // final cell is reused.
                        if (GameRay(LayerTag.LastLayer))
                        {
                            m_SelectPointFinalVec = PointToPoint(m_2DCast.point);
                        }

                        ListVecToBackPlane(m_SelectPointStartVec, m_SelectPointFinalVec);
                        break;
                    // Time keeps adding even if the cursor moves, but the switch to Select needs
                    // the cursor back on the exact starting pixel once more than 0.5 seconds have
                    // passed; the selection then starts at the floor cell under the cursor.
                    case ReadyPointState.Null:
                        m_ReadyPointFinalVec = Input.mousePosition;
                        if (m_ReadyDragTime <= 0.5f)
                        {
                            m_ReadyDragTime += Time.deltaTime;
                        }
                        else if (m_ReadyDragTime > 0.5f && m_ReadyPointStartVec == m_ReadyPointFinalVec)
                        {
                            m_ReadyPointState = ReadyPointState.Select;
                            if (GameRay(LayerTag.LastLayer))
                            {
                                m_SelectPointStartVec = PointToPoint(m_2DCast.point);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region 7已完成   判断放下物体过程是否有重叠 地图信息储存   储存 重置 关闭 OverDrag 是否启动选择函数 放下物体（GameEditorSaveManager.cs）
        // A separate if, not part of the chain above, so on the release frame it runs after the
        // release branch: it destroys any instance still held, resets every press field, hides the
        // drop marker and clears red tints. m_Dragin is cleared here, so only SetDragin or lifting
        // an object sets it again.
        if (Input.GetMouseButtonUp(0))
        {
            OverDrag();
            m_Dragin = false;
            m_ReadyPoint = null;
            m_ReadyPointState = ReadyPointState.Null;
            m_SelectPointFinalVec = Vector3.zero;
            m_SelectPointStartVec = Vector3.zero;
            m_ReadyDragTime = 0;
            BackPlane.SetActive(false);
            ResetColor();
        }
        #endregion

    }

    #endregion

    #region 7已完成    判断放下物体过程是否有重叠 储存 重置 关闭 OverDrag 是否启动选择函数 放下物体

    /// <summary>
    /// Reads m_2DCast from the last GameRay in Logic_Update, so it must run right after a floor ray
    /// has hit.
    /// </summary>
    public void ReleaseCurObj()
    {
        #region 放置教学物体说明面板
        // While a tutorial callback is set, only a drop on the snapped cell (-1.5, -2.5) is
        // reported to it and then placed; any other drop returns early and the release reset
        // destroys the instance.
        if (m_teachCall != null)
        {
            var have = PointToPoint(m_2DCast.point);
            Debug.Log(have);
            if (have.x == -1.5f &&have.y == -2.5f)
            {
                m_teachCall(have);
            }
            else
            {
                return;
            }
            
        }
        #endregion
        // A hit point more than 13 units from the origin on either axis is refused; the instance
        // is then destroyed by the release reset.
        if (Mathf.Abs(m_2DCast.point.x) > 13 || Mathf.Abs(m_2DCast.point.y) > 13)
            return;


        // The reference is cleared before OverDrag so that OverDrag does not destroy the object
        // just registered.
        m_CurInsObj.transform.position = PointToPoint(m_2DCast.point);
        GameEditorManager.GetInstance().RegisterObj(m_CurInsObj);
        m_CurInsObj = null;
        OverDrag();

    }

    #endregion

    #region 6已完成 是否选择物体           拖动物体位置 拖动层级 更新位置和层级 实例化ObjsmUI预制体 选择物体函数打开 选择物体逻辑 放下物体位置 选择轨迹储存替换 物体list信息设定   制作MapObjUI 读取表导入预制体    点击后该类导入关联数据 修改数据  血量运动方向 由各自类管理

    //拖动物体 绑定 Object
    private void RegisterDrag(GameEditorMapObjSprite conf)
    {
        m_CurObj = conf.m_Obj;
    }
    //拖动起始点 无
    private void RegisterDragStartVec(Vector2 vec)
    {
        
    }
    //拖动最终点 储存数据
    public void RegisterDragFinalVec(Vector2 vec)
    {
        m_DragFinalVec = vec;
    }
    //拖动结束     复位  拖动状态关闭
    public void OverDrag()
    {
        // Clears the palette highlights, then destroys any held instance. Destroy takes effect at
        // the end of the frame, so the reads below still see its data. For an instance with a
        // nonzero OnlySceneId, Prop_004 also removes each linked object and itself through
        // RemoveAndDelete; any other id has its passive group links removed.
        SetSelect();                //重置灰度对象

        m_DragFinalVec = Vector2.zero;
        if (m_CurInsObj != null)
        {
            Destroy(m_CurInsObj.gameObject);

            if (m_CurInsObj.myData.OnlySceneId != 0)
            {
                if (m_CurInsObj.myConf.GetId() == "Prop_004")
                {
                    for (int i = 0; i < m_CurInsObj.Link.Count; i++)
                    {
                        var Link = GameEditorManager.GetInstance().GetMapObjByOnlyId(m_CurInsObj.Link[i]);
                        if (Link != null)
                        {
                            GameEditorManager.GetInstance().RemoveAndDelete(Link);
                        }
                    }

                    GameEditorManager.GetInstance().RemoveAndDelete(m_CurInsObj);
                }
                else
                {
                    GameEditorManager.GetInstance().m_GroupManager.RemoveAllPassive(m_CurInsObj);
                }
            }
        }

        m_CurInsObj = null;

        BackPlane.SetActive(false);
    }

    //选中编辑状态的重新选中
    public void OverDrag_Select()
    {
        m_DragFinalVec = Vector2.zero;
        if (m_CurInsObj != null)
        {
            Destroy(m_CurInsObj.gameObject);
        }
        m_CurInsObj = null;
        BackPlane.SetActive(false);
    }


    //重置灰度
    private void SetSelect()
    {
        for (int i = 0; i < m_MapObjectSpriteList.Count; i++)
        {
            m_MapObjectSpriteList[i].SetSelect(false);
        }
    }

    //设置灰度
    public void SetSelect(GameEditorMapObjSprite sprite)
    {
        // Picking from the palette creates a fresh instance parked at (10000, 10000) with draw
        // order 1500 until the hold branch moves it under the cursor; only the chosen palette
        // button is highlighted. m_CurObj is left unchanged.
        m_CurInsObj = GameEditorManager.CreateMapObjById(sprite.m_Obj.GetId());
        m_CurInsObj.transform.position = new Vector3(10000,10000,0);
        GameCommon.SetObjOrder(m_CurInsObj, 1500, 0);
        for (int i = 0; i < m_MapObjectSpriteList.Count; i++)
        {
            if (m_MapObjectSpriteList[i] == sprite)
            {
                m_MapObjectSpriteList[i].SetSelect(true);
            }
            else
            {
                m_MapObjectSpriteList[i].SetSelect(false);
            }
        }

    }

    #endregion

    #region 2已完成 制作物体转ui   地图root名设定  地图大小设定   地图元素导入   背景信息设定   测试按钮导入储存

    #region 制作按钮

    private List<MapObjectConf> m_MapObjectList; //物体配置 （MapObjConf_Effect.cs）
    
    /// <summary>
    /// Configuration entries split by their group value 1 to 4; entries with any other group get no
    /// palette button.
    /// </summary>
    private List<MapObjectConf> m_MapObjectGroup_1;
    private List<MapObjectConf> m_MapObjectGroup_2;
    private List<MapObjectConf> m_MapObjectGroup_3;
    private List<MapObjectConf> m_MapObjectGroup_4;

    private List<GameEditorMapObjSprite> m_MapObjectSpriteList;  //按钮存储
    /// <summary>
    /// Both dictionaries are keyed by id, and Dictionary.Add throws on a second entry with the same
    /// id, so ids in the list must be unique among entries that get a button.
    /// </summary>
    public Dictionary<string, Sprite> Id_SpriteDic;              //Sprite储存  
    public Dictionary<string, MapObjectConf> Id_ConfDic;     //配置表储存

    private List<GameEditorMapObjSprite> m_MapObjectSpriteGroup_1;
    private List<GameEditorMapObjSprite> m_MapObjectSpriteGroup_2;
    private List<GameEditorMapObjSprite> m_MapObjectSpriteGroup_3;
    private List<GameEditorMapObjSprite> m_MapObjectSpriteGroup_4;

    //物体实例化对象管理器
    public GameEditorUIMapObjManager m_MapObjUIManager;

    private float m_Scalef;
    private float m_ScaleHf;

    //滚动窗口
    private GameEditorUIScrollView m_ScrollRect;
    private GameEditorUIScrollMenu m_ScrollMenu;
    private RectTransform m_ScrollContent;
    private const string m_MapObjSpritePath = "Prefabs/EditorScene/UIPrefabs/MapObjSprite";  //预制体位置
    private float m_ScrollContentValue;                       //窗口偏移量            
    /// <summary>
    /// X positions of the five button slots per page in 640-unit reference space; they are scaled
    /// by m_ScaleHf and shifted by whole pages.
    /// </summary>
    private List<float> m_ScrollContentPosValue = new List<float> { 65f, 192.5f, 320f, 447.5f, 575f };              //初始化坐标

    /// <summary>
    /// One third of the screen width, handed to the scroll view at setup.
    /// </summary>
    private int m_ScrollDragValue;
    /// <summary>
    /// Pages needed for the whole list and the page now shown, starting at 1; ChangePage keeps the
    /// current page within 1 to m_ScrollPage.
    /// </summary>
    private int m_ScrollPage;
    private int m_CurScrollPage;

    /// <summary>
    /// True while a page animation runs; ChangePage ignores requests until it finishes.
    /// </summary>
    private bool m_StartAuto;                             //是否正在换页

    /// <summary>
    /// Must be true for a held instance to snap onto the map; set at setup and by SetDragin,
    /// cleared on every release.
    /// </summary>
    private bool m_Dragin;                                //是否实例化  

    /// <summary>
    /// 设置物体信息  创造地图物体方式  表内没有 多做一个按钮 按钮结构同内容结构
    /// </summary>
    private void InitScrollView()
    {
        m_MapObjectSpriteList = new List<GameEditorMapObjSprite>();
        Id_SpriteDic = new Dictionary<string, Sprite>();
        Id_ConfDic = new Dictionary<string, MapObjectConf>();
        m_StartAuto = false;
        m_Dragin = true;

        //设置窗口所占宽度
        m_ScrollDragValue = Screen.width / 3;

        //Obj窗口滚动插件初始化
        m_ScrollRect = transform.Find("Scroll View").GetComponent<GameEditorUIScrollView>();
        m_ScrollRect.Init(m_ScrollDragValue);
        m_ScrollContent = transform.Find("Scroll View/Viewport").transform.Find("Content").GetComponent<RectTransform>();

        //设置窗口滚动长度
        m_ScrollPage = m_MapObjectList.Count / 5 + (m_MapObjectList.Count % 5 > 0 ? 1 : 0);
        // The page count is a ceiling over the whole list, so 12 entries give 2 + 1 = 3 pages;
        // entries skipped later for a missing texture or an unknown group still count.
        m_CurScrollPage = 1;

        // Content width is pages times page width; 3 pages at about 1081.7 units give about 3245.
        m_ScrollContent.sizeDelta = new Vector2(m_ScrollPage * m_ScrollContentValue, 0);

        //加载预制体 ButtonToMapObj
        var sprite = Resources.Load<GameObject>(m_MapObjSpritePath);

        m_MapObjectGroup_1 = new List<MapObjectConf>();
        m_MapObjectGroup_2 = new List<MapObjectConf>();
        m_MapObjectGroup_3 = new List<MapObjectConf>();
        m_MapObjectGroup_4 = new List<MapObjectConf>();

        m_MapObjectSpriteGroup_1 = new List<GameEditorMapObjSprite>();
        m_MapObjectSpriteGroup_2 = new List<GameEditorMapObjSprite>();
        m_MapObjectSpriteGroup_3 = new List<GameEditorMapObjSprite>();
        m_MapObjectSpriteGroup_4 = new List<GameEditorMapObjSprite>();

        // Four passes, one per group, so buttons stay grouped; an entry whose texture
        // Prefabs/MapObjSprite/U_ plus its id does not load is skipped and appears in neither
        // dictionary nor group.
        for (int i = 0; i < m_MapObjectList.Count; i++)
        {
            if (m_MapObjectList[i].group == 1)
            {
                //添加操作物体按钮的贴图
                var texture1 = Resources.Load<Texture2D>("Prefabs/MapObjSprite/U_" + m_MapObjectList[i].GetId());

                if (texture1 == null)
                    continue;

                // The sprite covers the whole texture with a centred pivot.
                Id_SpriteDic.Add(m_MapObjectList[i].GetId(), Sprite.Create(texture1, new Rect(new Vector2(0, 0), new Vector2(texture1.width, texture1.height)), new Vector2(0.5f, 0.5f)));
                Id_ConfDic.Add(m_MapObjectList[i].GetId(), m_MapObjectList[i]);
                m_MapObjectGroup_1.Add(m_MapObjectList[i]);
            }
        }

        for (int i = 0; i < m_MapObjectList.Count; i++)
        {
            if (m_MapObjectList[i].group == 2)
            {
                //添加操作物体按钮的贴图
                var texture1 = Resources.Load<Texture2D>("Prefabs/MapObjSprite/U_" + m_MapObjectList[i].GetId());

                if (texture1 == null)
                    continue;

                Id_SpriteDic.Add(m_MapObjectList[i].GetId(), Sprite.Create(texture1, new Rect(new Vector2(0, 0), new Vector2(texture1.width, texture1.height)), new Vector2(0.5f, 0.5f)));
                Id_ConfDic.Add(m_MapObjectList[i].GetId(), m_MapObjectList[i]);
                m_MapObjectGroup_2.Add(m_MapObjectList[i]);
            }
        }
        for (int i = 0; i < m_MapObjectList.Count; i++)
        {
            if (m_MapObjectList[i].group == 3)
            {
                //添加操作物体按钮的贴图
                var texture1 = Resources.Load<Texture2D>("Prefabs/MapObjSprite/U_" + m_MapObjectList[i].GetId());

                if (texture1 == null)
                    continue;

                Id_SpriteDic.Add(m_MapObjectList[i].GetId(), Sprite.Create(texture1, new Rect(new Vector2(0, 0), new Vector2(texture1.width, texture1.height)), new Vector2(0.5f, 0.5f)));
                Id_ConfDic.Add(m_MapObjectList[i].GetId(), m_MapObjectList[i]);
                m_MapObjectGroup_3.Add(m_MapObjectList[i]);
            }
        }
        for (int i = 0; i < m_MapObjectList.Count; i++)
        {
            if (m_MapObjectList[i].group == 4)
            {
                //添加操作物体按钮的贴图
                var texture1 = Resources.Load<Texture2D>("Prefabs/MapObjSprite/U_" + m_MapObjectList[i].GetId());

                if (texture1 == null)
                    continue;

                Id_SpriteDic.Add(m_MapObjectList[i].GetId(), Sprite.Create(texture1, new Rect(new Vector2(0, 0), new Vector2(texture1.width, texture1.height)), new Vector2(0.5f, 0.5f)));
                Id_ConfDic.Add(m_MapObjectList[i].GetId(), m_MapObjectList[i]);
                m_MapObjectGroup_4.Add(m_MapObjectList[i]);
            }
        }
        // Each group lays out from index 0, so x = slot[i % 5] * m_ScaleHf + (i / 5) * page width;
        // for i = 7 and m_ScaleHf 1.690 that is 320 * 1.690 + 1 * 1081.7, about 1622.5.
        for (int i = 0; i < m_MapObjectGroup_1.Count; i++)
        {

            GameObject tempSprite = GameObject.Instantiate(sprite);
            //按钮存储队列添加
            m_MapObjectSpriteList.Add(tempSprite.GetComponent<GameEditorMapObjSprite>().Init(m_ScrollContent, m_MapObjectGroup_1[i],
                m_ScrollContentPosValue[i % 5] * m_ScaleHf + i / 5 * m_ScrollContentValue));

            m_MapObjectSpriteGroup_1.Add(tempSprite.GetComponent<GameEditorMapObjSprite>());
        }

     
        for (int i = 0; i < m_MapObjectGroup_2.Count; i++)
        {

            GameObject tempSprite = GameObject.Instantiate(sprite);
            
            m_MapObjectSpriteList.Add(tempSprite.GetComponent<GameEditorMapObjSprite>().Init(m_ScrollContent, m_MapObjectGroup_2[i],
                m_ScrollContentPosValue[i % 5] * m_ScaleHf + i / 5 * m_ScrollContentValue));
            m_MapObjectSpriteGroup_2.Add(tempSprite.GetComponent<GameEditorMapObjSprite>());
        }

    
        for (int i = 0; i < m_MapObjectGroup_3.Count; i++)
        {
            GameObject tempSprite = GameObject.Instantiate(sprite);
            m_MapObjectSpriteList.Add(tempSprite.GetComponent<GameEditorMapObjSprite>().Init(m_ScrollContent, m_MapObjectGroup_3[i],
                m_ScrollContentPosValue[i % 5] * m_ScaleHf + i / 5 * m_ScrollContentValue));

            m_MapObjectSpriteGroup_3.Add(tempSprite.GetComponent<GameEditorMapObjSprite>());
        }


        for (int i = 0; i < m_MapObjectGroup_4.Count; i++)
        {
            GameObject tempSprite = GameObject.Instantiate(sprite);

            m_MapObjectSpriteList.Add(tempSprite.GetComponent<GameEditorMapObjSprite>().Init(m_ScrollContent, m_MapObjectGroup_4[i],
                m_ScrollContentPosValue[i % 5] * m_ScaleHf + i / 5 * m_ScrollContentValue));

            m_MapObjectSpriteGroup_4.Add(tempSprite.GetComponent<GameEditorMapObjSprite>());
        }

        // Starts the content at the first page.
        m_ScrollContent.anchoredPosition = new Vector2(0, 0);

        //菜单控制插件
        m_ScrollMenu = transform.Find("Scroll Menu").GetComponent<GameEditorUIScrollMenu>();
        // The scroll menu gets ResetScrollContent to resize and rewind the content, and the four
        // group button lists.
        m_ScrollMenu.Init(ResetScrollContent, m_MapObjectSpriteGroup_1, m_MapObjectSpriteGroup_2, m_MapObjectSpriteGroup_3, m_MapObjectSpriteGroup_4);
    }

    /// <summary>
    /// Sets the content width to i pages and rewinds to page 1; the scroll menu supplies the page
    /// count.
    /// </summary>
    private void ResetScrollContent(float i)
    {
        m_ScrollContent.sizeDelta = new Vector2(i * m_ScrollContentValue, 0);
        m_ScrollContent.anchoredPosition = new Vector2(0, 0);
        m_CurScrollPage = 1;
    }

    //翻页
    public void ChangePage(float i)
    {
        //换页关闭
        if (m_StartAuto)
        {
            return;
        }
        //左右翻页
        if (i > 0)
        {
            // A positive i moves the content left by one page width unless already on the last
            // page; zero or negative moves it right unless on page 1. The page counter changes at
            // once, before the animation ends.
            if (m_CurScrollPage == m_ScrollPage)
            {
                return;
            }

            StartCoroutine(ChangePage_(-m_ScrollContentValue));
            m_CurScrollPage++;
        }
        else
        {
            if (m_CurScrollPage == 1)
            {
                return;
            }

            StartCoroutine(ChangePage_(m_ScrollContentValue));
            m_CurScrollPage--;
        }
    }

    //物体滚动
    private IEnumerator ChangePage_(float i)
    {
        //换页开启
        m_StartAuto = true;

        // Blends from the current position to one page over; t gains three times the frame time
        // per step and is clamped at 1, so at 60 fps the move takes about 20 steps, roughly a
        // third of a second. The start, end and time live in class fields.
        cp_startvec = m_ScrollContent.anchoredPosition;
        cp_finalvec = m_ScrollContent.anchoredPosition + new Vector2(i, 0);
        cp_time = 0;
        while (cp_time < 1f)
        {
            cp_time = Mathf.Clamp(cp_time + Time.deltaTime * 3, 0f, 1f);
            m_ScrollContent.anchoredPosition = Vector2.Lerp(cp_startvec, cp_finalvec, cp_time);
            yield return new WaitForSeconds(Time.deltaTime / 8);
        }

        //换页关闭
        m_StartAuto = false;
    }

    public void SetDragin()
    {
        m_Dragin = true;
    }

    #endregion
    #region 计算

    /// <summary>
    /// All snapping goes through GameCommon.PointToPoint, so markers, drops and selection cells
    /// share one grid.
    /// </summary>
    public Vector3 PointToPoint(Vector3 vec)
    {
        return GameCommon.PointToPoint(vec);
    }

    #endregion

    #region 背景处理

    /// <summary>
    /// Lists every point of the rectangle between sv and fv, both included, stepping one unit from
    /// sv toward fv on each axis, with z 0. For example sv (0,0) and fv (2,-1) give x 0,1,2 and y
    /// 0,-1, six points. Points reach fv only when the distance is whole, as it is for two snapped
    /// cells.
    /// </summary>
    public List<Vector3> PointToListVec(Vector3 sv, Vector3 fv)
    {
        var xStockpile = new List<float>();
        var yStockpile = new List<float>();
        var cv2 = sv.x;
        float fv2;
        if (sv.x > fv.x)
        {
            cv2 = sv.x;
            fv2 = fv.x;

            while (cv2 >= fv2)
            {
                xStockpile.Add(cv2);
                cv2--;
            }

        }
        else if (sv.x <= fv.x)
        {
            cv2 = sv.x;
            fv2 = fv.x;
            while (cv2 <= fv2)
            {
                xStockpile.Add(cv2);
                cv2++;
            }
        }

        cv2 = sv.y;
        if (sv.y > fv.y)
        {
            cv2 = sv.y;
            fv2 = fv.y;

            while (cv2 >= fv2)
            {
                yStockpile.Add(cv2);
                cv2--;
            }

        }
        else if (sv.y <= fv.y)
        {
            cv2 = sv.y;
            fv2 = fv.y;
            while (cv2 <= fv2)
            {
                yStockpile.Add(cv2);
                cv2++;
            }
        }

        var rtl = new List<Vector3>();

        var number = 0;

        for (int i = 0; i < xStockpile.Count; i++)
        {
            for (int j = 0; j < yStockpile.Count; j++)
            {
                rtl.Add(new Vector3(xStockpile[i], yStockpile[j]));
                number++;

            }
        }

        return rtl;
    }

    /// <summary>
    /// Adds a cloned marker for each new cell in the rectangle and destroys markers for cells that
    /// left it, so the markers follow the rectangle without rebuilding the rest. Keys are matched
    /// by exact Vector3 equality.
    /// </summary>
    private void ListVecToBackPlane(Vector3 sv, Vector3 fv)
    {
        var v = PointToListVec(sv, fv);

        for (int i = 0; i < v.Count; i++)
        {
            if (m_SelectPointVecList.ContainsKey(v[i]))
            {
                continue;
            }
            GameObject go = GameObject.Instantiate(BackPlane);
            go.SetActive(true);
            go.transform.position = v[i];
            go.transform.eulerAngles = Vector3.zero;
            m_SelectPointVecList[v[i]] = go;
        }

        List<Vector3> temp = new List<Vector3>();

        foreach (var item in m_SelectPointVecList)
        {
            if (!v.Contains(item.Key))
            {
                temp.Add(item.Key);
            }
        }

        for (int i = 0; i < temp.Count; i++)
        {
            GameObject.Destroy(m_SelectPointVecList[temp[i]]);
            m_SelectPointVecList.Remove(temp[i]);
        }
    }

    /// <summary>
    /// Ends a selection: returns at once when no markers exist; otherwise clears the pending
    /// object, destroys every marker, registers each selected object again at its current position,
    /// and closes one undo step only when objects were selected.
    /// </summary>
    private void ClearBackPlaneList()
    {
        if (m_SelectPointVecList.Count == 0)
        {
            return;
        }

        m_ReadyPoint = null;

        foreach (var item in m_SelectPointVecList)
        {
            GameObject.Destroy(item.Value);
        }

        for (int i = 0; i < m_CurSelectObjList.Count; i++)
        {
            GameEditorManager.GetInstance().RegisterObj(m_CurSelectObjList[i], true);
        }

        if (m_CurSelectObjList.Count != 0)
        {
            GameEditorManager.GetInstance().m_UndoManager.Over();
        }

        m_SelectPointVecList.Clear();
        m_CurSelectObjList.Clear();
    }

    #endregion

    #region 物体射线

    /// <summary>
    /// Casts a 2D ray at the cursor's world position against one layer, stores the result in
    /// m_2DCast for callers to read, and returns whether anything was hit.
    /// </summary>
    public bool GameRay(LayerTag tag)
    {
        LayerMask index = 0;

        switch (tag)
        {
            case LayerTag.LastLayer:
                index = 1 << LayerMask.NameToLayer("LastFloor");
                break;
            case LayerTag.MapObj:
                index = 1 << LayerMask.NameToLayer("MapObj");
                break;
            case LayerTag.BlackPlane:
                index = 1 << LayerMask.NameToLayer("BackPlane");
                break;
            default:
                break;
        }

        Vector3 screenMousePosFar = m_Camera.ScreenToWorldPoint(Input.mousePosition);
        Vector3 forward = new Vector3(0, 0, 100);

        m_2DCast = Physics2D.Raycast(screenMousePosFar, forward, 21, index);

        if (m_2DCast.transform == null)
        {
            return false;
        }

        return true;
    }

    #endregion

    #region 初始化储存

    /// <summary>
    /// While set, presses on the map are ignored and GetCanDouble returns false; only RegisterDrag
    /// sets it.
    /// </summary>
    MapObjectConf m_CurObj;                             //MapObjectConf.cs  选中物体数据
    /// <summary>
    /// The instance held under the cursor, from the palette or lifted off the map; null when
    /// nothing is being dragged.
    /// </summary>
    MapObjSingleManager m_CurInsObj;                    //GameEditorManager.CreateMapObjById  实例化物体
    MapObjSingleManager m_SelObj;                       //物体选择时储存物
    /// <summary>
    /// Objects lifted by a rectangle selection; they move with the markers and are registered again
    /// by ClearBackPlaneList.
    /// </summary>
    List<MapObjSingleManager> m_CurSelectObjList;

    /// <summary>
    /// The object under the current press, waiting to become a tap, a lift or a selection.
    /// </summary>
    MapObjSingleManager m_ReadyPoint;

    Vector2 m_DragFinalVec;

    ReadyPointState m_ReadyPointState;

    /// <summary>
    /// Seconds the current press has been held; reset on release.
    /// </summary>
    float m_ReadyDragTime;
    /// <summary>
    /// Screen pixel positions compared by exact equality, so a one-pixel move counts as movement.
    /// </summary>
    Vector2 m_ReadyPointStartVec;
    Vector2 m_ReadyPointFinalVec;

    /// <summary>
    /// Snapped corner cells of the rectangle selection.
    /// </summary>
    Vector3 m_SelectPointStartVec;
    Vector3 m_SelectPointFinalVec;

    /// <summary>
    /// One marker object per selected cell, keyed by the snapped cell position.
    /// </summary>
    Dictionary<Vector3, GameObject> m_SelectPointVecList;

    Vector3 m_SelectStartVec;
    Vector3 m_SelectFinalVec;

    GameObject m_ReferBackPlane;

    RaycastHit2D m_2DCast;

    #endregion
    #endregion

    #region 9 橡皮模式
    /// <summary>
    /// Toggled by the eraser button and cleared when a press lands on other UI.
    /// </summary>
    private bool m_EraserEnable;

    /// <summary>
    /// Returns true whenever the eraser is on, so Logic_Update skips all other map input. While the
    /// button is held: over eraser-tagged UI nothing happens; over other UI the eraser turns off
    /// and the frame goes on normally; otherwise the object under the cursor is removed with one
    /// undo step, so dragging erases each object crossed.
    /// </summary>
    private bool EraserModel()
    {
        if (!m_EraserEnable)
        {
            return false;
        }

        if (Input.GetMouseButton(0))
        {
            if (Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UIEraser.ToString()))
            {
                return true;
            }
            if (Rose.IsPointerOverGameObject(Input.mousePosition))
            {
                m_EraserEnable = false;
                m_Eraser.transform.GetChild(0).gameObject.SetActive(false);
                return false;
            }
            if (GameRay(LayerTag.MapObj))
            {
                GameEditorManager.GetInstance().RemoveObj(m_2DCast.transform.GetComponent<MapObjSingleManager>(), true);
                GameEditorManager.GetInstance().m_UndoManager.Over();
            }
        }

        return true;
    }
    #endregion
    #region 11 重力方向与线路提示
    /// <summary>
    /// dropOut is a comma-separated id list matched by exact string, so a space after a comma stops
    /// a match; for example dropOut "Prop_001,Prop_004" tints the object red while a Prop_004 is
    /// held.
    /// </summary>
    private void ChangeColorForDrop(BaseMapObject obj)
    {
        for (int i = 0; i < GameEditorManager.GetInstance().m_MapObjList.Count; i++)
        {
            var temp = GameEditorManager.GetInstance().m_MapObjList[i].myConf.dropOut.Split(',');
            for (int j = 0; j < temp.Length; j++)
            {
                if (temp[j] == obj.myConf.GetId())
                {
                    GameEditorManager.GetInstance().m_MapObjList[i].SetChildrenColor(ColorTag.Red);
                    break;
                }
            }
        }
    }

    private void ResetColor()
    {
        for (int i = 0; i < GameEditorManager.GetInstance().m_MapObjList.Count; i++)
        {
            GameEditorManager.GetInstance().m_MapObjList[i].SetChildrenColor(ColorTag.Common);
        }
    }

    /// <summary>
    /// True only when nothing is held from the palette or map and no configuration is picked.
    /// </summary>
    public bool GetCanDouble()
    {
        if (m_CurInsObj != null || m_CurObj != null)
        {
            return false;
        }

        return true;
    }

    #endregion
    #region Mic微调版函数
    /// <summary>
    /// Animation state for ChangePage_, kept in fields and overwritten at the start of each page
    /// move.
    /// </summary>
    private float cp_time;
    private Vector2 cp_startvec;
    private Vector2 cp_finalvec;
    /// <summary>
    /// Set from outside; while non-null, ReleaseCurObj accepts only the single drop cell it checks
    /// and reports that cell here.
    /// </summary>
    public TeachManager.TeachCallBack m_teachCall;
    #endregion

}
