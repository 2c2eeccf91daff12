/*
 * Runs a map-editor linking mode for the selected map object (m_Manager.m_MapObj). Trigger parses
 * the object's linkObj id list and collects matching objects into per-position cells. Each later
 * click on a cell toggles a link to the next object in it through the group manager or the
 * object's Link list, then repaints that cell. Logic_Update must be called every frame while the
 * mode is on. Over, reached through the button or a click on empty MidFloor, restores every
 * collected object and hands control back to the manager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.Events;

public class GameEditorUIMapObjLink : BaseUnityObject
{
    public GameEditorUIMapObjManager m_Manager;
    public bool Enable = false;
    public Button m_Button;
    /// <summary>
    /// Config ids parsed from myConf.linkObj; an object qualifies when its config id equals any
    /// entry.
    /// </summary>
    private string[] LinkList;
    private GameObject m_BackPlane;
    /// <summary>
    /// Every qualifying object across all cells, kept so Over can restore each one. An id repeated
    /// in LinkList adds the same object once per match.
    /// </summary>
    List<MapObjSingleManager> m_ObjList;
    /// <summary>
    /// Qualifying objects keyed by the same positions as m_MapObjDict, ordered by layerIndex 4 down
    /// to 1. Every position gets an entry, even an empty one, so Flush can index any key.
    /// </summary>
    Dictionary<Vector3, List<MapObjSingleManager>> m_ObjDicList;
    /// <summary>
    /// Position under the cursor at mouse press; the release only acts when its hit has the same
    /// position.
    /// </summary>
    private Vector3 CurVector;
    private MapObjSingleManager CurObj;
    /// <summary>
    /// Leaves the mode off, with child 0's image hidden and child 1's shown; Trigger and Over swap
    /// the two.
    /// </summary>
    public void Init(GameEditorUIMapObjManager manager)
    {
        m_Manager = manager;
        Enable = false;
        m_Button = transform.GetComponent<Button>();
        m_ObjList = new List<MapObjSingleManager>();
        m_ObjDicList = new Dictionary<Vector3, List<MapObjSingleManager>>();
        transform.GetChild(0).GetComponent<Image>().enabled = false;
        transform.GetChild(1).GetComponent<Image>().enabled = true;

    }
    public void Trigger()
    {
        Enable = true;
        transform.GetChild(0).GetComponent<Image>().enabled = true;
        transform.GetChild(1).GetComponent<Image>().enabled = false;
        // A second button click while the mode is on ends it; Over removes this listener again.
        m_Button.onClick.AddListener(Over);
        GetString();
        CreateArea();
    }
    /// <summary>
    /// Returns whether the mode is still on after this frame, so a release that reaches Over yields
    /// false.
    /// </summary>
    public bool Logic_Update()
    {
        if (!Enable)
        {
            return false;
        }
        if (Input.GetMouseButtonDown(0))
        {
            if (Rose.IsPointerOverGameObject((Vector2)Input.mousePosition, UnityTag.UILink.ToString()))
            {

            }
            // Candidates sit on MapObj_Sel (set in CreateArea), so they take priority over the
            // floor behind them.
            if (m_Manager.GameRay(UnityLayer.MapObj_Sel))
            {
                CurVector = m_Manager.m_2DCast.transform.position;
                // This CurObj is discarded on release, where Select picks the object instead.
                CurObj = m_Manager.m_2DCast.transform.GetComponent<MapObjSingleManager>();
            }
            else if (m_Manager.GameRay(UnityLayer.MidFloor))
            {
                CurVector = m_Manager.m_2DCast.transform.position;
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (Rose.IsPointerOverGameObject((Vector2)Input.mousePosition, UnityTag.UILink.ToString()))
            {

            }
            else if (m_Manager.GameRay(UnityLayer.MapObj_Sel))
            {
                // Press and release must hit the same position, so a drag between cells does
                // nothing.
                if (CurVector == m_Manager.m_2DCast.transform.position)
                {
                    CurObj = null;
                    Select();
                    Flush(CurVector);
                }
            }
            else if (m_Manager.GameRay(UnityLayer.MidFloor))
            {
                // A click on bare floor, not a drag, ends linking.
                if (CurVector == m_Manager.m_2DCast.transform.position)
                {
                    Over();
                }
            }
        }
        else if (Input.GetMouseButton(0))
        {

        }
        return Enable;
    }
    /// <summary>
    /// Builds the cells, moves candidates onto the selectable layer and paints every cell's current
    /// link state.
    /// </summary>
    private void CreateArea()
    {
        foreach (KeyValuePair<Vector3, Dictionary<int, MapObjSingleManager>> pair in GameEditorManager.GetInstance().m_MapObjDict)
        {
            List<MapObjSingleManager> var_objList = new List<MapObjSingleManager>();
            foreach (KeyValuePair<int, MapObjSingleManager> value in pair.Value)
            {
                for (int i = 0; i < LinkList.Length; i++)
                    if (LinkList[i] == value.Value.myConf.GetId()&&value.Value.GetComponent<MapObjSingleManager>() != m_Manager.m_MapObj)
                    {
                        // Floor objects pair with floor objects and non-floor with non-floor; a
                        // non-floor object may also link a floor only when that floor's IsMove is
                        // 0.
                        if (m_Manager.JudgeIsFloor(m_Manager.m_MapObj) && m_Manager.JudgeIsFloor(value.Value))
                        {
                            var_objList.Add(value.Value.GetComponent<MapObjSingleManager>());
                            m_ObjList.Add(value.Value.GetComponent<MapObjSingleManager>());
                        }
                        else if (!m_Manager.JudgeIsFloor(m_Manager.m_MapObj) && !m_Manager.JudgeIsFloor(value.Value))
                        {
                            var_objList.Add(value.Value.GetComponent<MapObjSingleManager>());
                            m_ObjList.Add(value.Value.GetComponent<MapObjSingleManager>());
                        }
                        else if (!m_Manager.JudgeIsFloor(m_Manager.m_MapObj) && m_Manager.JudgeIsFloor(value.Value)
                            && value.Value.GetComponent<MapObjSingleManager>().IsMove == 0)
                        {
                            var_objList.Add(value.Value.GetComponent<MapObjSingleManager>());
                            m_ObjList.Add(value.Value.GetComponent<MapObjSingleManager>());
                        }
                    }
            }
            m_ObjDicList.Add(pair.Key, var_objList);
        }
        for (int i = 0; i < m_ObjList.Count; i++)
        {
            m_ObjList[i].gameObject.layer = LayerMask.NameToLayer(UnityLayer.MapObj_Sel.ToString());
        }

        // Rebuilds each cell as layerIndex 4, 3, 2, 1; an object with any other layerIndex drops
        // out of its cell but stays in m_ObjList.
        Dictionary<Vector3, List<MapObjSingleManager>> var_Newdic = new Dictionary<Vector3, List<MapObjSingleManager>>();
        foreach (KeyValuePair<Vector3, List<MapObjSingleManager>> pair in m_ObjDicList)
        {
            List<MapObjSingleManager> var_newOrderList = new List<MapObjSingleManager>();
            for (int i = 0; i < pair.Value.Count; i++)
            {
                if (pair.Value[i].myConf.layerIndex == 4)
                {
                    var_newOrderList.Add(pair.Value[i]);
                }
            }
            for (int i = 0; i < pair.Value.Count; i++)
            {
                if (pair.Value[i].myConf.layerIndex == 3)
                {
                    var_newOrderList.Add(pair.Value[i]);
                }
            }
            for (int i = 0; i < pair.Value.Count; i++)
            {
                if (pair.Value[i].myConf.layerIndex == 2)
                {
                    var_newOrderList.Add(pair.Value[i]);
                }
            }
            for (int i = 0; i < pair.Value.Count; i++)
            {
                if (pair.Value[i].myConf.layerIndex == 1)
                {
                    var_newOrderList.Add(pair.Value[i]);
                }
            }
            var_Newdic.Add(pair.Key, var_newOrderList);
        }
        m_ObjDicList = var_Newdic;
        foreach (KeyValuePair<Vector3, List<MapObjSingleManager>> pair in m_ObjDicList)
        {
            Flush(pair.Key);
        }
    }
    /// <summary>
    /// Picks the first object in the clicked cell, top layer first, that is not yet in Link, e.g.
    /// with A (layer 4) linked and B (layer 2) not, CurObj becomes B.
    /// </summary>
    private void Select()
    {
        bool var_isExist = false;
        for (int i = 0; i < m_ObjDicList[CurVector].Count; i++)
        {
            if (m_Manager.m_MapObj.Link.Contains(m_ObjDicList[CurVector][i].myData.OnlySceneId))
            {
                continue;
            }
            else
            {
                CurObj = m_ObjDicList[CurVector][i];
                var_isExist = true;
                break;
            }
        }
        // When every object in the cell is already linked, CurObj stays null and each one is
        // removed instead, so the next click starts from the top again.
        if (!var_isExist)
        {
            for (int i = 0; i < m_ObjDicList[CurVector].Count; i++)
            {
                Debug.Log("移除单序列开始");
                GameEditorManager.GetInstance().m_GroupManager.Remove(m_Manager.m_MapObj, m_ObjDicList[CurVector][i]);
                m_Manager.m_MapObj.m_EditorManager.SendRemoveMessage(m_ObjDicList[CurVector][i]);
            }
        }
    }
    /// <summary>
    /// Toggles CurObj's link, if any, then redraws the cell at key.
    /// </summary>
    private void Flush(Vector3 key)
    {
        // Floor links go through the group manager rather than the Link list directly.
        if (CurObj != null && m_Manager.m_MapObj.myConf.layerIndex == 1)//修改地板
        {
            MapObjSingleManager var_floorHead = GameEditorManager.GetInstance().m_GroupManager.GetFloorHead(m_Manager.m_MapObj);
            // When CurObj is this floor's head and the head links back to it, the head moves on
            // instead of being registered or removed.
            if (var_floorHead != null && CurObj == var_floorHead && var_floorHead.Link.Contains(m_Manager.m_MapObj.myData.OnlySceneId))
            {
                GameEditorManager.GetInstance().m_GroupManager.NextFloorHead(CurObj,m_Manager.m_MapObj);
            }
            else if (!m_Manager.m_MapObj.isLink(CurObj.myData.OnlySceneId))
            {
                GameEditorManager.GetInstance().m_GroupManager.Register(m_Manager.m_MapObj, CurObj);
            }
            else
            {
                GameEditorManager.GetInstance().m_GroupManager.RemoveByParent(CurObj);
            }
        }
        else if (CurObj != null)
        {
            // Non-floor toggle: adding records CurObj's id in Link; removing also takes this
            // object's id out of CurObj's groupList before sending the message.
            if (!m_Manager.m_MapObj.isLink(CurObj.myData.OnlySceneId))
            {
                m_Manager.m_MapObj.Link.Add(CurObj.myData.OnlySceneId);
                m_Manager.m_MapObj.m_EditorManager.SendRegisterMessage(CurObj);
            }
            else
            {
                m_Manager.m_MapObj.Link.Remove(CurObj.myData.OnlySceneId);
                CurObj.groupList.Remove(m_Manager.m_MapObj.myData.OnlySceneId);
                m_Manager.m_MapObj.m_EditorManager.SendRemoveMessage(CurObj);
            }
        }
        // First clears the whole cell to white with order 2100 and deletes old "AA" markers, so
        // the next pass starts from a clean state.
        for (int i = 0; i < m_ObjDicList[key].Count; i++)
        {
            GameCommon.SetObjOrder(m_ObjDicList[key][i], 2100);
            m_ObjDicList[key][i].SetChildrenColor(ColorTag.white);
            var var_temp = m_ObjDicList[key][i].transform.Find("AA");
            if (var_temp != null)
            {
                Destroy(var_temp.gameObject);
            }
        }
        // Marks linked objects red with an "AA" sprite child, but stops at the first unlinked one:
        // for [A linked, B unlinked, C linked] only A is marked.
        for (int i = 0; i < m_ObjDicList[key].Count; i++)
        {
            MapObjSingleManager var_temp = m_ObjDicList[key][i];
            if (m_Manager.m_MapObj.isLink(var_temp.myData.OnlySceneId))
            {
                var_temp.SetChildrenColor(ColorTag.Red);
                GameObject var_Link_Pic = new GameObject();
                var_Link_Pic.transform.name = "AA";
                var var_sr = var_Link_Pic.gameObject.AddComponent<SpriteRenderer>();
                var_sr.sprite = Resources.Load<Sprite>("UI/Spe/gou");
                var_Link_Pic.transform.SetParent(var_temp.transform);
                var_Link_Pic.transform.localPosition = new Vector2(0.5f, 0.5f);
                var_sr.sortingOrder = 10000;
            }
            else
            {
                GameCommon.SetObjOrder(var_temp, 2100);
                break;
            }
        }
    }
    private void GetString()
    {
        string var_str = m_Manager.m_MapObj.myConf.linkObj;
        // Comma separation only; spaces stay part of each id and must match GetId exactly.
        LinkList = var_str.Split(',');
    }
    /// <summary>
    /// Undoes Trigger and CreateArea; this can run from the button listener or from Logic_Update.
    /// </summary>
    public void Over()
    {
        Enable = false;
        transform.GetChild(0).GetComponent<Image>().enabled = false;
        transform.GetChild(1).GetComponent<Image>().enabled = true;
        if (m_BackPlane != null)
        {
            Destroy(m_BackPlane.gameObject);
        }
        m_BackPlane = null;
        // Resets each object's order, colour, marker and layer before the lists are cleared, since
        // m_ObjList is the only record of which objects were changed.
        for (int i = 0; i < m_ObjList.Count; i++)
        {
            GameCommon.SetObjOrder(m_ObjList[i]);
            m_ObjList[i].SetChildrenColor(ColorTag.Common);
            var var_temp = m_ObjList[i].transform.Find("AA");
            if (var_temp != null)
            {
                Destroy(var_temp.gameObject);
            }
            m_ObjList[i].gameObject.layer = LayerMask.NameToLayer(UnityLayer.MapObj.ToString());
        }
        m_ObjList.Clear();
        m_ObjDicList.Clear();
        CurObj = null;
        // Clears all button listeners, including the Over listener added by Trigger, so the next
        // Trigger adds only one.
        m_Button.onClick.RemoveAllListeners();
        m_Manager.LinkButton_Over();
    }
}
