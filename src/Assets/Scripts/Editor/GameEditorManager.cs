/*
 * Runs the level editor scene. It loads a map: downloaded in story mode, read from disk, or built
 * as a default starter layout. It also draws a fixed grid with a tiled backdrop and keeps every
 * placed map object in two indexes, m_MapObjList and the position-to-layer dictionary
 * m_MapObjDict. Placement goes RegisterObj, then CreateLayer to settle what may share a cell, then
 * RegisterMapObjList to assign ids, keep hero, target and gold counts and record an undo step;
 * removal goes RemoveObj, then RemoveMapObjList. Setup runs Start, then LoadStory, then AllInit,
 * then Init, then InitLoad or DontLoad; Init has to come first because it creates the collections
 * and finds the parent transforms. Save and SaveTemp write m_MapObjList out through MapEditor.
 */
using FairyGUI;
using ZENDENOR;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reached by GetInstance through the GameObject named Game2DWorld, which must also hold the child
/// transforms LineParent, ObjParent and LastFloorParent that CreateWorld looks up by name.
/// </summary>
public class GameEditorManager : BaseUnityObject
{
    public GameEditorUIWorld m_UIWorld;

    /// <summary>
    /// Rebuilt by SaveTemp and by the new-level branch of Save; its objlist is the live
    /// m_MapObjList, not a copy.
    /// </summary>
    public MapData m_MapData;
    public static MapDirData MapData;

    public Transform m_ObjParent, m_LineParent, m_LastFloorParent;

    /// <summary>
    /// Config list passed to m_UIWorld.Init. It holds one entry per MapObjectConf key, the first
    /// config of each group.
    /// </summary>
    private List<MapObjectConf> m_MapObjectList;
    public List<MapObjSingleManager> m_MapObjList;
    /// <summary>
    /// Cell index from exact position, then layer 1 to 4, to the one object in that slot.
    /// Dictionary lookups use exact Vector3 equality, so an object must be at exactly the position
    /// it was filed under to be found by key; RemoveObj scans values instead and does not need the
    /// key.
    /// </summary>
    public Dictionary<Vector3/*pos*/, Dictionary<int/*layer*/, MapObjSingleManager>> m_MapObjDict;
    public List<GameObject> m_WorldLine;

    public GameEditorUndoManager m_UndoManager;
    public GameEditorCountManager m_CountManager;

    /// <summary>
    /// Current hero (Prop_024) and target (Prop_025). RegisterMapObjList and InitLoad delete the
    /// old one when a new one registers.
    /// </summary>
    public MapObjSingleManager m_Hero, m_Target;

    public GameEditorMapObjSprite m_GoldSprite;
    public int TouchId;

    /// <summary>
    /// Registered Prop_018 objects, used by JudgeProp_018 to block the cell each one faces. Filled
    /// only by the string overload of RegisterObj and by RegisterUndoObj; emptied by RemoveObj and
    /// RemoveUndoObj.
    /// </summary>
    public List<BaseMapObject> m_Prop_018;

    public GameEditorLinkGroup m_GroupManager;

    public List<GameLastFloorSingleManager> m_LastFloor;

    /// <summary>
    /// Gold on the map, counting Prop_022 objects and objects whose drop is Prop_022; each change
    /// here is paired with a call on m_CountManager.
    /// </summary>
    public int GoldCount;

    private bool DoublePoint;//双指
    private float DoublePointTime; //计时双指 //如果计时过长 取消双指操作状态

    /// <summary>
    /// Next OnlySceneId to hand out. It starts at 1 after Init, and InitLoad sets it to one past
    /// the largest loaded id.
    /// </summary>
    private int m_MapObjCountId;

    /// <summary>
    /// Map parsed by LoadStory in story mode; when it is still null, InitLoad loads it from the
    /// editor save.
    /// </summary>
    public MapData md;

    /// <summary>
    /// Loading runs as a coroutine because story levels may be fetched over the network; the rest
    /// of setup waits for AllInit at its end.
    /// </summary>
    private void Start()
    {
        FuiController.SetProgressLoadingValue(20);
        StartCoroutine(LoadStory(GameSceneData._MapData.Name));
    }
    /// <summary>
    /// Keeps the UI world hidden during setup and shows it 0.3 seconds after the end, through
    /// OnInitOver.
    /// </summary>
    private void AllInit ()
    {
        FuiController.SetProgressLoadingValue(50);
        m_UIWorld = GameObject.Find("UIWorld").GetComponent<GameEditorUIWorld>();
        m_UIWorld.gameObject.SetActive(false); 
        AudioManager.Instance.PlayBG("Bgm_run"); //播放音乐  
        TouchId = -1;
        // Loads data when this map name has a save in the create folder, when in story mode, or
        // when a temporary editor save is pending; otherwise a starter layout is built. This test
        // must come before playMode is set to test below.
        if (ExistSavaData(GameSceneData._MapData.Name) || GamePlayManager.playMode == enPlayMode.story || GameSceneData.Get_isReadTempSave_Editor())
        {
            Init();
            InitLoad();
        }
        else
        {
            Init();
            DontLoad();
        }

        // Receives the config list built in Init, not the placed objects.
        m_UIWorld.Init(m_MapObjectList);
        GamePlayManager.playMode = enPlayMode.test;
        FuiController.SetProgressLoadingValue(100);
        Invoke("OnInitOver", 0.3f);
    }
    private void OnInitOver()
    {
        m_UIWorld.gameObject.SetActive(true);        
    }
    void Update()
    {
        if (DoublePoint) //监测是否双指
        {
            // A second tap has to arrive within 0.3 seconds of the first (see CallDoublePoint), or
            // the armed state is dropped.
            DoublePointTime += Time.deltaTime;
            if (DoublePointTime > 0.3f)
            {
                DoublePointTime = 0.0f;
                DoublePoint = false;
            }
        }
        // When the gesture helper reports a two-finger action and the UI world allows it, the
        // frame ends here and neither object nor world updates run; FlushMapObjUIDrag is its
        // callback.
        if (m_UIWorld != null && GameCommon.DoubleMode(m_UIWorld.m_Camera.transform, m_UIWorld.m_Camera, FlushMapObjUIDrag, null) && m_UIWorld.GetCanDouble()) return;
        
        

        for (int i = 0; i < m_MapObjList.Count; i++)
        {            
            // Objects without an editor component are skipped.
            if (m_MapObjList[i].GetComponent<MapObjSingleManager>() != null && m_MapObjList[i].GetComponent<MapObjSingleManager>().m_EditorManager != null)
            {                
                m_MapObjList[i].GetComponent<MapObjSingleManager>().m_EditorManager.Logic_Update();
            }
        }
        Logic_Update();
    }

