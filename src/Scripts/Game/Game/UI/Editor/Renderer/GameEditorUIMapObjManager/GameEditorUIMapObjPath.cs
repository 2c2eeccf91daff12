/*
 * Lets the editor draw a movement path for the selected map object by dragging across grid cells.
 * The path is a list of corner points stored as offsets from the object, starting at the origin.
 * Trigger copies it from the object, Logic_Update is polled each frame and passes snapped cursor
 * cells to ChangeMarkePlane, and Over writes the copy back. A marker sits on the path's last
 * point, and one tile per covered cell is redrawn after each change, with the end of each segment
 * in red. A cell is accepted only when CheckFloor finds a plain Prop_001 floor there, but the
 * object's own cell always passes.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameEditorUIMapObjPath : BaseUnityObject
{
    public GameEditorUIMapObjManager m_Manager;
    public bool Enable;
    public Button m_Button;

    /// <summary>
    /// Corner points of the path as offsets from the object; from Trigger on it always holds at
    /// least one point.
    /// </summary>
    private List<Vector2> m_PathList;
    /// <summary>
    /// Every tile instance currently drawn; ClearBackPlane destroys them.
    /// </summary>
    private List<GameObject> m_BackPlaneList;
    /// <summary>
    /// Tiles grouped by the index of the segment that ends at that point. Only CheckAllPathFirst
    /// fills it, and ChangeMarkePlane uses it to trim a path with a broken cell.
    /// </summary>
    private Dictionary<int, List<GameObject>> m_BackPlaneDic;
    private GameObject m_BackPlane;
    private Vector3 CurVector;  //对比时期变量

    /// <summary>
    /// Prefab for the end marker, loaded in Init.
    /// </summary>
    private GameObject m_MarkPlane_Res;
    /// <summary>
    /// Prefab for the path tiles, loaded in Init.
    /// </summary>
    private GameObject m_BackPlane_Res;
    private GameObject m_MarkPlane;

    /// <summary>
    /// True while a drag may extend the path. A press on a tile sets it, and a diagonal step clears
    /// it until the next press.
    /// </summary>
    private bool DragBreak;
    /// <summary>
    /// Set by CheckAllPathFirst when a stored path crosses a cell that fails CheckFloor;
    /// m_BreakPathCount then holds the first such segment index, which is at least 1.
    /// </summary>
    private bool m_BreakPathBool;
    private int m_BreakPathCount;

    private bool run;


    /// <summary>
    /// Child 0 is shown while the tool is active and child 1 while it is not; Trigger and Over swap
    /// them.
    /// </summary>
    public void Init(GameEditorUIMapObjManager manager)
    {
        this.m_Manager = manager;
        this.Enable = false;
        this.m_Button = transform.GetComponent<Button>();

        m_PathList = new List<Vector2>();
        m_MarkPlane_Res = Resources.Load<GameObject>("Prefabs/EditorScene/UIPrefabs/MapObjUI/Path_1");
        m_BackPlane_Res = Resources.Load<GameObject>("Prefabs/EditorScene/UIPrefabs/MapObjUI/Path_2");
        m_BackPlaneList = new List<GameObject>();
        m_BackPlaneDic = new Dictionary<int, List<GameObject>>();

        transform.GetChild(0).GetComponent<Image>().enabled = false;
        transform.GetChild(1).GetComponent<Image>().enabled = true;

    }



    public void Trigger()
    {
        this.Enable = true;
        transform.GetChild(0).GetComponent<Image>().enabled = true;
        transform.GetChild(1).GetComponent<Image>().enabled = false;
        this.m_Button.onClick.AddListener(delegate ()
        {
            Over();
        });
        // The marker starts on the object, and CheckAllPathFirst then moves it to the path's last
        // point.
        m_MarkPlane = GameObject.Instantiate(m_MarkPlane_Res);
        m_MarkPlane.transform.position = m_Manager.m_MapObj.transform.position;
        m_MarkPlane.GetComponent<SpriteRenderer>().sortingOrder = 10001;
        m_MarkPlane.SetActive(true);
        // Must follow the marker creation, since CheckAllPathFirst moves m_MarkPlane.
        GetString();  //UI 写
    }

    public bool Logic_Update()
    {
        if (!Enable)
        {
            return false;
        }

        if (Input.GetMouseButtonDown(0))
        {
            if (Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UIMove.ToString()) || Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UIMapObj.ToString()))
            {
            }
            else
            {
                // A press on a back-plane tile arms dragging; a press on neither that UI nor a
                // tile closes the tool.
                if (m_Manager.GameRay(UnityLayer.BackPlane))
                {
                    CurVector = m_Manager.m_2DCast.transform.position;
                    DragBreak = true;
                }
                else
                {
                    Over();
                    return false;
                }
            }
            m_Manager.m_2DCast = new RaycastHit2D();
        }
        else if (Input.GetMouseButtonUp(0))
        {

        }
        else if (Input.GetMouseButton(0))
        {
            // While the button is held, the cursor is snapped with GameCommon.PointToPoint and
            // turned into an offset from the object before it reaches ChangeMarkePlane. This
            // happens only when the ray hits the MidFloor layer and dragging is armed.
            if (Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UIMove.ToString()) || Rose.IsPointerOverGameObject(Input.mousePosition, UnityTag.UIMapObj.ToString()))
            {
            }
            else
            {
                if (m_Manager.GameRay(UnityLayer.MidFloor))
                {
                    if (DragBreak)
                        ChangeMarkePlane(GameCommon.PointToPoint(GameEditorManager.GetInstance().m_UIWorld.m_Camera.ScreenToWorldPoint(Input.mousePosition)) - m_Manager.m_MapObj.transform.position);
                }
            }
            m_Manager.m_2DCast = new RaycastHit2D();
        }

        return Enable;
    }
    /// <summary>
    /// Works on a copy, so edits reach the object only in Over. An empty stored path becomes just
    /// the origin, so Over writes back at least that one point.
    /// </summary>
    private void GetString()   //根据数据改变颜色
    {
        m_PathList = new List<Vector2>(m_Manager.m_MapObj.PathList);
        if (m_PathList.Count == 0)
        {
            m_PathList.Add(Vector2.zero);
        }
        CheckAllPathFirst();
    }
    /// <summary>
    /// Applies one dragged cell to the path: it trims a broken path, steps back, extends along a
    /// row or column, or stops the drag on a diagonal move.
    /// </summary>
    private void ChangeMarkePlane(Vector2 pos)
    {
        // The first drag after loading a broken path cuts the path at its first broken segment and
        // ignores this cell. With points [0,(0,2),(3,2)] and the break in segment 2, every point
        // from index 2 on is removed, leaving [0,(0,2)], and that segment's tiles are destroyed.
        if (m_BreakPathBool)  //回头删点清理
        {
            m_BreakPathBool = false;
            DragBreak = true;
            List<GameObject> mlist = new List<GameObject>();
            List<int> mintlist = new List<int>();
            foreach (var item in m_BackPlaneDic)
            {
                if (item.Key >= m_BreakPathCount)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        mlist.Add(item.Value[i]);
                    }
                    if (!mintlist.Contains(item.Key))
                    {
                        mintlist.Add(item.Key);
                    }
                }
            }
            for (int i = 0; i < mlist.Count; i++)
            {
                m_BackPlaneList.Remove(mlist[i]);
                GameObject.Destroy(mlist[i]);
            }
            for (int i = 0; i < mintlist.Count; i++)
            {
                m_BackPlaneDic.Remove(mintlist[i]);
            }

            // m_BreakPathCount is at least 1, so the origin survives; the re-add covers an empty
            // list.
            m_PathList.RemoveRange(m_BreakPathCount, m_PathList.Count - m_BreakPathCount);
            if (m_PathList.Count == 0)
            {
                m_PathList.Add(Vector2.zero);
            }
            Vector3 vector = m_PathList[m_PathList.Count - 1];
            m_MarkPlane.transform.position = m_Manager.m_MapObj.transform.position + vector;
            return;
        }
        Vector2 temp = m_PathList[m_PathList.Count - 1];
        Vector3 tvp = pos;
        // The cell matches the last point, so nothing changes.
        if (temp == pos)
        {
            return;
        }
        else if(m_PathList.Count > 1 && m_PathList[m_PathList.Count - 2] == pos)
        {
            m_PathList.RemoveAt(m_PathList.Count - 1);
            m_MarkPlane.transform.position = m_Manager.m_MapObj.transform.position + tvp;
            CheckAllPath();
            return;
        }
        // Moving along the same column needs every cell up to pos to pass CheckLine. If the last
        // segment is also vertical, its end point is replaced, so a straight run stays one
        // segment: [0,(0,1)] dragged to (0,2) becomes [0,(0,2)], and so does [0,(0,3)]. A failed
        // check changes nothing but still falls through to the redraw.
        if (temp.x == pos.x)  //说明x相等
        {
            Vector3 nextfloor = m_Manager.m_MapObj.transform.position + tvp;
            bool istrue = CheckLine(temp, pos);
            if (istrue)
            {
                m_MarkPlane.transform.position = nextfloor;
                if (m_PathList.Count > 1)
                {
                    int a = m_PathList.Count;
                    if (m_PathList[a - 2].x == m_PathList[a - 1].x)
                    {
                        m_PathList.RemoveAt(a - 1);
                    }
                    m_PathList.Add(pos);
                }
                else
                    m_PathList.Add(pos);
            }
        }
        else if (temp.y == pos.y)//同理于x
        {
            Vector3 nextfloor = m_Manager.m_MapObj.transform.position + tvp;
            bool istrue = CheckLine(temp, pos);
            if (istrue)
            {
                m_MarkPlane.transform.position = nextfloor;
                if (m_PathList.Count > 1)
                {
                    int a = m_PathList.Count;
                    if (m_PathList[a - 2].y == m_PathList[a - 1].y)
                    {
                        m_PathList.RemoveAt(a - 1);
                    }
                    m_PathList.Add(pos);
                }
                else
                    m_PathList.Add(pos);
            }
        }
        else
        {
            DragBreak = false;
            return;
        }
        CheckAllPath();
    }
    /// <summary>
    /// A cell counts only when m_MapObjDict has an entry at key 1 whose config id is Prop_001 and
    /// none at keys 2 or 3. The position is looked up as a world cell, so callers add the object's
    /// position to offsets.
    /// </summary>
    private bool CheckFloor(Vector2 pos)   //检查此坐标上有无层级
    {
        if (!GameEditorManager.GetInstance().m_MapObjDict.ContainsKey(pos))
        {
            return false;
        }
        var temp = GameEditorManager.GetInstance().m_MapObjDict[pos];
        if (!temp.ContainsKey(1))
        {
            return false;
        }
        else if (temp[1].myConf.GetId() != "Prop_001")
        {
            return false;
        }
        if (temp.ContainsKey(2) || temp.ContainsKey(3))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Walks each unit cell after from up to and including to, using the Manhattan distance as the
    /// step count. From (0,0) to (0,3), n is 3 and step is (0,1), so (0,1), (0,2) and (0,3) are
    /// checked. The last cell uses to directly so float steps cannot miss it, and a zero offset
    /// (the object's own cell) always passes.
    /// </summary>
    private bool CheckLine(Vector2 from, Vector2 to)   //检查两点间每一格
    {
        int n = Mathf.RoundToInt(Mathf.Abs(to.x - from.x) + Mathf.Abs(to.y - from.y));
        if (n < 1)
        {
            return CheckFloor(m_Manager.m_MapObj.transform.position + (Vector3)to) || to == Vector2.zero;
        }
        Vector2 step = (to - from) / n;
        for (int i = 1; i <= n; i++)
        {
            Vector2 p = i == n ? to : from + step * i;
            if (!(CheckFloor(m_Manager.m_MapObj.transform.position + (Vector3)p) || p == Vector2.zero))
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Redraws each segment as one tile per cell after its start point, with the last tile in red,
    /// and stops at the first segment that is not straight. For (0,0) to (0,-2), v is -1 and rmax
    /// is 2, so tiles land at y -1 and -2 and the one at -2 is red. Repeated points give rmax 0 and
    /// draw nothing. It fills only m_BackPlaneList, so m_BackPlaneDic stays empty after a live edit
    /// and no cell is checked for floor.
    /// </summary>
    private void CheckAllPath()
    {
        ClearBackPlane();      //清理蓝线
        run = true;
        if (m_PathList.Count < 1)
        {
            run = false;
            return;
        }
        for (int i = 1; i < m_PathList.Count; i++)
        {
            int v = 0;
            float value = 0;
            float valuemax = 0;
            int r = 0;
            float rmax = 0;
            if (m_PathList[i].x == m_PathList[i - 1].x)
            {
                value = m_PathList[i - 1].y;    //起始值
                valuemax = m_PathList[i].y;     //末尾值
                v = valuemax - value > 0 ? 1 : -1;
                rmax = v * (valuemax - value);

                for (r = 1; r <= rmax; r++)
                {
                    GameObject Path_2 = GameObject.Instantiate(m_BackPlane_Res);
                    Path_2.transform.position = m_Manager.m_MapObj.transform.position + new Vector3(m_PathList[i].x,value + r * v);
                    m_BackPlaneList.Add(Path_2);
                    if (r== rmax)
                    {
                        Path_2.GetComponent<SpriteRenderer>().color = Color.red;
                    }
                }
            }
            else if (m_PathList[i].y == m_PathList[i - 1].y)
            {
                value = m_PathList[i - 1].x;
                valuemax = m_PathList[i].x;
                v = valuemax - value > 0 ? 1 : -1;
                rmax = v * (valuemax - value);
                for (r = 1; r <= rmax; r++)
                {
                    GameObject Path_2 = GameObject.Instantiate(m_BackPlane_Res);
                    Path_2.transform.position = m_Manager.m_MapObj.transform.position+ new Vector3(value + r * v,m_PathList[i].y);
                    m_BackPlaneList.Add(Path_2);
                    if (r== rmax)
                    {
                        Path_2.GetComponent<SpriteRenderer>().color = Color.red;
                    }
                }
            }
            else
            {
                run = false;
                break;
            }
        }
        run = false;
    }
    /// <summary>
    /// Draws a path loaded from the object the same way as CheckAllPath, but also moves the marker
    /// to the last point and groups the tiles by segment index in m_BackPlaneDic. Each tile is
    /// checked with CheckFloor: a failing tile turns yellow, replacing red, and the first failing
    /// segment index is stored for ChangeMarkePlane to trim.
    /// </summary>
    private void CheckAllPathFirst()
    {
        ClearBackPlane();
        m_BreakPathBool = false;
        if (m_PathList.Count < 1)
        {
            run = false;
            return;
        }
        Vector3 vector = m_PathList[m_PathList.Count - 1];
        m_MarkPlane.transform.position = m_Manager.m_MapObj.transform.position + vector;
        for (int i = 1; i < m_PathList.Count; i++)
        {
            int v = 0;
            float value = 0;
            float valuemax = 0;
            int r = 0;
            float rmax = 0;
            if (m_PathList[i].x == m_PathList[i - 1].x)
            {
                value = m_PathList[i - 1].y;    //起始值
                valuemax = m_PathList[i].y;     //末尾值
                v = valuemax - value > 0 ? 1 : -1;
                rmax = v * (valuemax - value);
                for (r = 1; r <= rmax; r++)
                {
                    GameObject Path_2 = GameObject.Instantiate(m_BackPlane_Res);
                    Path_2.transform.position = m_Manager.m_MapObj.transform.position + new Vector3(m_PathList[i].x,value + r * v);
                    if (r == rmax)
                    {
                        Path_2.GetComponent<SpriteRenderer>().color = Color.red;
                    }
                    // The tile position is already in world space, so it goes to CheckFloor
                    // without the object's position being added.
                    if (!CheckFloor(Path_2.transform.position))
                    {
                        Path_2.GetComponent<SpriteRenderer>().color = Color.yellow;
                        if (!m_BreakPathBool)
                        {
                            m_BreakPathBool = true;
                            m_BreakPathCount = i;
                        }
                    }
                    m_BackPlaneList.Add(Path_2);
                    if (m_BackPlaneDic.ContainsKey(i))
                    {
                        m_BackPlaneDic[i].Add(Path_2);
                    }
                    else
                    {
                        m_BackPlaneDic.Add(i, new List<GameObject> { Path_2 });
                    }
                }
            }
            else if (m_PathList[i].y == m_PathList[i - 1].y)
            {
                value = m_PathList[i - 1].x;
                valuemax = m_PathList[i].x;
                v = valuemax - value > 0 ? 1 : -1;
                rmax = v * (valuemax - value);
                for (r = 1; r <= rmax; r++)
                {
                    GameObject Path_2 = GameObject.Instantiate(m_BackPlane_Res);
                    Path_2.transform.position = m_Manager.m_MapObj.transform.position + new Vector3(value + r * v, m_PathList[i].y);
                    m_BackPlaneList.Add(Path_2);
                    if (m_BackPlaneDic.ContainsKey(i))
                    {
                        m_BackPlaneDic[i].Add(Path_2);
                    }
                    else
                    {
                        m_BackPlaneDic.Add(i, new List<GameObject> { Path_2 });
                    }
                    if (r == rmax)
                    {
                        Path_2.GetComponent<SpriteRenderer>().color = Color.red;
                    }
                    if (!CheckFloor(Path_2.transform.position))
                    {
                        Path_2.GetComponent<SpriteRenderer>().color = Color.yellow;
                        if (!m_BreakPathBool)
                        {
                            m_BreakPathBool = true;
                            m_BreakPathCount = i;
                        }
                    }
                }
            }
            else
            {
                break;
            }
        }
    }
    /// <summary>
    /// Writes a copy of the edited path back to the object. It then removes the tiles and the
    /// marker, restores the icons and tells the manager that the path tool is done.
    /// </summary>
    public void Over()   //离开页面输入数值，改变数据
    {
        Enable = false;
        m_Manager.m_MapObj.PathList = new List<Vector2>(m_PathList);
        ClearBackPlane();

        transform.GetChild(0).GetComponent<Image>().enabled = false;
        transform.GetChild(1).GetComponent<Image>().enabled = true;

        if (m_MarkPlane != null)
        {
            Destroy(m_MarkPlane.gameObject);
        }
        m_MarkPlane = null;
        m_Button.onClick.RemoveAllListeners();
        m_Manager.PathButton_Over();
    }
    /// <summary>
    /// Destroys every drawn tile and empties both the list and the per-segment map, so neither
    /// keeps destroyed objects.
    /// </summary>
    private void ClearBackPlane()
    {
        for (int i = 0; i < m_BackPlaneList.Count; i++)
        {
            GameObject.Destroy(m_BackPlaneList[i]);
        }
        m_BackPlaneList.Clear();
        m_BackPlaneDic.Clear();
    }
}
