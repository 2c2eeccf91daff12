/*
 * Shows four corner handles around a selected map object and lets the user drag any of them to
 * stretch a rectangle of copies of that object across the map. Init wires up the handles, and
 * Trigger creates the four reference transforms that SetPos, CreateArea, Sprite_Over and Cancel
 * all read. Dragging flows from GameEditorUIMapObjDragSprite through Register, then CreateArea on
 * each move and Sprite_Over on release. CreateArea rebuilds m_SelectPointVecList, which holds the
 * copies keyed by their world position. Cancel passes the copies to GameEditorManager.RegisterObj
 * and stops tracking them, and Over also tears down the references and this object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class GameEditorUIMapObjDrag : BaseUnityObject {

    public GameEditorUIMapObjManager m_Manager;
    /// <summary>
    /// Set to true by Register when a corner drag starts; while it is true, Logic_Update no longer
    /// re-places the handles.
    /// </summary>
    public bool Sprite_Enable;
    /// <summary>
    /// When false, Init hides the corner images and CreateArea returns at once, so drags produce no
    /// copies.
    /// </summary>
    public bool Enable;

    /// <summary>
    /// Corner handles in a fixed order: 0 upper-left, 1 upper-right, 2 lower-left, 3 lower-right.
    /// m_Sprite and m_Refer use the same indices.
    /// </summary>
    public List<RectTransform> m_Image;
    public List<GameEditorUIMapObjDragSprite> m_Sprite;
    /// <summary>
    /// The corner currently being dragged, or null. CreateArea picks its branch by reference
    /// equality with m_Image, and SetPos uses the same test to skip this corner.
    /// </summary>
    public RectTransform CurRect;
    /// <summary>
    /// Copies created by the drag, keyed by the exact world position each was placed at, so a
    /// position holds at most one copy.
    /// </summary>
    private Dictionary<Vector3, MapObjSingleManager> m_SelectPointVecList;
    /// <summary>
    /// One RectTransform per corner under the UI world. Screen positions are written to their
    /// localPosition and the handles copy their world position. Null until Trigger, and emptied by
    /// Over.
    /// </summary>
    protected RectTransform[] m_Refer;

    public void Init(GameEditorUIMapObjManager manager, bool enable)
    {
        this.m_Manager = manager;
        // Passing false keeps the prefab's local layout when it is parented under the manager.
        transform.SetParent(manager.transform, false);
        this.Enable = enable;
        // Being the first sibling draws the handles behind the manager's other UI children.
        this.transform.SetAsFirstSibling();
        //sprite
        m_Sprite = new List<GameEditorUIMapObjDragSprite>();
        // Each handle's draggable Box child reports back to this object. Its parent is the corner
        // RectTransform that is later passed to Register.
        m_Sprite.Add(transform.Find("Drag_UL").Find("Box").GetComponent<GameEditorUIMapObjDragSprite>());
        m_Sprite.Add(transform.Find("Drag_UR").Find("Box").GetComponent<GameEditorUIMapObjDragSprite>());
        m_Sprite.Add(transform.Find("Drag_DL").Find("Box").GetComponent<GameEditorUIMapObjDragSprite>());
        m_Sprite.Add(transform.Find("Drag_DR").Find("Box").GetComponent<GameEditorUIMapObjDragSprite>());
        //image
        m_Image = new List<RectTransform>();
        m_Image.Add(transform.Find("Drag_UL").GetComponent<RectTransform>());
        m_Image.Add(transform.Find("Drag_UR").GetComponent<RectTransform>());
        m_Image.Add(transform.Find("Drag_DL").GetComponent<RectTransform>());
        m_Image.Add(transform.Find("Drag_DR").GetComponent<RectTransform>());
        for (int i = 0; i < m_Image.Count; i++)
        {
            m_Sprite[i].m_Manager = this;
        }
        m_SelectPointVecList = new Dictionary<Vector3, MapObjSingleManager>();
        CurRect = null;
        Sprite_Enable = false;
        // With dragging disabled, only the visible image of each corner is hidden; the handle
        // objects stay active.
        if (Enable == false)
        {
            m_Image[0].transform.Find("Image").gameObject.SetActive(false);
            m_Image[1].transform.Find("Image").gameObject.SetActive(false);
            m_Image[2].transform.Find("Image").gameObject.SetActive(false);
            m_Image[3].transform.Find("Image").gameObject.SetActive(false);
        }
    }

    public void Trigger()
    {
        // Trigger must run after Init and before Logic_Update, CreateArea, Sprite_Over or Cancel,
        // since all of them read m_Refer.
        m_Refer = new RectTransform[]
        {
            new GameObject(){name="MapObjDragRefer"}.AddComponent<RectTransform>(),
            new GameObject(){name="MapObjDragRefer1"}.AddComponent<RectTransform>(),
            new GameObject(){name="MapObjDragRefer2"}.AddComponent<RectTransform>(),
            new GameObject(){name="MapObjDragRefer3"}.AddComponent<RectTransform>(),
        };
        for (int i = 0; i < m_Refer.Length; i++)
        {
            m_Refer[i].SetParent(GameEditorManager.GetInstance().m_UIWorld.transform, false);
        }

        // Raises the original object's order to 2000, the same value each copy gets; Cancel sets
        // it back with 1502.
        GameCommon.SetObjOrder(m_Manager.m_MapObj, 2000);
        // A new session starts with no copies.
        m_SelectPointVecList.Clear();
        SetPos();
    }

    public void Logic_Update()
    {
        // After Register the handles stay where the drag left them; before that they follow the
        // object every frame.
        if (Sprite_Enable)
        {
        } else
        {
            SetPos();
        }
    }

    /// <summary>
    /// Reports whether the current drag has produced at least one copy.
    /// </summary>
    public bool OnDrag()
    {
        if (m_SelectPointVecList.Count > 0)
        {
            return true;
        }
        return false;
    }

    public void CreateArea()
    {
        if (!Enable){
            return;
        }

        // Screen-space limits taken from the world points x = -13, x = 13, y = 13 and y = -13.
        // Combined with the screen edges below, they keep the dragged corner inside both.
        float xMin = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(new Vector3(-13, 0)).x;
        float xMax = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(new Vector3(13, 0)).x;
        float yMax = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(new Vector3(0, 13)).y;
        float yMin = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(new Vector3(0, -13)).y;

        // Each branch clamps the dragged corner between the object's matching corner and the outer
        // limit, so the rectangle can grow outward but never cross past the object. For example,
        // upper-left holds mouse x in [max(0, xMin), the object's left edge] and y in [the
        // object's top edge, min(Screen.height, yMax)].
        if (CurRect == m_Image[0])
        {
            //左上角处理
            Vector3 Pos = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(m_Manager.m_MapObj.transform.position + new Vector3(-0.5f, 0.5f));
            Vector3 temp = new Vector3(Mathf.Clamp(Input.mousePosition.x, (0 > xMin ? 0 : xMin), Pos.x), Mathf.Clamp(Input.mousePosition.y, Pos.y, (Screen.height > yMax ? yMax : Screen.height)));
            SetPosForImage(m_Image[0], m_Refer[0], temp);
            // Upper-left shares its x with lower-left and its y with upper-right, so both are
            // moved on the reference and on the handle, while lower-right stays put.
            m_Refer[2].position = new Vector3(m_Refer[0].transform.position.x, m_Refer[2].transform.position.y, m_Refer[2].transform.position.z);
            m_Image[2].transform.position = new Vector3(m_Image[0].transform.position.x, m_Image[2].transform.position.y, m_Image[2].transform.position.z);
            m_Refer[1].transform.position = new Vector3(m_Refer[1].transform.position.x, m_Refer[0].transform.position.y, m_Refer[1].transform.position.z);
            m_Image[1].transform.position = new Vector3(m_Image[1].transform.position.x, m_Image[0].transform.position.y, m_Image[1].transform.position.z);
        }
        else if (CurRect == m_Image[1])
        {
            //右上角处理
            Vector3 Pos = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(m_Manager.m_MapObj.transform.position + new Vector3(0.5f, 0.5f));
            Vector3 temp = new Vector3(Mathf.Clamp(Input.mousePosition.x, Pos.x, (Screen.width > xMax ? xMax : Screen.width)), Mathf.Clamp(Input.mousePosition.y, Pos.y, (Screen.height > yMax ? yMax : Screen.height)));
            SetPosForImage(m_Image[1], m_Refer[1], temp);
            // Upper-right shares its y with upper-left and its x with lower-right.
            m_Image[0].transform.position = new Vector3(m_Image[0].transform.position.x, m_Image[1].transform.position.y, m_Image[0].transform.position.z);
            m_Image[3].transform.position = new Vector3(m_Image[1].transform.position.x, m_Image[3].transform.position.y, m_Image[3].transform.position.z);
            m_Refer[0].transform.position = new Vector3(m_Refer[0].transform.position.x, m_Refer[1].transform.position.y, m_Refer[0].transform.position.z);
            m_Refer[3].transform.position = new Vector3(m_Refer[1].transform.position.x, m_Refer[3].transform.position.y, m_Refer[3].transform.position.z);
        }
        else if (CurRect == m_Image[2])
        {
            //左下角处理
            Vector3 Pos = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(m_Manager.m_MapObj.transform.position + new Vector3(-0.5f, -0.5f));
            Vector3 temp = new Vector3(Mathf.Clamp(Input.mousePosition.x, (0 > xMin ? 0 : xMin), Pos.x), Mathf.Clamp(Input.mousePosition.y, (0 > yMin ? 0 : yMin), Pos.y));
            SetPosForImage(m_Image[2], m_Refer[2], temp);
            // Lower-left shares its x with upper-left and its y with lower-right.
            m_Image[0].transform.position = new Vector3(m_Image[2].transform.position.x, m_Image[0].transform.position.y, m_Image[0].transform.position.z);
            m_Image[3].transform.position = new Vector3(m_Image[3].transform.position.x, m_Image[2].transform.position.y, m_Image[3].transform.position.z);
            m_Refer[0].transform.position = new Vector3(m_Refer[2].transform.position.x, m_Refer[0].transform.position.y, m_Refer[0].transform.position.z);
            m_Refer[3].transform.position = new Vector3(m_Refer[3].transform.position.x, m_Refer[2].transform.position.y, m_Refer[3].transform.position.z);
        }
        else if (CurRect == m_Image[3])
        {
            //右下角
            Vector3 Pos = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(m_Manager.m_MapObj.transform.position + new Vector3(0.5f, -0.5f));
            Vector3 temp = new Vector3(Mathf.Clamp(Input.mousePosition.x, Pos.x, (Screen.width > xMax ? xMax : Screen.width)), Mathf.Clamp(Input.mousePosition.y, (0 > yMin ? 0 : yMin), Pos.y));
            SetPosForImage(m_Image[3], m_Refer[3], temp);
            // Lower-right shares its x with upper-right and its y with lower-left.
            m_Image[1].transform.position = new Vector3(m_Image[3].transform.position.x, m_Image[1].transform.position.y, m_Image[1].transform.position.z);
            m_Image[2].transform.position = new Vector3(m_Image[2].transform.position.x, m_Image[3].transform.position.y, m_Image[2].transform.position.z);
            m_Refer[1].transform.position = new Vector3(m_Refer[3].transform.position.x, m_Refer[1].transform.position.y, m_Refer[1].transform.position.z);
            m_Refer[2].transform.position = new Vector3(m_Refer[2].transform.position.x, m_Refer[3].transform.position.y, m_Refer[2].transform.position.z);
        }

        //获取#坐标
        Vector3 sv = m_Refer[0].localPosition + new Vector3(Screen.width / 2, Screen.height / 2);
        Vector3 fv = m_Refer[3].localPosition + new Vector3(Screen.width / 2, Screen.height / 2);
        // The 0.05 nudges move each point inward (right and down from upper-left, left and up from
        // lower-right) before GameCommon.PointToPoint. This way the converted point sits just
        // inside the rectangle rather than on its edge.
        Vector3 TempSV = GameEditorManager.GetInstance().m_UIWorld.m_Camera.ScreenToWorldPoint(sv) + new Vector3(0.05f, -0.05f);
        Vector3 TempFV = GameEditorManager.GetInstance().m_UIWorld.m_Camera.ScreenToWorldPoint(fv) + new Vector3(-0.05f, 0.05f);
        TempSV = GameCommon.PointToPoint(TempSV);
        TempFV = GameCommon.PointToPoint(TempFV);
        // Copies are refreshed on every drag event, not only on release.
        ListVecToBackPlane(TempSV , TempFV);
    }

    /// <summary>
    /// Stores the screen point temp as the reference's localPosition, measured from the screen
    /// centre. It then moves the handle to the reference's world x and y while keeping the handle's
    /// own z. Example: on an 800x600 screen, temp (500, 100) gives localPosition (100, -200).
    /// Returns the handle's new world position.
    /// </summary>
    private Vector3 SetPosForImage(RectTransform _transform, RectTransform _refer, Vector3 temp)
    {
        _refer.localPosition = new Vector3(temp.x - Screen.width / 2, temp.y - Screen.height / 2);
        _transform.position = new Vector3(_refer.position.x, _refer.position.y, _transform.position.z);
        return _transform.position;
    }

    /// <summary>
    /// Places each corner that is not held at the object's position offset by half a unit,
    /// projected to the screen. An object at (2, 3) gets its upper-left handle at world (1.5, 3.5)
    /// and its lower-right at (2.5, 2.5). The held corner is skipped so it stays under the pointer.
    /// </summary>
    public void SetPos()
    {
        if (m_Image[0] != CurRect)
        {
            Vector3 temp = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(m_Manager.m_MapObj.transform.position + new Vector3(-0.5f, 0.5f));
            m_Refer[0].localPosition = new Vector3(temp.x - Screen.width / 2, temp.y - Screen.height / 2);
            m_Image[0].transform.position = m_Refer[0].position;
        }
        if (m_Image[1] != CurRect)
        {
            Vector3 temp = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(m_Manager.m_MapObj.transform.position + new Vector3(0.5f, 0.5f));
            m_Refer[1].localPosition = new Vector3(temp.x - Screen.width / 2, temp.y - Screen.height / 2);
            m_Image[1].transform.position = m_Refer[1].position;
        }
        if (m_Image[2] != CurRect)
        {
            Vector3 temp = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(m_Manager.m_MapObj.transform.position + new Vector3(-0.5f, -0.5f));
            m_Refer[2].localPosition = new Vector3(temp.x - Screen.width / 2, temp.y - Screen.height / 2);
            m_Image[2].transform.position = m_Refer[2].position;
        }
        if (m_Image[3] != CurRect)
        {
            Vector3 temp = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(m_Manager.m_MapObj.transform.position + new Vector3(0.5f, -0.5f));
            m_Refer[3].localPosition = new Vector3(temp.x - Screen.width / 2, temp.y - Screen.height / 2);
            m_Image[3].transform.position = m_Refer[3].position;
        }
    }

    /// <summary>
    /// Called at drag start with the handle's corner RectTransform. That transform is one of
    /// m_Image, so the reference comparisons in CreateArea and SetPos find it.
    /// </summary>
    public void Register(RectTransform rectt)
    {
        CurRect = rectt;
        Sprite_Enable = true;
    }

    /// <summary>
    /// On release, each corner's screen point is turned into a world point and nudged 0.05 inward.
    /// It is then passed through GameCommon.PointToPoint, pushed back out by half a unit in that
    /// corner's direction, and projected to the screen again. The handles therefore land half a
    /// unit outside the converted points, the same way SetPos surrounds the single object.
    /// </summary>
    public void Sprite_Over()
    {
        Vector3 sv = m_Refer[0].localPosition + new Vector3(Screen.width / 2, Screen.height / 2);
        sv = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(GameCommon.PointToPoint(GameEditorManager.GetInstance().m_UIWorld.m_Camera.ScreenToWorldPoint(sv) + new Vector3(0.05f, -0.05f)) + new Vector3(-0.5f, 0.5f));
        Vector3 t1 = SetPosForImage(m_Image[0], m_Refer[0], sv);
        Debug.Log(t1);
        sv = m_Refer[1].localPosition + new Vector3(Screen.width / 2, Screen.height / 2);
        sv = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(GameCommon.PointToPoint(GameEditorManager.GetInstance().m_UIWorld.m_Camera.ScreenToWorldPoint(sv) + new Vector3(-0.05f, -0.05f)) + new Vector3(0.5f, 0.5f));
        t1 = SetPosForImage(m_Image[1], m_Refer[1], sv);
        Debug.Log(t1);
        sv = m_Refer[2].localPosition + new Vector3(Screen.width / 2, Screen.height / 2);
        sv = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(GameCommon.PointToPoint(GameEditorManager.GetInstance().m_UIWorld.m_Camera.ScreenToWorldPoint(sv) + new Vector3(0.05f, 0.05f)) + new Vector3(-0.5f, -0.5f));
        t1 = SetPosForImage(m_Image[2], m_Refer[2], sv);
        Debug.Log(t1);
        sv = m_Refer[3].localPosition + new Vector3(Screen.width / 2, Screen.height / 2);
        sv = GameEditorManager.GetInstance().m_UIWorld.m_Camera.WorldToScreenPoint(GameCommon.PointToPoint(GameEditorManager.GetInstance().m_UIWorld.m_Camera.ScreenToWorldPoint(sv) + new Vector3(-0.05f, 0.05f)) + new Vector3(0.5f, -0.5f));
        t1 = SetPosForImage(m_Image[3], m_Refer[3], sv);
        Debug.Log(t1);
        // Releasing clears the held corner.
        CurRect = null;
    }

    /// <summary>
    /// Ends the session: Cancel runs first, then the four references are destroyed and the array
    /// emptied, and finally this handle object is destroyed.
    /// </summary>
    public void Over()
    {
        Cancel();
        for (int i = 0; i < m_Refer.Length; i++)
        {
            Destroy(m_Refer[i].gameObject);
        }
        m_Refer = new RectTransform[0];
        Destroy(gameObject);
    }

    public void Cancel()
    {
        // SetPos runs before CurRect is cleared, so a corner still held keeps its place while the
        // others return to the object's corners.
        SetPos();
        // Resets the original object's order from the 2000 set in Trigger.
        GameCommon.SetObjOrder(m_Manager.m_MapObj, 1502, 0);
        foreach (KeyValuePair<Vector3, MapObjSingleManager> kvp in m_SelectPointVecList)
        {
            // Each copy is passed to GameEditorManager.RegisterObj with false. The dictionary is
            // then cleared, so the copies are no longer tracked or destroyed here.
            GameEditorManager.GetInstance().RegisterObj(kvp.Value, false);
        }
        m_SelectPointVecList.Clear();
        CurRect = null;
    }

    /// <summary>
    /// Lists every point on a one-unit lattice between sv and fv, with z = 0. Each axis counts from
    /// sv toward fv in steps of 1 and stops before passing fv. For example, sv (0, 2) and fv (2, 0)
    /// give x 0, 1, 2 and y 2, 1, 0, which makes nine points ordered by x, then y. A fractional
    /// span ends short: x from 0.5 to 2 yields 0.5 and 1.5.
    /// </summary>
    public List<Vector3> PointToListVec(Vector3 sv, Vector3 fv)
    {
        List<float> listFloatX = new List<float>();
        List<float> listFloatY = new List<float>();
        float i = sv.x;
        float j = fv.x;
        if (sv.x > fv.x)
        {
            i = sv.x;
            j = fv.x;
            for (; i >= j; i--)
            {
                listFloatX.Add(i);
            }
        }
        else if (sv.x <= fv.x)
        {
            i = sv.x;
            j = fv.x;
            for (; i <= j; i++)
            {
                listFloatX.Add(i);
            }
        }
        i = sv.y;
        j = fv.y;
        if (sv.y > fv.y)
        {
            i = sv.y;
            j = fv.y;
            for (; i >= j; i--)
            {
                listFloatY.Add(i);
            }
        }
        else if (sv.y <= fv.y)
        {
            i = sv.y;
            j = fv.y;
            for (; i <= j; i++)
            {
                listFloatY.Add(i);
            }
        }

        List<Vector3> lists = new List<Vector3>();

        for (int m = 0, n = 0; n < listFloatX.Count; n++)
        {
            for (int x = 0; x < listFloatY.Count; x++)
            {
                lists.Add(new Vector3(listFloatX[n], listFloatY[x]));
                m++;
            }
        }

        return lists;
    }

    /// <summary>
    /// Makes m_SelectPointVecList match the rectangle from sv to fv. Points that already hold a
    /// copy keep it, new points get a copy, and copies outside the rectangle are destroyed.
    /// </summary>
    private void ListVecToBackPlane(Vector3 sv, Vector3 fv)
    {
        //鼠标左键移动的时候，在this的列表内添加或者删除point的新坐标
        List<Vector3> mVecList = PointToListVec(sv, fv);
        //因为不知道sv和fv谁左谁右，所以必须判断是否是上下左右相反的
        mVecList.Remove(m_Manager.m_MapObj.transform.position);

        //对于没有存入this列表的坐标，实例化数据point，往新的坐标位置按照对应的point_backplane生成背景object继续存储
        for (int i = 0; i < mVecList.Count; i++)
        {
            // Existing copies are kept as they are, so each drag event creates copies only for new
            // points.
            if (m_SelectPointVecList.ContainsKey(mVecList[i]))
            {
                continue;
            }
            // Each copy is created from the original's config id and then given the original's
            // editor parameters.
            MapObjSingleManager temp = GameEditorManager.CreateMapObjById(m_Manager.m_MapObj.myConf.GetId()).GetComponent<MapObjSingleManager>();
            temp.gameObject.SetActive(true);
            temp.transform.position = mVecList[i];
            // Rotation is reset to zero whatever the original's rotation is.
            temp.transform.eulerAngles = Vector3.zero;
            m_SelectPointVecList[mVecList[i]] = temp;
            GameCommon.SetObjOrder(m_SelectPointVecList[mVecList[i]], 2000);
            GameCommon.CopyMapObjectEditorPara(m_Manager.m_MapObj, m_SelectPointVecList[mVecList[i]]);

            m_SelectPointVecList[mVecList[i]].m_EditorManager.PlayDefault();
        }
        //对于this列表有的，但是的移动到新位置的坐标，将实例的point的gameObject以及对应的背景backplane等等摧毁
        List<Vector3> temp_VecList = new List<Vector3>();
        foreach (KeyValuePair<Vector3, MapObjSingleManager> kvp in m_SelectPointVecList)
        {
            if (!mVecList.Contains(kvp.Key))
            {
                temp_VecList.Add(kvp.Key);
            }
        }
        for (int i = 0; i < temp_VecList.Count; i++)
        {
            Destroy(m_SelectPointVecList[temp_VecList[i]].gameObject);
            m_SelectPointVecList.Remove(temp_VecList[i]);
        }
    }
}