    /// <summary>
    /// Must run before InitLoad or DontLoad. It creates the undo manager, the counter, both indexes
    /// and the link group, resets the id counter and GoldCount, then builds the grid and backdrop
    /// through CreateWorld.
    /// </summary>
    public void Init()
    {
        m_UndoManager = gameObject.AddComponent<GameEditorUndoManager>();
        m_UndoManager.Init();

        m_CountManager = new GameEditorCountManager();
        m_MapObjectList = new List<MapObjectConf>();
        m_MapObjList = new List<MapObjSingleManager>();
        m_MapObjDict = new Dictionary<Vector3, Dictionary<int, MapObjSingleManager>>();

        m_Prop_018 = new List<BaseMapObject>();

        m_GroupManager = new GameEditorLinkGroup();
        m_GroupManager.Init();

        Dictionary<string, List<ConfigClass>> MapObjConf = ConfigManager.instance.GetConfByName("MapObjectConf");
        // Keeps only the first config of each key, so each key's list needs at least one entry.
        foreach (KeyValuePair<string, List<ConfigClass>> p in MapObjConf)
        {
            m_MapObjectList.Add((MapObjectConf)p.Value[0]);
        }

        m_MapObjCountId = 1;
        GoldCount = 0;

        CreateWorld();
    }

    /// <summary>
    /// Two calls within 0.3 seconds toggle the camera between orthographic size 6 and 12, and any
    /// size other than 6 becomes 6. The first call only arms DoublePoint, which Update clears after
    /// 0.3 seconds. Example: at size 6, two taps 0.1 seconds apart give 12; a third tap then only
    /// arms again.
    /// </summary>
    public void CallDoublePoint()
    {
        if (DoublePoint == true)
        {
            if (m_UIWorld.m_Camera.orthographicSize == 6.0f)
            {
                m_UIWorld.m_Camera.orthographicSize = 12.0f;
            }
            else
            {
                m_UIWorld.m_Camera.orthographicSize = 6.0f;
            }
            DoublePointTime = 0.0f;
            DoublePoint = false;
        }
        else
        {
            DoublePoint = true;
        }
    }
    
    /// <summary>
    /// Builds 35 unrotated lines at integer x from -17 to 17, 35 lines turned 90 degrees at integer
    /// y from -17 to 17, a 5 by 5 backdrop, and four side lines, for 74 entries in m_WorldLine. The
    /// parent transforms are found here, so CreateMapObjById and InitLoad can parent objects only
    /// after this has run.
    /// </summary>
    private void CreateWorld()
    {
        m_WorldLine = new List<GameObject>();
       

        GameObject line = Resources.Load<GameObject>("Prefabs/EditorScene/Game2DWorldLine");

        m_LineParent = transform.Find("LineParent");
        m_ObjParent = transform.Find("ObjParent");
        m_LastFloorParent = transform.Find("LastFloorParent");

        GameObject go = Instantiate(line);
        go.transform.SetParent(m_LineParent);
        go.transform.position = new Vector3(0, 0, 0);
        go.transform.eulerAngles = new Vector3(0, 0, 0);
        m_WorldLine.Add(go);

        for (int i = 1; i < 18; i++)
        {
            go = Instantiate(line);
            go.transform.SetParent(m_LineParent);
            go.transform.position = new Vector3(i, 0, 0);
            go.transform.eulerAngles = new Vector3(0, 0, 0);
            m_WorldLine.Add(go);

            go = Instantiate(line);
            go.transform.SetParent(m_LineParent);
            go.transform.position = new Vector3(-i, 0, 0);
            go.transform.eulerAngles = new Vector3(0, 0, 0);
            m_WorldLine.Add(go);
        }


        go = Instantiate(line);
        go.transform.SetParent(m_LineParent);
        go.transform.position = new Vector3(0, 0, 0);
        go.transform.eulerAngles = new Vector3(0, 0, 90);
        m_WorldLine.Add(go);


        for (int i = 1; i < 18; i++)
        {
            go = Instantiate(line);
            go.transform.SetParent(m_LineParent);
            go.transform.position = new Vector3(0, i, 0);
            go.transform.eulerAngles = new Vector3(0, 0, 90);
            m_WorldLine.Add(go);

            go = Instantiate(line);
            go.transform.SetParent(m_LineParent);
            go.transform.position = new Vector3(0, -i, 0);
            go.transform.eulerAngles = new Vector3(0, 0, 90);
            m_WorldLine.Add(go);
        }

        m_LastFloor = new List<GameLastFloorSingleManager>();

        // Backdrop tiles sit at x = i*8 and y = j*14.2 for i and j from -2 to 2, so the 25 tile
        // centres run from -16 to 16 in x and -28.4 to 28.4 in y.
        for (int i = -2; i < 3; i++)
        {
            for (int j = -2; j < 3; j++)
            {
                GameObject obj = Instantiate(Resources.Load<GameObject>("Prefabs/EditorScene/LastFloor"));
                if (i == 0)
                {
                }

                else
                {
                    // Mirrors odd columns. Abs is needed because -1 % 2 is -1 in C#, so columns -1
                    // and 1 both flip.
                    if (Mathf.Abs(i % 2) == 1)
                    {
                        obj.GetComponent<SpriteRenderer>().flipX = true;
                    }
                }

                obj.transform.SetParent(m_LastFloorParent);
                obj.transform.position = new Vector3(i * 8, j * 14.2f);
                m_LastFloor.Add(obj.GetComponent<GameLastFloorSingleManager>().Init());
                // The tile's own sprite goes to -4001, one below the -4000 passed to
                // SetChirdrenOrder for the object.
                GameEffectController.SetChirdrenOrder(obj, -4000);
                obj.GetComponent<SpriteRenderer>().sortingOrder = -4001;
            }
        }
        
        // Four side lines, at plus and minus 15 on each axis.
        GameObject goSide = Resources.Load<GameObject>("Prefabs/EditorScene/Game2DWorldLine_side");

        go = Instantiate(goSide);
        go.transform.SetParent(m_LineParent);
        go.transform.position = new Vector3(-15.0f, 0, 0);
        go.transform.eulerAngles = new Vector3(0, 0, 0);
        m_WorldLine.Add(go);

        go = Instantiate(goSide);
        go.transform.SetParent(m_LineParent);
        go.transform.position = new Vector3(15.0f, 0, 0);
        go.transform.eulerAngles = new Vector3(0, 0, 0);
        m_WorldLine.Add(go);

        go = Instantiate(goSide);
        go.transform.SetParent(m_LineParent);
        go.transform.position = new Vector3(0, 15.0f, 0);
        go.transform.eulerAngles = new Vector3(0, 0, 90);
        m_WorldLine.Add(go);

        go = Instantiate(goSide);
        go.transform.SetParent(m_LineParent);
        go.transform.position = new Vector3(0, -15.0f, 0);
        go.transform.eulerAngles = new Vector3(0, 0, 90);
        m_WorldLine.Add(go);
    }
    
