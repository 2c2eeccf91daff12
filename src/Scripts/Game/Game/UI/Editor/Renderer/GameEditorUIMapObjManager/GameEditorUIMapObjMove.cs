/*
 * Lets the editor pick a move target for the selected map object on a cross of grid tiles laid
 * through it. Trigger lays the tiles and a direction marker, Logic_Update is polled each frame to
 * read clicks, and Over writes the result back and removes everything it created. CurVector
 * carries the picked world cell between these steps, and IsChange tells Over whether a pick
 * happened. TargetPos is stored as an offset from the object, so it is added to the object's
 * position on entry and subtracted again on exit.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
 
public class GameEditorUIMapObjMove : BaseUnityObject
{
    public GameEditorUIMapObjManager m_Manager;
    public bool Enable;

    public Button m_Button;
    /// <summary>
    /// World cells of the vertical column through the object, filled by CreateArea.
    /// </summary>
    private List<Vector3> VecV;
    /// <summary>
    /// World cells of the horizontal row through the object, filled by CreateArea.
    /// </summary>
    private List<Vector3> VecH;
    /// <summary>
    /// Tile instances spawned by CreateArea; Over destroys each one and empties the list.
    /// </summary>
    private List<GameObject> m_BackPlane;
    /// <summary>
    /// Prefab for each grid tile, loaded once in Init.
    /// </summary>
    private GameObject BackPlane;

    private Vector3 CurVector;  //对比时期变量

    /// <summary>
    /// Marker prefab; m_MarkPlane is the live instance, created in Trigger and destroyed in Over.
    /// </summary>
    private GameObject MarkPlane;
    private GameObject m_MarkPlane;
    /// <summary>
    /// Set by a mouse-down on a back-plane tile; only then does Over overwrite TargetPos.
    /// </summary>
    private bool IsChange;

    /// <summary>
    /// Must run before Trigger: it creates the lists and loads both prefabs that Trigger and
    /// CreateArea instantiate.
    /// </summary>
    public void Init(GameEditorUIMapObjManager manager)
    {
        this.m_Manager = manager;
        this.Enable = false;
        VecV = new List<Vector3>();   //横坐标向量
        VecH = new List<Vector3>();   //纵坐标向量
        m_BackPlane = new List<GameObject>();
        BackPlane = Resources.Load<GameObject>("Prefabs/EditorScene/BackPlane");
        MarkPlane = Resources.Load<GameObject>("Prefabs/EditorScene/UIPrefabs/MapObjUI/Move_2");
        this.m_Button = transform.GetComponent<Button>();
    }

    public void Trigger()
    {
        this.Enable = true;
        this.IsChange = false;
        // The button is another way out of the tool; Over drops this listener again with
        // RemoveAllListeners.
        this.m_Button.onClick.AddListener(delegate ()
        {
            Over();
        });
        m_MarkPlane = GameObject.Instantiate(MarkPlane);
        m_MarkPlane.transform.position = Vector3.zero;
        // 1503 draws the marker above the tiles, which CreateArea gives sortingOrder 1501.
        m_MarkPlane.GetComponent<SpriteRenderer>().sortingOrder = 1503;
        m_MarkPlane.SetActive(false);

        // TargetPos is an offset, so the marker's world cell is the object position plus it; with
        // a zero offset this is the object's own cell.
        CurVector = m_Manager.m_MapObj.TargetPos + this.m_Manager.m_MapObj.transform.position;
        m_MarkPlane.transform.position = CurVector;
        // The rotation points the marker from the object toward the target: in the same column, 0
        // for up or level and 180 for down, otherwise 270 to the right and 90 to the left. An
        // offset of (3,0) takes the else branch with a larger x, so 270.
        if (m_Manager.m_MapObj.TargetPos != Vector3.zero)
        {
            m_MarkPlane.SetActive(true);
            if (CurVector.x == this.m_Manager.m_MapObj.transform.position.x)
            {
                if(CurVector.y>= this.m_Manager.m_MapObj.transform.position.y)
                { 
                    m_MarkPlane.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                }
                else
                { 
                    m_MarkPlane.transform.eulerAngles = new Vector3(0f, 0f, 180f);
                }
            }
            else
            {
                if (CurVector.x >= this.m_Manager.m_MapObj.transform.position.x)
                {
                    m_MarkPlane.transform.eulerAngles = new Vector3(0f, 0f, 270f);
                }
                else
                {
                    m_MarkPlane.transform.eulerAngles = new Vector3(0f, 0f, 90f);
                }
            }
        }
        // Runs after the marker setup because CreateArea may show m_MarkPlane again.
        CreateArea();
    }

    /// <summary>
    /// Returns Enable, so it is false once the tool is closed, including on the frame in which Over
    /// runs.
    /// </summary>
    public bool Logic_Update()
    {
        if (!Enable)
        {
            return false;
        }

        if (Input.GetMouseButtonDown(0))
        {

            // Presses on objects tagged UIMove or UIMapObj are ignored, so those controls can be
            // used without closing the tool.
            if (Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UIMove.ToString()) || Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UIMapObj.ToString()))
            {
            }
            else
            {
                // A press on a back-plane tile records that cell as a candidate; a press that hits
                // neither that UI nor a tile closes the tool.
                if (m_Manager.GameRay(UnityLayer.BackPlane))
                {
                    CurVector = m_Manager.m_2DCast.transform.position;
                    IsChange = true;
                }
                else
                {
                    Over();
                    return false;
                }
            }
            // Drops the hit GameRay stored so that it is not compared again on a later frame.
            m_Manager.m_2DCast = new RaycastHit2D();
        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UIMove.ToString()) || Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UIMapObj.ToString()))
            {
            }
            else
            {
                if (m_Manager.GameRay(UnityLayer.BackPlane))
                {
                    // Pressing and releasing on the same tile confirms the pick and shows the
                    // rotated marker there. Releasing on another tile resets CurVector to the
                    // object's own position; IsChange stays true, so Over then stores a zero
                    // offset.
                    if (CurVector == m_Manager.m_2DCast.transform.position)
                    {
                        if (CurVector.x == this.m_Manager.m_MapObj.transform.position.x)
                        {
                            if (CurVector.y >= this.m_Manager.m_MapObj.transform.position.y)
                            {
                                m_MarkPlane.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                            }
                            else
                            {
                                m_MarkPlane.transform.eulerAngles = new Vector3(0f, 0f, 180f);
                            }
                        }
                        else
                        {
                            if (CurVector.x >= this.m_Manager.m_MapObj.transform.position.x)
                            {
                                m_MarkPlane.transform.eulerAngles = new Vector3(0f, 0f, 270f);
                            }
                            else
                            {
                                m_MarkPlane.transform.eulerAngles = new Vector3(0f, 0f, 90f);
                            }
                        }
                        m_MarkPlane.SetActive(true);
                        m_MarkPlane.transform.position = CurVector;
                    }
                    else if (CurVector != m_Manager.m_2DCast.transform.position)
                    {
                        CurVector = m_Manager.m_MapObj.transform.position;
                        m_MarkPlane.SetActive(false);
                    }
                }
            }
            m_Manager.m_2DCast = new RaycastHit2D();
        }
        else if (Input.GetMouseButton(0))
        {
           
        }

        return Enable;
    }
    /// <summary>
    /// Spawns a tile on every cell PointToListVec returns for the column and the row through the
    /// object, bounded by -49.5 and 49.5. Column tiles stay upright and row tiles are turned 90
    /// degrees.
    /// </summary>
    private void CreateArea()
    {
        VecV = GameEditorManager.GetInstance().m_UIWorld.PointToListVec(new Vector3(m_Manager.m_MapObj.transform.position.x, -49.5f), new Vector3(m_Manager.m_MapObj.transform.position.x, 49.5f));   //横坐标向量
        VecH = GameEditorManager.GetInstance().m_UIWorld.PointToListVec(new Vector3(-49.5f, m_Manager.m_MapObj.transform.position.y), new Vector3(49.5f, m_Manager.m_MapObj.transform.position.y));   //纵坐标向量
        // Removes the object's own cell from the column list only; the row list keeps it.
        VecV.Remove(this.m_Manager.m_MapObj.transform.position);
        for (int i = 0; i < VecV.Count; i++)
        {
            GameObject item = GameObject.Instantiate(BackPlane);
            item.GetComponent<SpriteRenderer>().sortingOrder = 1501;
            item.transform.position = VecV[i];
            m_BackPlane.Add(item);
        }
        for (int i = 0; i < VecH.Count; i++)
        {
            GameObject item = GameObject.Instantiate(BackPlane);
            item.GetComponent<SpriteRenderer>().sortingOrder = 1501;
            item.transform.position = VecH[i];
            item.transform.eulerAngles = new Vector3(0f,0f,90f);
            m_BackPlane.Add(item);
        }
        // CurVector comes from Trigger, so for an object away from the origin the marker is shown
        // even with a zero TargetPos, sitting on the object itself.
        if (CurVector != Vector3.zero)
        {
            m_MarkPlane.SetActive(true);
            m_MarkPlane.transform.position = CurVector;
        }
    }
    /// <summary>
    /// Closes the tool. It can be reached from the button or from a click outside both the UI and
    /// the tiles.
    /// </summary>
    public void Over()   //离开页面输入数值，改变数据
    {
        Enable = false;
        if (IsChange)
        {
            // Stores the pick as an offset: an object at (2,5) with a picked cell at (2,8) gives
            // TargetPos (0,3).
            m_Manager.m_MapObj.TargetPos = CurVector - m_Manager.m_MapObj.transform.position;
        }
        // IsMove is 0 when there is a target and 1 when there is none.
        if (m_Manager.m_MapObj.TargetPos!=Vector3.zero)
        {
            m_Manager.m_MapObj.IsMove = 0;
        }
        else
        {
            m_Manager.m_MapObj.IsMove = 1;
        }
        // Only for Prop_001 and Prop_002: gaining a target switches the editor state to 201.
        // Losing it switches back to 1 only if the object's state is still 201.
        if (m_Manager.m_MapObj.myConf.GetId() == "Prop_001" || m_Manager.m_MapObj.myConf.GetId() == "Prop_002")
        {
            if (m_Manager.m_MapObj.IsMove == 0)
            {
                m_Manager.m_MapObj.m_EditorManager.ExChangeState(201);
            }
            else if (m_Manager.m_MapObj.IsMove == 1 && m_Manager.m_MapObj.myData.StateId == 201)
            {
                m_Manager.m_MapObj.m_EditorManager.ExChangeState(1);
            }
        }
        // Tiles and marker are destroyed before the manager is told that the move tool is done.
        for (int i = 0; i < m_BackPlane.Count; i++)
        {
            Destroy(m_BackPlane[i].gameObject);
        }
        m_BackPlane.Clear();
        if (m_MarkPlane != null)
        {
            Destroy(m_MarkPlane.gameObject);
        }
        m_MarkPlane = null;
        m_Button.onClick.RemoveAllListeners();
        m_Manager.MoveButton_Over();
    }


}
