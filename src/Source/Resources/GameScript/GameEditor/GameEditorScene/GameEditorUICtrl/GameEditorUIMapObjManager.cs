/*
 * Builds and runs the editing panel for one selected map object in the editor. Trigger records an
 * undo step, starts a camera pan to the object, lifts the object and the world lines above a newly
 * spawned back plane, clears leftover buttons, and then has Ready build one button per feature the
 * object's config allows, stacked in a vertical column. Logic_Update is polled every frame. In the
 * Null state it handles clicks itself: placing through the drag manager, cycling through the
 * objects stacked in one cell, or closing. In any other state it hands the frame to the active
 * sub-manager until that sub-manager returns false. Over undoes all of Trigger's changes and
 * records another undo step; Init must run once before the first Trigger.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class GameEditorUIMapObjManager : BaseUnityObject
{
    /// <summary>
    /// The object being edited. Trigger replaces it, including when JudgeSelect reselects another
    /// object in the same cell; every callback reads it.
    /// </summary>
    public MapObjSingleManager m_MapObj;
    /// <summary>
    /// Gate for Logic_Update. Ready sets it to true as its last step and Over sets it to false, so
    /// input is only handled while the panel is built.
    /// </summary>
    bool Enable = false;
    /// <summary>
    /// Hit from the most recent GameRay call. JudgeSelect reads its transform, so GameRay must have
    /// hit just before JudgeSelect is called.
    /// </summary>
    public RaycastHit2D m_2DCast;

    private GameEditorUIMapObjSpeed m_SpeedManager;
    private GameEditorUIMapObjMove m_MoveManager;
    private GameEditorUIMapObjLink m_LinkManager;
    private GameEditorUIMapObjDrag m_DragManager;
    private GameEditorUIMapObjDrop m_DropManager;
    private GameEditorUIMapObjPath m_PathManager;

    /// <summary>
    /// Which sub-manager owns the current frame in Logic_Update. Null means this class handles
    /// mouse input itself.
    /// </summary>
    GameState m_State;
    string Path;
    Button m_True;
    Button m_Move;
    Button m_Rotate;
    Button m_Dir;
    Button m_Enable;
    Button m_Speed;
    Button m_Link;
    Button m_False;
    Button m_Drop;
    Button m_Style;
    Button m_Path;
    GameObject m_Move_;
    GameObject m_Rotate_;
    GameObject m_Dir_;
    GameObject m_Enable_;
    GameObject m_Speed_;
    GameObject m_Link_;
    GameObject m_False_;
    GameObject m_DragManager_;
    GameObject m_Drop_;
    GameObject m_Style_;
    GameObject m_Path_;
    /// <summary>
    /// Every button Ready created, in creation order. That order sets their top-to-bottom layout,
    /// and Over destroys the buttons through this list.
    /// </summary>
    List<Button> m_EnableButton;
    /// <summary>
    /// Prefab for the back plane; m_BackPlane holds the live instance, which Over destroys.
    /// </summary>
    GameObject BackPlane;
    GameObject m_BackPlane;
    /// <summary>
    /// Progress of the camera pan, from 0 to 1, advanced by MoveCamera_.
    /// </summary>
    float MoveTime;
    Vector3 MoveStartPos;

    public enum GameState
    {
        Move,
        Speed,
        Link,
        Path,
        Null
    }
    public enum LayerTag
    {
        UI,
        BackPlane,
        UIBackPlane,
        MapObj,
        MidFloor
    }
    /// <summary>
    /// Loads every UI prefab from one Resources folder and creates the button list. Ready
    /// instantiates these prefabs and clears the list, so this must run before any Trigger.
    /// </summary>
    public void Init()
    {
        Path = "Prefabs/EditorScene/UIPrefabs/MapObjUI/";
        m_Move_ = Resources.Load<GameObject>(Path + "Move");
        m_Rotate_ = Resources.Load<GameObject>(Path + "Rotate");
        m_Dir_ = Resources.Load<GameObject>(Path + "Dir");
        m_Enable_ = Resources.Load<GameObject>(Path + "Enable");
        m_Speed_ = Resources.Load<GameObject>(Path + "Speed");
        m_Link_ = Resources.Load<GameObject>(Path + "Link");
        m_False_ = Resources.Load<GameObject>(Path + "False");
        m_DragManager_ = Resources.Load<GameObject>(Path + "Drag");
        m_Drop_ = Resources.Load<GameObject>(Path + "Drop");
        m_Style_ = Resources.Load<GameObject>(Path + "Style");
        m_Path_ = Resources.Load<GameObject>(Path + "Path");
        m_EnableButton = new List<Button>();
        BackPlane = Resources.Load<GameObject>(Path + "BackPlane");
    }

    /// <summary>
    /// Starts editing mapobj. The steps before Ready set up the scene; Ready then builds the
    /// buttons.
    /// </summary>
    public void Trigger(MapObjSingleManager mapobj)//游戏物体脚本
    {
        m_MapObj = mapobj;
        // Captures where the camera is now, so the pan in MoveCamera_ starts from the current view
        // rather than jumping.
        MoveStartPos = GameEditorManager.GetInstance().m_UIWorld.m_Camera.transform.position;
        // Records the object's position as an undo step before any edit, and closes it right away.
        // Over records the position again, so an edit session can be undone as a whole.
        GameEditorManager.GetInstance().m_UndoManager.Register(m_MapObj, UndoTag.Para, m_MapObj.transform.position);
        GameEditorManager.GetInstance().m_UndoManager.Over();
        // Sorting orders here stack the back plane (1500) under the world lines (1501) under the
        // object's model (1502). Over pushes the lines back to -999.
        for (int i = 0; i < GameEditorManager.GetInstance().m_WorldLine.Count; i++)
        {
            GameEditorManager.GetInstance().m_WorldLine[i].GetComponent<SpriteRenderer>().sortingOrder = 1501;
        }
        MoveCamera();
        // Moving the object to the MapObj_Spe layer is what lets GameRay(UnityLayer.MapObj_Spe) in
        // Logic_Update detect clicks on it. Over puts it back on MapObj.
        m_MapObj.gameObject.layer = LayerMask.NameToLayer(UnityLayer.MapObj_Spe.ToString());
        m_MapObj.transform.Find("Model").GetComponent<SpriteRenderer>().sortingOrder = 1502;
        GameObject temp = Object.Instantiate(BackPlane);
        temp.transform.position = Vector3.zero;
        // A scale of 120 on both axes makes the plane large enough to lie behind the whole edited
        // area at sortingOrder 1500.
        temp.transform.localScale = new Vector3(120, 120, 1);
        temp.GetComponent<SpriteRenderer>().sortingOrder = 1500;
        m_BackPlane = temp;
        // Destroys any buttons still alive from a session that did not go through Over, so that
        // the null checks in Ready create fresh ones.
        if (m_True != null)
        {
            Object.Destroy(m_True.gameObject);
            m_True = null;
        }
        if (m_Move != null)
        {
            Object.Destroy(m_Move.gameObject);
            m_Move = null;
        }
        if (m_Rotate != null)
        {
            Object.Destroy(m_Rotate.gameObject);
            m_Rotate = null;
        }
        if (m_Dir != null)
        {
            Object.Destroy(m_Dir.gameObject);
            m_Dir = null;
        }
        if (m_Enable != null)
        {
            Object.Destroy(m_Enable.gameObject);
            m_Enable = null;
        }
        if (m_Speed != null)
        {
            Object.Destroy(m_Speed.gameObject);
            m_Speed = null;
        }
        if (m_Link != null)
        {
            Object.Destroy(m_Link.gameObject);
            m_Link = null;
        }
        if (m_False != null)
        {
            Object.Destroy(m_False.gameObject);
            m_False = null;
        }
        if (m_Drop != null)
        {
            Object.Destroy(m_Drop.gameObject);
            m_Drop = null;
        }
        if (m_Style != null)
        {
            Object.Destroy(m_Style.gameObject);
            m_Style = null;
        }
        if (m_Path != null)
        {
            Object.Destroy(m_Path.gameObject);
            m_Path = null;
        }
        // The sub-manager references are only dropped here; nothing is destroyed or told to stop.
        if (m_SpeedManager != null)
        {
            m_SpeedManager = null;
        }
        if (m_MoveManager != null)
        {
            m_MoveManager = null;
        }
        if (m_LinkManager != null)
        {
            m_LinkManager = null;
        }
        if (m_DragManager != null)
        {
            m_DragManager = null;
        }
        if (m_DropManager != null)
        {
            m_DropManager = null;
        }
        if (m_PathManager != null)
        {
            m_PathManager = null;
        }
        Ready();
    }

    /// <summary>
    /// Creates the drag helper and one button per feature the object supports, then lays the
    /// buttons out in a centered column and turns input on.
    /// </summary>
    private void Ready()
    {
        // Ready appends to this list as it goes, so it must start empty or old entries would be
        // laid out and destroyed twice.
        m_EnableButton.Clear();
        #region 初始化
        m_DragManager = Object.Instantiate(m_DragManager_).GetComponent<GameEditorUIMapObjDrag>();
        // The assignment inside the argument sets Enable on the drag manager and passes the same
        // value to Init. Copyable objects (IsCopy == 1) can always be dragged; others only when
        // GameStaticSign.Test is true.
        m_DragManager.Init(this, m_DragManager.Enable = (m_MapObj.myConf.IsCopy == 1) ? true : GameStaticSign.Test);
        m_DragManager.Trigger();
        #region 第一层移动
        // Each feature is gated by a config flag equal to 1. The null check keeps one button per
        // feature when a later block could create the same one.
        if (m_MapObj.myConf.isMove == 1)
        {
            if (m_Move == null)
            {
                m_Move = Object.Instantiate(m_Move_).GetComponent<Button>();
                m_MoveManager = m_Move.GetComponent<GameEditorUIMapObjMove>();
                m_MoveManager.Init(this);
                m_Move.onClick.AddListener(Move_CallBack);
                m_EnableButton.Add(m_Move);
            }
        }
        #endregion
        #region 调正角度
        if (m_MapObj.myConf.initAspect == 1)
        {
            if (m_Rotate == null)
            {
                m_Rotate = Object.Instantiate(m_Rotate_).GetComponent<Button>();
                m_Rotate.onClick.AddListener(Rotate_CallBack);
                m_EnableButton.Add(m_Rotate);
            }
        }
        #endregion
        #region 调正方向
        if (m_MapObj.myConf.rotateAspect == 1)
        {
            if (m_Dir == null)
            {
                m_Dir = Object.Instantiate(m_Dir_).GetComponent<Button>();
                m_Dir.onClick.AddListener(Dir_CallBack);
                // A Direction of 0 or less is normalized to 0. Child image 0 shows direction 0 and
                // child image 1 shows a positive direction, matching the toggle in Dir_CallBack.
                if (m_MapObj.Direction <= 0)
                {
                    m_MapObj.Direction = 0;
                    m_Dir.transform.GetChild(0).GetComponent<Image>().enabled = true;
                    m_Dir.transform.GetChild(1).GetComponent<Image>().enabled = false;
                }
                else
                {
                    m_Dir.transform.GetChild(0).GetComponent<Image>().enabled = false;
                    m_Dir.transform.GetChild(1).GetComponent<Image>().enabled = true;
                }
                m_EnableButton.Add(m_Dir);
            }
        }
        #endregion
        #region 设置开关
        if (m_MapObj.myConf.openState == 1)
        {
            if (m_Enable == null)
            {
                m_Enable = Object.Instantiate(m_Enable_).GetComponent<Button>();
                m_Enable.onClick.AddListener(Enable_CallBack);
                // Child image 0 is shown when Enable is 0 and child image 1 otherwise, the same
                // mapping Enable_CallBack keeps.
                if (m_MapObj.Enable == 0)
                {
                    m_Enable.transform.GetChild(0).GetComponent<Image>().enabled = true;
                    m_Enable.transform.GetChild(1).GetComponent<Image>().enabled = false;
                }
                else
                {
                    m_Enable.transform.GetChild(0).GetComponent<Image>().enabled = false;
                    m_Enable.transform.GetChild(1).GetComponent<Image>().enabled = true;
                }
                m_EnableButton.Add(m_Enable);
            }
        }
        #endregion
        #region 设置速度
        if (m_MapObj.myConf.speedAdjust == 1)
        {
            if (m_Speed == null)
            {
                m_Speed = Object.Instantiate(m_Speed_).GetComponent<Button>();
                m_SpeedManager = m_Speed.GetComponent<GameEditorUIMapObjSpeed>();
                m_SpeedManager.Init(this);
                m_Speed.onClick.AddListener(Speed_CallBack);
                m_EnableButton.Add(m_Speed);
            }
        }
        #endregion
        #region 设置关联
        if (m_MapObj.myConf.linkWith == 1)
        {
            if (m_Link == null)
            {
                m_Link = Object.Instantiate(m_Link_).GetComponent<Button>();
                m_LinkManager = m_Link.GetComponent<GameEditorUIMapObjLink>();
                m_LinkManager.Init(this);
                m_Link.onClick.AddListener(Link_CallBack);
                m_EnableButton.Add(m_Link);
            }
        }
        #endregion

        #region 砖块特殊
        // Floor objects (see JudgeIsFloor) that have IsMove == 0 get speed, enable and link
        // buttons even when their config flags are off. If the flags already created these
        // buttons, the null checks skip them.
        if (JudgeIsFloor(m_MapObj) && m_MapObj.IsMove == 0)
        {
            if (m_Speed == null)
            {
                m_Speed = Object.Instantiate(m_Speed_).GetComponent<Button>();
                m_SpeedManager = m_Speed.GetComponent<GameEditorUIMapObjSpeed>();
                m_SpeedManager.Init(this);
                m_Speed.onClick.AddListener(Speed_CallBack);
                m_EnableButton.Add(m_Speed);
            }
        }
        if (JudgeIsFloor(m_MapObj) && m_MapObj.IsMove == 0)
        {
            if (m_Enable == null)
            {
                m_Enable = Object.Instantiate(m_Enable_).GetComponent<Button>();
                m_Enable.onClick.AddListener(Enable_CallBack);
                if (m_MapObj.Enable == 0)
                {
                    m_Enable.transform.GetChild(0).GetComponent<Image>().enabled = true;
                    m_Enable.transform.GetChild(1).GetComponent<Image>().enabled = false;
                }
                else
                {
                    m_Enable.transform.GetChild(0).GetComponent<Image>().enabled = false;
                    m_Enable.transform.GetChild(1).GetComponent<Image>().enabled = true;
                }
                m_EnableButton.Add(m_Enable);
            }
        }
        if (JudgeIsFloor(m_MapObj) && m_MapObj.IsMove == 0)
        {
            if (m_Link == null)
            {
                m_Link = Object.Instantiate(m_Link_).GetComponent<Button>();
                m_LinkManager = m_Link.GetComponent<GameEditorUIMapObjLink>();
                m_LinkManager.Init(this);
                m_Link.onClick.AddListener(Link_CallBack);
                m_EnableButton.Add(m_Link);
            }
        }
        #endregion
        #region 掉落物
        // A drop button appears only when the object has a non-empty Drop value and
        // GameStaticSign.Test is on. Apart from the click sound added in the layout loop, it gets
        // no click listener here.
        if (m_MapObj.Drop != null && m_MapObj.Drop != string.Empty)
        {
            if (GameStaticSign.Test)
            {
                m_Drop = Object.Instantiate(m_Drop_).GetComponent<Button>();
                m_DropManager = m_Drop.GetComponent<GameEditorUIMapObjDrop>();
                m_DropManager.Init(this);
                m_EnableButton.Add(m_Drop);
            }
        }
        #endregion
        #region 变换样式
        // The style button only appears when the animator reports more than one style; with one
        // style, cycling would change nothing.
        if (m_MapObj.m_AnimatorManager.GetStyleCount() > 1)
        {
            m_Style = Object.Instantiate(m_Style_).GetComponent<Button>();
            m_Style.onClick.AddListener(Style_CallBack);
            m_EnableButton.Add(m_Style);
        }
        #endregion
        #region 剧情路线
        // The path button and path sub-manager exist only for objects whose config id is Prop_032.
        if (m_MapObj.myConf.GetId() == "Prop_032")
        {
            m_Path = Object.Instantiate(m_Path_).GetComponent<Button>();
            m_PathManager = m_Path.GetComponent<GameEditorUIMapObjPath>();
            m_PathManager.Init(this);
            m_Path.onClick.AddListener(Path_CallBack);
            m_EnableButton.Add(m_Path);
        }
        #endregion
        #region 退出按钮
        // The exit button is always added last, so it sits at the bottom and the list is never
        // empty when the layout runs.
        m_False = Object.Instantiate(m_False_).GetComponent<Button>();
        m_False.onClick.AddListener(False_CallBack);
        m_EnableButton.Add(m_False);
        #endregion
        #endregion
        #region UI显示
        float temp;
        // Button height and gap scale with Screen.width / 640. Example at width 1280: z_width is
        // 140 and the step is 160. With 3 buttons (odd), temp = 1 * 160 + 70 = 230, so the y
        // positions are 230 - 70 = 160, then 0, then -160, centered on 0. Count / 2 is integer
        // division.
        float z_width = 70 * ((float)Screen.width / 640f);
        if (m_EnableButton.Count % 2 == 0)
        {
            temp = (m_EnableButton.Count / 2) * (z_width + 10 * ((float)Screen.width / 640f));
        }
        else
        {
            temp = (m_EnableButton.Count / 2) * (z_width + 10 * ((float)Screen.width / 640f)) + z_width / 2;
        }
        for (int i = 0; i < m_EnableButton.Count; i++)
        {
            // SetParent with false keeps each button's local layout values instead of its world
            // position, so anchoredPosition is set relative to this panel.
            m_EnableButton[i].transform.SetParent(transform, false);
            m_EnableButton[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, (temp - i * (z_width + 10 * ((float)Screen.width / 640f)) - z_width / 2));
            // The click sound is added after the feature listener. The RemoveAllListeners calls in
            // the mode callbacks remove this sound listener as well.
            m_EnableButton[i].onClick.AddListener(AudioManager.ButtonClick);
        }
        #endregion
        // The panel always opens in the Null state, so the first clicks are handled by this class
        // and not by a sub-manager.
        m_State = GameState.Null;
        Enable = true;
    }

    /// <summary>
    /// Returns false when the panel is not active; otherwise it runs one frame and returns true.
    /// </summary>
    public bool Logic_Update()
    {
        if (!Enable)
        {
            return false;
        }
        switch (m_State)
        {
            case GameState.Move:
                // A sub-manager returns false when its mode ends, which hands input back to the
                // Null branch on the next frame.
                if (!m_MoveManager.Logic_Update())
                {
                    m_State = GameState.Null;
                }
                break;
            case GameState.Speed:
                if (!m_SpeedManager.Logic_Update())
                {
                    m_State = GameState.Null;
                }
                break;
            case GameState.Link:
                if (!m_LinkManager.Logic_Update())
                {
                    m_State = GameState.Null;
                }
                break;
            case GameState.Path:
                if (!m_PathManager.Logic_Update())
                {
                    m_State = GameState.Null;
                }
                break;
            case GameState.Null:
                if (Input.GetKeyDown(KeyCode.Space))
                {
                    // The space key logs the number of passive group entries for the selected
                    // object.
                    Debug.Log(GameEditorManager.GetInstance().m_GroupManager.GetPassiveListCount(m_MapObj));
                }
                if (Input.GetMouseButtonDown(0))
                {
                    #region 放置
                    // Placement. The pointer must not be over a UIDrag element, the cursor must be
                    // over MidFloor, and the drag manager must accept the drop. Because &&
                    // short-circuits, OnDrag only runs when the first two conditions hold.
                    if (!Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UIDrag.ToString()) && GameRay(UnityLayer.MidFloor) && m_DragManager.OnDrag())
                    {
                        Over();
                    }
                    #endregion
                    #region 选中
                    else if (Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UIDrag.ToString()))
                    {
                    }
                    else if (Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UIMapObj.ToString()))
                    {
                    }
                    else if (Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UIMove.ToString()))
                    {
                    }
                    else if (Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UILink.ToString()))
                    {
                    }
                    else if (Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UISpeed.ToString()))
                    {
                    }
                    else if (GameRay(UnityLayer.MapObj_Spe))
                    {
                        // The empty branches above swallow clicks on editor UI, so they neither
                        // reselect nor close. A click that reaches the specially layered object
                        // goes to JudgeSelect.
                        JudgeSelect();
                    }
                    else if (GameRay(UnityLayer.MidFloor))
                    {
                        // Clicking bare floor that did not lead to a placement closes the panel.
                        Over();
                    }
                    #endregion
                }
                // The null check is needed because Over, called earlier in this same frame, sets
                // m_DragManager to null.
                if (m_DragManager != null)
                {
                    m_DragManager.Logic_Update();
                }
                break;
            default:
                break;
        }

        return true;
    }

    #region CallBack
    void True_CallBack()
    {
        Over();
    }
    /// <summary>
    /// Removing the listeners stops repeated clicks from restarting the move mode while it runs;
    /// the move sub-manager is expected to call MoveButton_Over to restore them. Dragging is
    /// disabled while the mode is active.
    /// </summary>
    void Move_CallBack()
    {
        m_Move.onClick.RemoveAllListeners();
        m_MoveManager.Trigger();
        m_State = GameState.Move;
        m_DragManager.Enable = false;
    }
    public void MoveButton_Over()
    {
        m_Move.onClick.AddListener(Move_CallBack);
    }

    /// <summary>
    /// Cycles Zaxis through 0, 90, 180, 270 and back to 0. For Prop_018, the next angles are tried
    /// in that order, and the first one JudgeDirPos_018_Self accepts is kept. If none is accepted,
    /// Zaxis stays where it was, except when starting from 270, which is reset to 0 first. Values
    /// other than these four are left unchanged. PlayDefault then refreshes the visual state.
    /// </summary>
    void Rotate_CallBack()
    {
        if (m_MapObj.Zaxis == 0)
        {
            if (m_MapObj.myConf.GetId() == "Prop_018") 
            { 
                if (m_MapObj.m_EditorManager.JudgeDirPos_018_Self(GameCommon.EularToPos(90)))
                {
                    m_MapObj.Zaxis = 90;
                }
                else if (m_MapObj.m_EditorManager.JudgeDirPos_018_Self(GameCommon.EularToPos(180)))
                {
                    m_MapObj.Zaxis = 180;
                }
                else if (m_MapObj.m_EditorManager.JudgeDirPos_018_Self(GameCommon.EularToPos(270)))
                {
                    m_MapObj.Zaxis = 270;
                }
            }
            else
            {
                m_MapObj.Zaxis = 90;
            }
        }
        else if (m_MapObj.Zaxis == 90)
        {
            if (m_MapObj.myConf.GetId() == "Prop_018") {
                if (m_MapObj.m_EditorManager.JudgeDirPos_018_Self(GameCommon.EularToPos(180)))
                {
                    m_MapObj.Zaxis = 180;
                }
                else if (m_MapObj.m_EditorManager.JudgeDirPos_018_Self(GameCommon.EularToPos(270)))
                {
                    m_MapObj.Zaxis = 270;
                }
                else if (m_MapObj.m_EditorManager.JudgeDirPos_018_Self(GameCommon.EularToPos(0)))
                {
                    m_MapObj.Zaxis = 0;
                }
            }
            else
            {
                m_MapObj.Zaxis = 180;
            }
        }
        else if (m_MapObj.Zaxis == 180)
        {
            if (m_MapObj.myConf.GetId() == "Prop_018") {
                if (m_MapObj.m_EditorManager.JudgeDirPos_018_Self(GameCommon.EularToPos(270)))
                {
                    m_MapObj.Zaxis = 270;
                }
                else if (m_MapObj.m_EditorManager.JudgeDirPos_018_Self(GameCommon.EularToPos(0)))
                {
                    m_MapObj.Zaxis = 0;
                }
                else if (m_MapObj.m_EditorManager.JudgeDirPos_018_Self(GameCommon.EularToPos(90)))
                {
                    m_MapObj.Zaxis = 90;
                }
            }
            else
            {
                m_MapObj.Zaxis = 270;
            }
        }
        else if (m_MapObj.Zaxis == 270)
        {
            m_MapObj.Zaxis = 0;
            if (m_MapObj.myConf.GetId() == "Prop_018") {
                if (m_MapObj.m_EditorManager.JudgeDirPos_018_Self(GameCommon.EularToPos(0)))
                {
                    m_MapObj.Zaxis = 0;
                }
                else if (m_MapObj.m_EditorManager.JudgeDirPos_018_Self(GameCommon.EularToPos(90)))
                {
                    m_MapObj.Zaxis = 90;
                }
                else if (m_MapObj.m_EditorManager.JudgeDirPos_018_Self(GameCommon.EularToPos(180)))
                {
                    m_MapObj.Zaxis = 180;
                }
            }
            else
            {
                m_MapObj.Zaxis = 0;
            }
        }
        m_MapObj.m_EditorManager.PlayDefault();
    }

    /// <summary>
    /// Toggles Direction between 0 and 1 and swaps the two child images to match. Any value of 0 or
    /// less counts as 0.
    /// </summary>
    void Dir_CallBack()
    {
        if (m_MapObj.Direction <= 0)
        {
            m_MapObj.Direction = 1;
            m_Dir.transform.GetChild(0).GetComponent<Image>().enabled = false;
            m_Dir.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        else
        {
            m_MapObj.Direction = 0;
            m_Dir.transform.GetChild(0).GetComponent<Image>().enabled = true;
            m_Dir.transform.GetChild(1).GetComponent<Image>().enabled = false;
        }
    }

    /// <summary>
    /// The new value goes through ExchangeEnable on the object's editor manager rather than being
    /// written to Enable directly. Child image 1 stands for enabled (1).
    /// </summary>
    void Enable_CallBack()
    {
        if (m_MapObj.Enable == 0)
        {
            m_MapObj.m_EditorManager.ExchangeEnable(1);
            m_Enable.transform.GetChild(0).GetComponent<Image>().enabled = false;
            m_Enable.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
        else
        {
            m_MapObj.m_EditorManager.ExchangeEnable(0);
            m_Enable.transform.GetChild(0).GetComponent<Image>().enabled = true;
            m_Enable.transform.GetChild(1).GetComponent<Image>().enabled = false;
        }
    }

    void Speed_CallBack()
    {
        m_Speed.onClick.RemoveAllListeners();
        m_SpeedManager.Trigger();
        m_State = GameState.Speed;
        m_DragManager.Enable = false;
    }
    public void SpeedButton_Over()
    {
        m_Speed.onClick.AddListener(Speed_CallBack);
    }

    void Link_CallBack()
    {
        m_Link.onClick.RemoveAllListeners();
        m_LinkManager.Trigger();
        m_State = GameState.Link;
        m_DragManager.Enable = false;
    }
    public void LinkButton_Over()
    {
        m_Link.onClick.AddListener(Link_CallBack);
    }

    /// <summary>
    /// Steps StateId through 1 to StyleCount and wraps around. With StyleCount 3: 1 → 2 → 3 → 1.
    /// Any value at or above the count goes back to 1.
    /// </summary>
    void Style_CallBack()
    {
        int count = m_MapObj.myConf.StyleCount;
        if (m_MapObj.myData.StateId < count)
        {
            m_MapObj.myData.StateId = m_MapObj.myData.StateId + 1;
        }
        else 
        {
            m_MapObj.myData.StateId = 1;
        }
        m_MapObj.m_EditorManager.PlayDefault();
    }

    void Path_CallBack()
    {
        m_Path.onClick.RemoveAllListeners();
        m_PathManager.Trigger();
        m_State = GameState.Path;
        m_DragManager.Enable = false;
    }
    public void PathButton_Over()
    {
        m_Path.onClick.AddListener(Path_CallBack);
    }

    /// <summary>
    /// Over runs first, so the undo entry and teardown happen while the object still exists. Then
    /// the object is removed, and the undo step is closed again after the removal.
    /// </summary>
    void False_CallBack()
    {
        Over();
        GameEditorManager.GetInstance().RemoveAndDelete(m_MapObj);
        GameEditorManager.GetInstance().m_UndoManager.Over();
    }
    #endregion
    /// <summary>
    /// Ends the edit session. It records the final position for undo, restores color, layer and
    /// line sorting, destroys the back plane and all buttons, and ends each sub-manager. Trigger
    /// can be called again afterwards.
    /// </summary>
    public void Over()
    {
        GameEditorManager.GetInstance().m_UndoManager.Register(m_MapObj, UndoTag.Para, m_MapObj.transform.position);
        GameEditorManager.GetInstance().m_UndoManager.Over();

        m_MapObj.SetChildrenColor(ColorTag.Common);
        Enable = false;
        m_MapObj.gameObject.layer = LayerMask.NameToLayer(UnityLayer.MapObj.ToString());
        for (int i = 0; i < GameEditorManager.GetInstance().m_WorldLine.Count; i++)
        {
            // The value -999 pushes the world lines back below the map objects, reversing the 1501
            // set in Trigger.
            GameEditorManager.GetInstance().m_WorldLine[i].GetComponent<SpriteRenderer>().sortingOrder = -999;
        }
        if (m_BackPlane != null)
        {
            Object.Destroy(m_BackPlane.gameObject);
        }
        m_BackPlane = null;
        // Each sub-manager gets its own Over call before the reference is dropped, so it can clean
        // up whatever it created.
        if (m_DragManager != null)
        {
            m_DragManager.Over();
            m_DragManager = null;
        }
        if (m_SpeedManager != null)
        {
            m_SpeedManager.Over();
            m_SpeedManager = null;
        }
        if (m_MoveManager != null)
        {
            m_MoveManager.Over();
            m_MoveManager = null;
        }
        if (m_LinkManager != null)
        {
            m_LinkManager.Over();
            m_LinkManager = null;
        }
        if (m_DropManager != null)
        {
            m_DropManager.Over();
            m_DropManager = null;
        }
        if (m_PathManager != null)
        {
            m_PathManager.Over();
            m_PathManager = null;
        }
        // The buttons are destroyed through the list. The fields below are cleared separately so
        // that the null checks in Ready create new buttons next time.
        for (int i = 0; i < m_EnableButton.Count; i++)
        {
            Object.Destroy(m_EnableButton[i].gameObject);
        }
        m_True = null;
        m_Move = null;
        m_Rotate = null;
        m_Dir = null;
        m_Enable = null;
        m_Speed = null;
        m_Link = null;
        m_False = null;
        m_Drop = null;
        m_Style = null;
        m_State = GameState.Null;
        m_EnableButton.Clear();
        // Runs after the object is back on its normal layer. Trigger set the model's sortingOrder
        // to 1502, and this call follows that override.
        GameCommon.SetObjOrder(m_MapObj);
        StopCoroutine("MoveCamera_");
    }

    /// <summary>
    /// Casts from the mouse position into a mask built for one layer, using the UI world camera,
    /// and stores the hit in m_2DCast. Returns true only when a collider on that layer was hit.
    /// </summary>
    public bool GameRay(UnityLayer tag)
    {
        var Layermask = (LayerMask)0;
        m_2DCast = new RaycastHit2D();
        // Shifting 1 left by the layer index builds a mask that contains only the requested layer.
        Layermask = (LayerMask)(1 << LayerMask.NameToLayer(tag.ToString()));
        Vector3 worldPos = GameEditorManager.GetInstance().m_UIWorld.m_Camera.ScreenToWorldPoint(Input.mousePosition);
        Vector3 wordDirc = new Vector3(0, 0, 10f);
        m_2DCast = Physics2D.Raycast(worldPos, wordDirc, 100, Layermask);

        if (m_2DCast.transform == null)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Runs when the selected object is clicked again, and cycles the selection through the objects
    /// stacked in the same cell. m_MapObjDict is keyed by position and then by layer index. From
    /// layer L above 1, it picks the nearest lower layer that exists. From layer 1, it wraps to the
    /// highest of 4, 3 and 2. Example: a cell with layers 1 and 3 alternates 3 → 1 → 3.
    /// </summary>
    private void JudgeSelect()
    {
        // Only a hit at exactly the selected object's position counts as a click on it; any other
        // hit does nothing.
        if (m_2DCast.transform.position == this.m_MapObj.transform.position)
        {
            //判断选择地砖的优先级
            if (m_MapObj.myConf.layerIndex > 1)
            {
                for (int i = m_MapObj.myConf.layerIndex - 1; i >= 1; i--)
                {
                    if (GameEditorManager.GetInstance().m_MapObjDict[m_MapObj.transform.position].ContainsKey(i))
                    {
                        // Over comes before Trigger so that the current object's undo entry and UI
                        // teardown finish before the next object is set up.
                        Over();
                        Trigger(GameEditorManager.GetInstance().m_MapObjDict[m_MapObj.transform.position][i].GetComponent<MapObjSingleManager>());
                        return;
                    }
                }
            }
            else if (m_MapObj.myConf.layerIndex == 1)
            {
                if (GameEditorManager.GetInstance().m_MapObjDict[m_MapObj.transform.position].ContainsKey(4))
                {
                    Over();
                    Trigger(GameEditorManager.GetInstance().m_MapObjDict[m_MapObj.transform.position][4].GetComponent<MapObjSingleManager>());
                    return;
                }
                else if (GameEditorManager.GetInstance().m_MapObjDict[m_MapObj.transform.position].ContainsKey(3))
                {
                    Over();
                    Trigger(GameEditorManager.GetInstance().m_MapObjDict[m_MapObj.transform.position][3].GetComponent<MapObjSingleManager>());
                    return;
                }
                else if (GameEditorManager.GetInstance().m_MapObjDict[m_MapObj.transform.position].ContainsKey(2))
                {
                    Over();
                    Trigger(GameEditorManager.GetInstance().m_MapObjDict[m_MapObj.transform.position][2].GetComponent<MapObjSingleManager>());
                    return;
                }
            }

            //如果没有接下层
            Over();
            Trigger(m_MapObj);
        }
    }

    public void MoveCamera()
    {
        StartCoroutine(MoveCamera_());
    }
    /// <summary>
    /// Lerps the camera toward a point one unit below the object, keeping z at -20. The step is
    /// 0.08 every 0.02 s, so it takes 13 steps (12 × 0.08 = 0.96, and the 13th step clamps to 1),
    /// about 0.26 s.
    /// </summary>
    public IEnumerator MoveCamera_()
    {
        MoveTime = 0;
        while (MoveTime < 1)
        {
            MoveTime = Mathf.Clamp(MoveTime + 0.08f, 0, 1);
            Vector3 temp = Vector3.Lerp(MoveStartPos, m_MapObj.transform.position + new Vector3(0, -1, 0), MoveTime);
            GameEditorManager.GetInstance().m_UIWorld.m_Camera.transform.position = new Vector3(temp.x, temp.y, -20);
            yield return new WaitForSeconds(0.02f);
        }
    }
    /// <summary>
    /// Forwards to the drag manager, and does nothing after Over has dropped it.
    /// </summary>
    public void SetDragPos()
    {
        if (m_DragManager != null)
        {
            m_DragManager.SetPos();
        }
    }

    /// <summary>
    /// Objects with the ids Prop_001, Prop_002 or Prop_033 count as floor; Ready gives these extra
    /// buttons when IsMove is 0.
    /// </summary>
    public bool JudgeIsFloor(BaseMapObject obj)
    {
        if (obj.myConf.GetId() == "Prop_001" || obj.myConf.GetId() == "Prop_002" || obj.myConf.GetId() == "Prop_033") 
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same id check as the overload above, for callers that only have the id.
    /// </summary>
    public bool JudgeIsFloor(string objid)
    {
        if (objid == "Prop_001" || objid == "Prop_002" || objid == "Prop_033")
        {
            return true;
        }
        return false;
    }
}