    /// <summary>
    /// Per-frame work for the UI world and the backdrop tiles. Update calls it after the per-object
    /// updates, unless a two-finger gesture ended the frame early.
    /// </summary>
    public void Logic_Update()
    {
        if(m_UIWorld!= null)
        {
            m_UIWorld.Logic_Update();
        }

        for (int i = 0; i < m_LastFloor.Count; i++)
        {
            m_LastFloor[i].Logic_Update();
        }

    }
    /// <summary>
    /// Looks the manager up by the name Game2DWorld on every call rather than caching it; static
    /// helpers and the save callbacks reach the scene through it.
    /// </summary>
    public static GameEditorManager GetInstance()
    {
        return GameObject.Find("Game2DWorld").GetComponent<GameEditorManager>();        
    }

    /// <summary>
    /// Places a new or moved object. The checks run in order. Prop_004 without a scene id, and any
    /// Prop_018, only get their editor Register and stay out of both indexes. An object on a cell
    /// faced by a Prop_018, or one taken as a drop by an occupant, is destroyed. A Prop_004 with an
    /// id, dropped on an occupied slot, removes both itself and the occupant. Anything else
    /// replaces its layer's occupant; CreateLayer then resolves the other layers and
    /// RegisterMapObjList counts it and records the undo step.
    /// </summary>
    public void RegisterObj(MapObjSingleManager obj, bool exist = false)
    {
        if (obj.myConf.GetId() == "Prop_004" && obj.myData.OnlySceneId == 0)//说明是出生创建的
        { 
            obj.m_EditorManager.Register();
            return;
        }
        if(obj.myConf.GetId() == "Prop_018")
        {
            obj.m_EditorManager.Register();
            return; 
        }
        
        // The object is not in the dictionary yet, so RemoveObj finds no entry and simply destroys
        // it.
        if(!JudgeProp_018(obj))
        {
            RemoveObj(obj, true);
            return;
        }

        // JudgeIsDrop has already written this object's id into an occupant's Drop, so the object
        // itself is discarded.
        if(JudgeIsDrop(obj))
        {
            RemoveObj(obj, true);
            return;
        }
        // Both the incoming object and the occupant are removed. The final Remove is a no-op
        // because RemoveObj has already taken the occupant's key out.
        if (obj.myConf.GetId() == "Prop_004" && obj.myData.OnlySceneId != 0 && m_MapObjDict.ContainsKey(obj.transform.position) && m_MapObjDict[obj.transform.position].ContainsKey(obj.myConf.layerIndex))
        {
            
            RemoveObj(obj, true);
            RemoveObj(m_MapObjDict[obj.transform.position][obj.myConf.layerIndex], true);
            m_MapObjDict[obj.transform.position].Remove(obj.myConf.layerIndex);
            return;
        }

        if (m_MapObjDict.ContainsKey(obj.transform.position))
        {            
            if (m_MapObjDict[obj.transform.position].ContainsKey(obj.myConf.layerIndex))
            {                
                // The displaced occupant is deleted, with its counts, before the new object takes
                // its slot.
                RemoveObj(m_MapObjDict[obj.transform.position][obj.myConf.layerIndex], true);
                m_MapObjDict[obj.transform.position][obj.myConf.layerIndex] = obj;
            }
            else
            {
                m_MapObjDict[obj.transform.position][obj.myConf.layerIndex] = obj;
            }

            // CreateLayer runs after the slot is filled because it reads the new object back from
            // the dictionary.
            CreateLayer(obj);
        }
        else
        {
            // The first object at this position starts a new layer map.
            Dictionary<int, MapObjSingleManager> dict = new Dictionary<int, MapObjSingleManager>();
            dict.Add(obj.myConf.layerIndex, obj);
            m_MapObjDict[obj.transform.position] = dict;
            CreateLayer(obj);
        }
        
        GameCommon.SetObjOrder(obj);

        RegisterMapObjList(obj, exist);
    }
    /// <summary>
    /// Places the object without the Prop_018, drop and Prop_004 checks of the other overload, and
    /// without hero, target or gold counting. It still resolves layers, assigns a scene id, adds
    /// the object to m_MapObjList, records a Create undo step and tracks Prop_018 in m_Prop_018.
    /// </summary>
    public void RegisterObj(MapObjSingleManager obj, string Exist)
    {
        if (m_MapObjDict.ContainsKey(obj.transform.position))
        {
            if (m_MapObjDict[obj.transform.position].ContainsKey(obj.myConf.layerIndex))
            {
                RemoveObj(m_MapObjDict[obj.transform.position][obj.myConf.layerIndex], true);
                m_MapObjDict[obj.transform.position][obj.myConf.layerIndex] = obj;
            }
            else
            {
                m_MapObjDict[obj.transform.position][obj.myConf.layerIndex] = obj;
            }

            CreateLayer(obj);
        }
        else
        {
            Dictionary<int, MapObjSingleManager> dict = new Dictionary<int, MapObjSingleManager>();
            dict.Add(obj.myConf.layerIndex, obj);
            m_MapObjDict[obj.transform.position] = dict;
            CreateLayer(obj);
        }
        GameCommon.SetObjOrder(obj);
        // Ids come from m_MapObjCountId only for objects that have none; a missing StateId
        // defaults to 1.
        if (obj.myData.OnlySceneId == 0)
        {
            obj.myData.OnlySceneId = m_MapObjCountId++;
            if (obj.myData.StateId == 0)
            {
                obj.myData.StateId = 1;
            }
        }
        m_MapObjList.Add(obj);
        m_UndoManager.Register(obj, UndoTag.Create, obj.transform.position);
        if (obj.myConf.GetId() == "Prop_018")
        {
            m_Prop_018.Add(obj);
        }
    }
    /// <summary>
    /// Places obj like the string overload of RegisterObj but assigns no id, does no counting and
    /// records no Create step. A previous occupant of the slot goes through RemoveMapObjList with
    /// delete, which records a Delete step and lowers counts, and is then taken out of the list and
    /// destroyed.
    /// </summary>
    public void RegisterUndoObj(MapObjSingleManager obj)
    {
        if (m_MapObjDict.ContainsKey(obj.transform.position))
        {
            if (m_MapObjDict[obj.transform.position].ContainsKey(obj.myConf.layerIndex))
            {
                RemoveMapObjList(m_MapObjDict[obj.transform.position][obj.myConf.layerIndex], true);                
                m_MapObjList.Remove(m_MapObjDict[obj.transform.position][obj.myConf.layerIndex]);
                Destroy(m_MapObjDict[obj.transform.position][obj.myConf.layerIndex].gameObject);
                m_MapObjDict[obj.transform.position].Remove(obj.myConf.layerIndex);
                m_MapObjDict[obj.transform.position][obj.myConf.layerIndex] = obj;
            }
            else
            {
                m_MapObjDict[obj.transform.position][obj.myConf.layerIndex] = obj;
            }
            CreateLayer(obj);
        }
        else
        {
            Dictionary<int, MapObjSingleManager> dict = new Dictionary<int, MapObjSingleManager>();
            dict.Add(obj.myConf.layerIndex, obj);
            m_MapObjDict[obj.transform.position] = dict;
            CreateLayer(obj);
        }
        GameCommon.SetObjOrder(obj);
        m_MapObjList.Add(obj);
        if (obj.myConf.GetId() == "Prop_018")
        {
            m_Prop_018.Add(obj);
        }
    }
    /// <summary>
    /// Finds obj by scanning every cell and layer, so it works even if obj has moved since it was
    /// filed. On a match the slot is freed, RemoveMapObjList handles the list, undo and counts
    /// (destroying the object when delete is true), and true is returned at once, before the loop
    /// could continue over the changed dictionary. With no match the GameObject is destroyed
    /// whatever delete says, and false is returned; a null obj is never passed to Destroy.
    /// </summary>
    public bool RemoveObj(MapObjSingleManager obj, bool delete = false)
    {
        foreach (KeyValuePair<Vector3, Dictionary<int,MapObjSingleManager>> kvp in m_MapObjDict)
        {
            foreach (KeyValuePair<int, MapObjSingleManager> kvp2 in kvp.Value)
            {
                if (kvp2.Value == obj)
                {        
                    m_MapObjDict[kvp.Key].Remove(kvp2.Key);                    
                    RemoveMapObjList(kvp2.Value, delete);                    
                    if (obj.myConf.GetId() == "Prop_018")
                    {                       
                        m_Prop_018.Remove(obj);
                    }
                    return true;
                }
            }
        }
        if (obj != null)
        {
            Destroy(obj.gameObject);
        }
        return false;
    }
    /// <summary>
    /// Same search as RemoveObj, but the match is only taken out of the list and destroyed, with no
    /// undo step, counter change, link group update or delete message. An object that is not found
    /// is left alone and false is returned.
    /// </summary>
    public bool RemoveUndoObj(MapObjSingleManager obj)
    {
        foreach (KeyValuePair<Vector3, Dictionary<int, MapObjSingleManager>> kvp in m_MapObjDict)
        {
            foreach (KeyValuePair<int, MapObjSingleManager> kvp2 in kvp.Value)
            {
                if (kvp2.Value == obj)
                {
                    m_MapObjDict[kvp.Key].Remove(kvp2.Key);
                    RemoveUndoMapObjList(kvp2.Value);

                    if (obj.myConf.GetId() == "Prop_018")
                    {                       
                        m_Prop_018.Remove(obj);
                    }
                    return true;
                }
            }
        }

        return false;
    }
    /// <summary>
    /// Deleting a layer-1 object first deletes layers 2 and 3 on the same cell; layer 4 is left.
    /// For layer 1, obj must be filed under its current position, because the cell is read by key
    /// before the scan in RemoveObj.
    /// </summary>
    public void RemoveAndDelete(MapObjSingleManager obj)
    {
        int layer = obj.myConf.layerIndex;
        switch (layer)
        {
            case 1:
                if (m_MapObjDict[obj.transform.position].ContainsKey(2))
                {
                    RemoveObj(m_MapObjDict[obj.transform.position][2], true);
                }
                if (m_MapObjDict[obj.transform.position].ContainsKey(3))
                {
                    RemoveObj(m_MapObjDict[obj.transform.position][3], true);
                }
                break;
            default:
                break;
        }

        RemoveObj(obj, true);
    }
    /// <summary>
    /// Tells whether a layer-1 object with isLoad code load may carry an object on curLayer. From
    /// the table, 2, 3 and 4 each admit only their own layer. Code 5 admits layers 2 and 3, 6
    /// admits 2 and 4, 7 admits 3 and 4, and 8 admits all three. Any other code, or a curLayer
    /// outside 2 to 4, gives false. Example: JudgeIsLoad(3, 6) is false.
    /// </summary>
    private bool JudgeIsLoad(int curLayer, int load)
    {
        switch (curLayer)
        {
            case 2:
                if (load == 2 || load == 5 || load == 6 || load == 8)
                {
                    return true;
                }
                return false;
            case 3:
                if (load == 3 || load == 5 || load == 7 || load == 8)
                {
                    return true;
                }
                return false;
            case 4:
                if(load == 4 || load == 6 || load == 7 || load == 8)
                {
                    return true;
                }
                return false;
            default:
                return false;
        }
    }
    /// <summary>
    /// Creates a Prop_001 at pos and sends it through the full RegisterObj path, so its own layer
    /// settling and counting run before the caller stores it as the cell's layer 1.
    /// </summary>
    private MapObjSingleManager CreateLayer1(Vector3 pos)
    {
        MapObjSingleManager s = CreateMapObjById(enMSObjID.Prop_001);
        s.transform.position = pos;
        RegisterObj(s, false);
        return s;
    }
    /// <summary>
    /// Last step of RegisterObj. It gives obj a scene id if it has none, replaces any existing hero
    /// or target, counts gold both as an object and as a drop, adds obj to m_MapObjList and records
    /// a Create undo step.
    /// </summary>
    private void RegisterMapObjList(MapObjSingleManager obj)
    {
        if (obj.myData.OnlySceneId == 0)
        {
            obj.myData.OnlySceneId = m_MapObjCountId++;
            if (obj.myData.StateId == 0)
            {
                obj.myData.StateId = 1;
            }
        }
        if (obj.myConf.GetId() == "Prop_024")//英雄
        {
            // When the old hero is still filed, deleting it also lowers the hero count before the
            // new one is counted.
            if (m_Hero != null)
            {
                RemoveObj(m_Hero, true);
            }
            m_Hero = obj;
            m_CountManager.HeroCount_Register();
        }
        if (obj.myConf.GetId() == "Prop_025")//目标
        {
            if (m_Target != null)
            {
                RemoveObj(m_Target, true);
            }
            m_Target = obj;
            m_CountManager.TargetCount_Register();

        }
        if (obj.myConf.GetId() == "Prop_022")//金币
        {
            GoldCount++;
            m_CountManager.GoldCount_Register();

        }
        // Also counts an object whose drop is gold, judged by the first element GameCommon.GetDrop
        // returns for its Drop string.
        if (GameCommon.GetDrop(obj.Drop)[0] == "Prop_022")
        {
            GoldCount++;
            m_CountManager.GoldCount_Register();

        }

        m_MapObjList.Add(obj);
        m_UndoManager.Register(obj, UndoTag.Create, obj.transform.position);
    }
    /// <summary>
    /// Both values of exist take the same path.
    /// </summary>
    private void RegisterMapObjList(MapObjSingleManager obj, bool exist)
    {
        if(exist)
        {
            RegisterMapObjList(obj);

        }
        else
        {
            RegisterMapObjList(obj);
        }   
    }
    /// <summary>
    /// The Delete undo step is recorded first, while obj and its position are still valid. With
    /// delete false the object stays alive; counts go down and m_Hero or m_Target are cleared. With
    /// delete true counts go down, the link group drops obj and the GameObject is destroyed; m_Hero
    /// and m_Target are cleared only in the other branch. Both branches end with the delete
    /// message; the Prop_004 branch returns before reaching it.
    /// </summary>
    private void RemoveMapObjList(MapObjSingleManager obj, bool delete)
    {
        Debug.Log(obj.myConf.GetId() + delete);
        
        m_UndoManager.Register(obj, UndoTag.Delete, obj.transform.position);

        m_MapObjList.Remove(obj);

        if (delete)
        {  
            // A Prop_004 is removed with its partner, found by the first Link id or, when Link is
            // empty, the first groupList id; one of the two must have an entry. When called from
            // RemoveObj, obj has already left the dictionary, so RemoveObj(m1) just destroys it,
            // while m2 goes through the full removal.
            if(obj.myConf.GetId() == "Prop_004")
            {
                MapObjSingleManager m1, m2;
                if (obj.Link.Count > 0)
                {
                    m1 = obj;
                    m2 = GetMapObjByOnlyId(obj.Link[0]);
                }
                else
                {
                    m1 = obj;
                    m2 = GetMapObjByOnlyId(obj.groupList[0]);
                }

                RemoveObj(m1, true);
                RemoveObj(m2, true);

                return;
            }
            else if (obj.myConf.GetId() == "Prop_022")
            {
                GoldCount--;
                m_CountManager.GoldCount_Remove();
            }
            if (GameCommon.GetDrop(obj.Drop)[0] == "Prop_022")
            {
                GoldCount--;

                m_CountManager.GoldCount_Remove();
            }
            if (obj.myConf.GetId() == "Prop_024")
            {
                m_CountManager.HeroCount_Remove();
            }

            if (obj.myConf.GetId() == "Prop_025")
            {
                m_CountManager.TargetCount_Remove();
            }
            
            // GetInstance() returns this scene's manager too; the link group forgets obj before
            // the object is destroyed.
            GetInstance().m_GroupManager.Delete(obj);//删除连接组

            Destroy(obj.gameObject);
        }
        else
        {
            if (obj.myConf.GetId() == "Prop_022")
            {

                GoldCount--;
                m_CountManager.GoldCount_Remove();
            }
            if (GameCommon.GetDrop(obj.Drop)[0] == "Prop_022")
            {
                GoldCount--;
                m_CountManager.GoldCount_Remove();
            }
            if (obj.myConf.GetId() == "Prop_024")
            {
                m_CountManager.HeroCount_Remove();
                m_Hero = null;
            }

            if (obj.myConf.GetId() == "Prop_025")
            {
                m_CountManager.TargetCount_Remove();
                m_Target = null;
            }
            
        }


        obj.m_EditorManager.SendDeleteMessage();
    }
    /// <summary>
    /// Lowers GoldCount once for each comma-separated entry of Drop that is exactly Prop_022.
    /// Example: Drop "Prop_022,1" lowers it by one.
    /// </summary>
    private void RemoveDrop(MapObjSingleManager single)
    {
        string[] old = single.Drop.Split(',');
        for (int p = 0; p < old.Length; p++)
        {
            if (old[p] == "Prop_022")
            {
                GoldCount--;
                m_CountManager.GoldCount_Remove();
            }
        }
    }
    /// <summary>
    /// True when any comma-separated entry of Drop equals dropid exactly. JudgeIsDrop writes drops
    /// as id, comma, StateId, so for "Prop_022,1", asking for "Prop_022" gives true.
    /// </summary>
    private bool GetDrop(MapObjSingleManager single, string dropid)
    {
        string[] old = single.Drop.Split(',');
        for (int p = 0; p < old.Length; p++)
        {
            if (old[p] == dropid)
            {
                return true;   
            }
        }

        return false;
    }
    /// <summary>
    /// Takes obj out of the list and destroys it with no undo record and no counter change; used by
    /// RemoveUndoObj.
    /// </summary>
    private void RemoveUndoMapObjList(MapObjSingleManager obj)
    {        
        m_MapObjList.Remove(obj);
        Destroy(obj.gameObject);        
    }

    /// <summary>
    /// Settles a cell after obj has been stored in it. Layers 2, 3 and 4 exclude one another, so
    /// placing any of them removes the other two. Layers 2 and 3 also need a layer-1 object whose
    /// isLoad admits them; if there is none, or it does not admit them, a fresh Prop_001 is made in
    /// its place. Placing a layer-1 object removes whichever of 2, 3 and 4 its isLoad does not
    /// admit. Example: a layer-3 object on a cell whose layer 1 has isLoad 6 gets a new Prop_001
    /// under it and removes any layer-2 or layer-4 object.
    /// </summary>
    private void CreateLayer(MapObjSingleManager obj)
    {
        switch (obj.myConf.layerIndex)
        {
            case 1:
                if (m_MapObjDict[obj.transform.position].ContainsKey(2) && !JudgeIsLoad(2, obj.myConf.isLoad))
                {                    
                    RemoveObj(m_MapObjDict[obj.transform.position][2], true);
                    
                }
                if (m_MapObjDict[obj.transform.position].ContainsKey(3) && !JudgeIsLoad(3, obj.myConf.isLoad))
                {                    
                    RemoveObj(m_MapObjDict[obj.transform.position][3], true);
                }
                if (m_MapObjDict[obj.transform.position].ContainsKey(4) && !JudgeIsLoad(4, obj.myConf.isLoad))
                {                    
                    RemoveObj(m_MapObjDict[obj.transform.position][4], true);
                }
                break;
            case 2:
                if (m_MapObjDict[obj.transform.position].ContainsKey(1))
                {
                    if (!JudgeIsLoad(2, m_MapObjDict[obj.transform.position][1].myConf.isLoad))
                    {                        
                        RemoveObj(m_MapObjDict[obj.transform.position][1], true);
                        m_MapObjDict[obj.transform.position][1] = CreateLayer1(m_MapObjDict[obj.transform.position][obj.myConf.layerIndex].transform.position);
                    }
                }
                else
                {
                    m_MapObjDict[obj.transform.position][1] = CreateLayer1(m_MapObjDict[obj.transform.position][obj.myConf.layerIndex].transform.position);
                }
                if (m_MapObjDict[obj.transform.position].ContainsKey(3))
                {                    
                    RemoveObj(m_MapObjDict[obj.transform.position][3], true);                    
                }
                if (m_MapObjDict[obj.transform.position].ContainsKey(4))
                {                    
                    RemoveObj(m_MapObjDict[obj.transform.position][4], true);
                }
                break;
            case 3:
                if (m_MapObjDict[obj.transform.position].ContainsKey(1))
                {
                    if (!JudgeIsLoad(3, m_MapObjDict[obj.transform.position][1].myConf.isLoad))
                    {                        
                        RemoveObj(m_MapObjDict[obj.transform.position][1], true);
                        m_MapObjDict[obj.transform.position][1] = CreateLayer1(m_MapObjDict[obj.transform.position][obj.myConf.layerIndex].transform.position);
                    }
                }
                else
                {
                    m_MapObjDict[obj.transform.position][1] = CreateLayer1(m_MapObjDict[obj.transform.position][obj.myConf.layerIndex].transform.position);
                }
                if (m_MapObjDict[obj.transform.position].ContainsKey(2))
                {                    
                    RemoveObj(m_MapObjDict[obj.transform.position][2], true);
                }
                if (m_MapObjDict[obj.transform.position].ContainsKey(4))
                {                    
                    RemoveObj(m_MapObjDict[obj.transform.position][4], true);
                }
                break;
            case 4:
                if (m_MapObjDict[obj.transform.position].ContainsKey(2))
                {                    
                    RemoveObj(m_MapObjDict[obj.transform.position][2], true);
                }
                if (m_MapObjDict[obj.transform.position].ContainsKey(3))
                {                    
                    RemoveObj(m_MapObjDict[obj.transform.position][3], true);                    
                }
                break;
            default:
                break;
        }


        
    }

    /// <summary>
    /// Lists the cell's objects from layer 4 down to layer 1, skipping empty layers; a position
    /// with no exact key match gives an empty list.
    /// </summary>
    public List<MapObjSingleManager> GetObjInPos(Vector3 pos)
    {
        if (!m_MapObjDict.ContainsKey(pos))
        {
            return new List<MapObjSingleManager>();
        }
        List<MapObjSingleManager> currentObjList = new List<MapObjSingleManager>();
        for (int i = 4; i > 0; i--)
        {
            if (m_MapObjDict[pos].ContainsKey(i))
            {
                currentObjList.Add(m_MapObjDict[pos][i]);
            }
        }
        return currentObjList;
    }

    /// <summary>
    /// Parses an enum member name such as "Prop_022"; a string that is not an enMSObjID name makes
    /// Enum.Parse throw.
    /// </summary>
    public static MapObjSingleManager CreateMapObjById(string id)
    {
        return CreateMapObjById((enMSObjID)System.Enum.Parse(typeof(enMSObjID), id));
    }
    /// <summary>
    /// Creates the object under ObjParent and starts its editor mode, but does not position or
    /// register it; callers set the position and call RegisterObj.
    /// </summary>
    public static MapObjSingleManager CreateMapObjById(enMSObjID id)
    {
        MapObjSingleManager s = GameCommon.CreateMapObjById(id);
        s.transform.SetParent(GetInstance().m_ObjParent);
        s.StartEditor();
        return s;
    }

    /// <summary>
    /// Linear scan of m_MapObjList that returns the first object with that scene id, or null;
    /// objects already taken out of the list are not found.
    /// </summary>
    public MapObjSingleManager GetMapObjByOnlyId(int id)
    {
        for (int i = 0; i < m_MapObjList.Count; i++)
        {
            if (m_MapObjList[i].myData.OnlySceneId == id)
            {
                return m_MapObjList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Writes m_MapObjList through MapEditor and hands the level to the create-mode UI, whose
    /// callback finishes the work later, so true only means the save was started. CheckCanSaveIndex
    /// picks the branch: -2 saves a new level under SpeName, a non-negative value overwrites slot
    /// ID, and anything else shows the error popup and returns false.
    /// </summary>
    public bool Save(string name = null)
    {
        bool isLevel_Bool = true;

        int temp_Int = 0;
        // isLevel_Bool ends true only for map names that parse as int and are at least 10000000.
        // Example: "12345" gives false, "10000001" gives true, "abc" gives false.
        isLevel_Bool = int.TryParse(GameSceneData._MapData.Name, out temp_Int);

        if (isLevel_Bool && temp_Int < 10000000)
        {
            isLevel_Bool = false;
        }


        Debug.Log(GameSceneData._MapData.Name);

        int ID = FuiController.ui_CreateMode.CheckCanSaveIndex(false);
        Debug.Log(ID);
        if (ID == -2)//保存新的
        {
            m_MapData = new MapData();
            m_MapData.mp.mapid = GameSceneData._MapData.SpeName;
            m_MapData.mp.lvname = m_MapData.mp.mapid;
            m_MapData.mp.filename = m_MapData.mp.mapid;

            // The new map properties are shared with the scene data at once, before the callback
            // runs.
            GameSceneData._MapData.mp = m_MapData.mp;

            m_MapData.objlist = m_MapObjList;
            FuiController.ui_CreateMode.RemovePassLevelRecord(GameSceneData._MapData.Name);
            string filePath = GameConst.GetLevelDataPath_Create() + GameSceneData._MapData.SpeName + ".lmd";

            MapEditor.SaveLevelData(m_MapData);

            FuiController.OpenSLoading();
            // A numeric level name is sent as the second argument, other names send "0". On
            // completion the loading popup closes, m_UndoManager.ChangeClear runs, the local file
            // is renamed from SpeName to the returned level_id, and a name that is not a level
            // name is replaced by that level_id.
            FuiController.ui_CreateMode.Save(GameSceneData._MapData.SpeName, isLevel_Bool? GameSceneData._MapData.Name : "0", 0, false, (LevelData _data) => 
            {
                FuiController.CloseSLoading();
                GetInstance().m_UndoManager.ChangeClear();
                GetInstance().m_UIWorld.SaveSuccessTips();
                GameCommon.ChangeFileName(filePath, GameConst.GetLevelDataPath_Create() + _data.level_id + ".lmd");

                if(!isLevel_Bool)
                {
                    Debug.Log("save level : " + _data.level_id);
                    GameSceneData._MapData.Name = _data.level_id + string.Empty;
                }
            });
        }
        else if(ID >= 0)//覆盖
        {
            // Overwrite path: the map is saved with slot ID as its id and names, then renamed to
            // the returned level_id. The callback also marks the save id for the create path and
            // calls OpenEditorUpload with the result.
            MapData m_Edit_Data = new MapData();

            m_Edit_Data.mp.mapid = ID + string.Empty;
            m_Edit_Data.mp.lvname = m_Edit_Data.mp.mapid;
            m_Edit_Data.mp.filename = m_Edit_Data.mp.mapid;

            m_Edit_Data.objlist = m_MapObjList;

            Debug.Log(ID);

            string filePath = GameConst.GetLevelDataPath_Create() + ID + ".lmd";

            MapEditor.SaveLevelData(m_Edit_Data);

            FuiController.OpenSLoading();
            FuiController.ui_CreateMode.Save(ID + string.Empty, "0", 0, false, (LevelData _data) => 
            {
                FuiController.CloseSLoading();
                GetInstance().m_UndoManager.ChangeClear();
                GetInstance().m_UIWorld.SaveSuccessTips();
                GameSceneData.MarkSaveId(_data.level_id, _data.local_id, enPlayMode_Path.Create);

                FuiController.OpenEditorUpload(_data);
                GameCommon.ChangeFileName(filePath, GameConst.GetLevelDataPath_Create() + _data.level_id + ".lmd");
                Debug.Log("save level : " + _data.level_id);
            });
        }
        else
        {
            // The popup is delayed by 0.2 seconds through Invoke.
            Invoke("SaveErrorTips", 0.2f);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Shows the notice_33 text; confirming calls BuyEditorCreateList on the create-mode UI.
    /// </summary>
    private void SaveErrorTips()
    {
        FuiController.TipsPop(GameStringManager.GetString("notice_33"), () => 
        {
            FuiController.ui_CreateMode.BuyEditorCreateList();
        }, null);
    }


    /// <summary>
    /// Saves the current objects under fixed temporary names with mapid -1, with no UI save call,
    /// no loading popup and no undo change.
    /// </summary>
    public void SaveTemp()
    {
        m_MapData = new MapData();
        m_MapData.mp.lvname = "spytemplevel";
        m_MapData.mp.mapid = "-1";
        m_MapData.mp.filename = "temp_spytemplevel";
        m_MapData.objlist = m_MapObjList;
        MapEditor.SaveLevelData(m_MapData);
    }


    /// <summary>
    /// Re-reads the create folder through LoadSaveList_Struct on each call and compares names
    /// exactly, so only purely numeric file names can match.
    /// </summary>
    public static bool ExistSavaData(string MapData)
    {
        List<_MapDirData> allMapData = LoadSaveList_Struct();
        for (int i = 0; i < allMapData.Count; i++)
        {
            if (allMapData[i].Name == MapData)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Outside story mode this goes straight to AllInit. In story mode a local level file is
    /// preferred; otherwise the story file is fetched with WWW and parsed into md before AllInit.
    /// On a download error only a log line is written and AllInit is not called.
    /// </summary>
    public IEnumerator LoadStory(string filename)
    {
        if (GamePlayManager.playMode == enPlayMode.story)
        {
            #region 本地检索

            // md stays null on this path, so InitLoad later loads the map through
            // MapEditor.LoadLevelForEditor.
            string path = GameConst.GetLevelDataFilePath(filename + ".lmd");
            
            if (System.IO.File.Exists(path))
            {
                AllInit();
                yield break;
            }

            #endregion

            string filepath = GameConst.GetStoryLevelFilePath(filename); 

            Debug.Log(filepath);

            filepath = filepath + ".lmd";
            WWW www = new WWW(filepath);
            yield return www;

            // yield return www already waits for the request; this loop yields more frames only if
            // it still reports not done.
            while (!www.isDone)
            {
                yield return null;
            }

            if (www.error == null)
            {
                byte[] data = www.bytes;
                md = MapEditor.Load(data);
                AllInit();
            }
            else
            {
                Debug.Log("wwwError<<" + www.error + "<<" + filepath);
            }

        }
        else
        {
            AllInit();
        }
    }
    

    /// <summary>
    /// Rebuilds both indexes from the loaded map, with md.objlist becoming m_MapObjList itself.
    /// Each object is filed under its exact position and layer, and a later object with the same
    /// slot takes the dictionary entry but stays in the list. It is then resumed in editor mode,
    /// ordered, counted as hero, target or gold, and moved under ObjParent. Link groups are rebuilt
    /// in a second pass, after every object is in the list and dictionary.
    /// </summary>
    public void InitLoad()
    {
        if(md == null)
        {
            if(GameSceneData.isReadTempSave_Editor)
            {
                md = MapEditor.LoadLevelForEditor(GameSceneData.TempSaveName);
                // The argument-free Register on the undo manager is called only when a temporary
                // save is read.
                m_UndoManager.Register();
            }
            else
            {
                md = MapEditor.LoadLevelForEditor(GameSceneData._MapData.Name);
            }
        }
        m_MapObjList = md.objlist;        
        // The counter ends as the largest OnlySceneId seen and is raised by one after the loops.
        // Example: ids 3, 7 and 5 give 7, so the next new object gets 8.
        m_MapObjCountId = 0;
        m_MapObjDict = new Dictionary<Vector3, Dictionary<int, MapObjSingleManager>>();
        Dictionary<int, MapObjSingleManager> dict = new Dictionary<int, MapObjSingleManager>();


        for (int i = 0; i < m_MapObjList.Count; i++)
        {
            if (m_MapObjDict.ContainsKey(m_MapObjList[i].transform.position))
            {
                m_MapObjDict[m_MapObjList[i].transform.position][m_MapObjList[i].myConf.layerIndex] = m_MapObjList[i];
            }
            else
            {
                dict = new Dictionary<int, MapObjSingleManager>();
                m_MapObjDict[m_MapObjList[i].transform.position] = dict;
                m_MapObjDict[m_MapObjList[i].transform.position][m_MapObjList[i].myConf.layerIndex] = m_MapObjList[i];
            }
            m_MapObjList[i].GetComponent<MapObjSingleManager>().ContinueEditor();
            GameCommon.SetObjOrder(m_MapObjList[i]);
            m_MapObjCountId = Mathf.Max(m_MapObjList[i].myData.OnlySceneId, m_MapObjCountId);
            if (m_MapObjList[i].myConf.GetId() == "Prop_024")//英雄
            {
                // RemoveObj with a null m_Hero does nothing, so the first hero simply becomes
                // current.
                RemoveObj(m_Hero, true);
                m_Hero = m_MapObjList[i];
                m_CountManager.HeroCount_Register();
            }
            if (m_MapObjList[i].myConf.GetId() == "Prop_025")//目标
            {
                RemoveObj(m_Target, true);
                m_Target = m_MapObjList[i];
                m_CountManager.TargetCount_Register();

            }
            if (m_MapObjList[i].myConf.GetId() == "Prop_022")//金币
            {
                GoldCount++;
                m_CountManager.GoldCount_Register();

            }
            // Unlike RegisterMapObjList, any Drop entry equal to Prop_022 counts here, not just
            // the first element from GameCommon.GetDrop.
            if (GetDrop(m_MapObjList[i].GetComponent<MapObjSingleManager>(), "Prop_022"))//Drop is gold
            {
                GoldCount++;
                m_CountManager.GoldCount_Register();
            }

            m_MapObjList[i].transform.SetParent(m_ObjParent);
            m_MapObjList[i].SetChildrenColor(ColorTag.Common);
            
        }

        for (int i = 0; i < m_MapObjList.Count; i++)
        {
            m_GroupManager.InitMapObj(m_MapObjList[i].GetComponent<MapObjSingleManager>());
        }


        m_MapObjCountId++;
    }

    /// <summary>
    /// Starter layout for a map with no save. The hero goes at (-0.5, -0.5), the target at (-0.5,
    /// 2.5) and three gold in a row at y -2.5, all at half-unit positions between the integer grid
    /// lines. Each object goes through RegisterObj, so each gold adds to GoldCount and ids come
    /// from the counter starting at 1.
    /// </summary>
    private void DontLoad()
    {
        MapObjSingleManager hero = CreateMapObjById(enMSObjID.Prop_024);
        hero.transform.position = new Vector3(-0.5f, -0.5f);
        RegisterObj(hero, false);
        m_Hero = hero;

        MapObjSingleManager target = CreateMapObjById(enMSObjID.Prop_025);
        target.transform.position = new Vector3(-0.5f, 2.5f);
        RegisterObj(target, false);
        m_Target = target;

        MapObjSingleManager gold = CreateMapObjById(enMSObjID.Prop_022);
        gold.transform.position = new Vector3(-0.5f, -2.5f);
        RegisterObj(gold, false);

        gold = CreateMapObjById(enMSObjID.Prop_022);
        gold.transform.position = new Vector3(-1.5f, -2.5f);
        RegisterObj(gold, false);

        gold = CreateMapObjById(enMSObjID.Prop_022);
        gold.transform.position = new Vector3(0.5f, -2.5f);
        RegisterObj(gold, false);

        
    }
   
    /// <summary>
    /// Logs the map name and switches to the editor scene.
    /// </summary>
    public static void Load()
    {
        Debug.Log("加载存档 _ :  " + GameSceneData._MapData.Name);
        GameSceneController.ExchangeScene(GameSceneController.SceneTag.EditorScene);
    }

    #region 测试用

    /// <summary>
    /// Lists .lmd files in the level folder, not the create folder. The file name without its
    /// four-character extension serves as name, map id and file name. Files whose name before the
    /// first underscore is not an integer are skipped, after LoadLevelDir has already read them.
    /// Example: "12_a.lmd" is kept as "12_a", and "a_12.lmd" is skipped.
    /// </summary>
    public static List<MapDirData> LoadSaveList()
    {
        System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(GameConst.GetLevelDataPath());
        List<MapDirData> Temp = new List<MapDirData>();
        foreach (System.IO.FileInfo fi in info.GetFiles("*.lmd"))
        {

            MapDirData mapdirdata = MapEditor.LoadLevelDir(fi.Name.Remove(fi.Name.Length - 4));

            mapdirdata.Name = fi.Name.Remove(fi.Name.Length - 4);  //加载文件名              
            string name = mapdirdata.Name;

            mapdirdata.mp.filename = name;

            string[] currentId = name.Split('_');

            mapdirdata.mp.lvname = name;
            mapdirdata.mp.mapid = name;

            int id = -1;
            if (!int.TryParse(currentId[0], out id))
            {
                continue;
            }

            mapdirdata.UserName = "Local";
            mapdirdata.HeadId = string.Empty;


            Temp.Add(mapdirdata);
        }
        return Temp;
    }
    #endregion

    #region 真用

    /// <summary>
    /// Lists .lmd files in the create folder as _MapDirData holding names only, without reading
    /// file contents. Unlike LoadSaveList, the whole name must be an integer: "105.lmd" is kept and
    /// "105_a.lmd" is skipped. An entry equal to one already listed is dropped.
    /// </summary>
    public static List<_MapDirData> LoadSaveList_Struct()
    {
        System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(GameConst.GetLevelDataPath_Create());
        List<_MapDirData> Temp = new List<_MapDirData>();
        foreach (System.IO.FileInfo fi in info.GetFiles("*.lmd"))
        {
            _MapDirData _mapdirdata = new _MapDirData()
            {
                mp = new MapProperty(),

                Name = fi.Name.Remove(fi.Name.Length - 4)
            };

            _mapdirdata.mp.mapid = _mapdirdata.Name;
            _mapdirdata.mp.lvname = _mapdirdata.Name;
            _mapdirdata.mp.filename = _mapdirdata.Name;

            

            int id = -1;
            if (!int.TryParse(_mapdirdata.Name, out id))
            {
                continue;
            }
            if (Temp.Contains(_mapdirdata))
            {
                continue;
            }
            Temp.Add(_mapdirdata);
        }
        return Temp;
    }
    #endregion

    /// <summary>
    /// Layer-1 objects are always allowed. Any other layer is refused on the cell each Prop_018
    /// faces: its position plus the offset GameCommon.EularToPos gives for its Zaxis. Vector3 ==
    /// compares with a small tolerance, unlike the dictionary keys.
    /// </summary>
    public bool JudgeProp_018(BaseMapObject obj)
    {
        if (obj.myConf.layerIndex == 1)
        {
            return true;
        }

        for (int i = 0; i < m_Prop_018.Count; i++)
        {
            if (m_Prop_018[i].transform.position + GameCommon.EularToPos(m_Prop_018[i].GetComponent<MapObjSingleManager>().Zaxis) == obj.transform.position)//是对应方位
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Same test for a layer and position not yet tied to an object.
    /// </summary>
    public bool JudgeProp_018(int layerIndex, Vector3 pos)
    {
        if (layerIndex == 1)
        {
            return true;
        }

        for (int i = 0; i < m_Prop_018.Count; i++)
        {
            if (m_Prop_018[i].transform.position + GameCommon.EularToPos(m_Prop_018[i].GetComponent<MapObjSingleManager>().Zaxis) == pos)//是对应方位
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Same test, skipping self, so a Prop_018 is not blocked by the cell it faces itself.
    /// </summary>
    public bool JudgeProp_018(int layerIndex, Vector3 pos, BaseMapObject self)
    {
        if (layerIndex == 1)
        {
            return true;
        }

        for (int i = 0; i < m_Prop_018.Count; i++)
        {
            if(self == m_Prop_018[i])
            {
                continue;
            }
            if (m_Prop_018[i].transform.position + GameCommon.EularToPos(m_Prop_018[i].GetComponent<MapObjSingleManager>().Zaxis) == pos)//是对应方位
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Checks layers 1 to 4 of obj's cell in that order. The first occupant whose dropOut list
    /// names obj's config id takes obj as its drop, stored as id, comma, StateId. GoldCount stays
    /// balanced: a previous gold drop is taken off and a new gold drop is added. Example: an
    /// occupant whose drop was "Prop_022,1" and receives another gold leaves GoldCount unchanged.
    /// The caller then destroys obj.
    /// </summary>
    private bool JudgeIsDrop(BaseMapObject obj)
    {
        if (!m_MapObjDict.ContainsKey(obj.transform.position))
        {
            return false;
        }
        for (int i = 1; i <= 4; i++)
        {
            if (m_MapObjDict[obj.transform.position].ContainsKey(i))
            {
                string[] dropOut = m_MapObjDict[obj.transform.position][i].myConf.dropOut.Split(',');
                for (int k = 0; k < dropOut.Length; k++)
                {
                    if (dropOut[k] == obj.myConf.GetId())
                    {

                        if (GameCommon.GetDrop(m_MapObjDict[obj.transform.position][i].GetComponent<MapObjSingleManager>().Drop)[0] == "Prop_022")
                        {
                            GoldCount--;
                            m_CountManager.GoldCount_Remove();
                        }

                        m_MapObjDict[obj.transform.position][i].GetComponent<MapObjSingleManager>().Drop = obj.myConf.GetId() + "," + obj.myData.StateId;

                        if (obj.myConf.GetId() == "Prop_022")
                        {
                            GoldCount++;
                            m_CountManager.GoldCount_Register();
                        }

                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Passed to GameCommon.DoubleMode in Update as its callback; it does nothing when the UI world
    /// has no map object UI manager.
    /// </summary>
    private void FlushMapObjUIDrag()
    {
        if (m_UIWorld.m_MapObjUIManager != null)
        {
            m_UIWorld.m_MapObjUIManager.SetDragPos();
        }
    }
}
