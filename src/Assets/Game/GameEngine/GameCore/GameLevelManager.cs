/*
 * Holds every map object of the current level and answers which objects are at a point. Load takes
 * the level's object list from the play manager, finds the hero and indexes each object by its
 * OnlySceneId. CreateObjById adds objects later, and its overload that takes an id replaces an
 * existing object in place. Position queries either scan the whole list or read the cell buckets
 * in GamePlayManager.MapObjDic, and Update runs every object's MapObjUpdate only during play.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameLevelManager
{
    BaseMapObject hero;

    /// <summary>
    /// Highest OnlySceneId seen so far; the one-argument CreateObjById increments it to hand out
    /// fresh ids.
    /// </summary>
    public int onlySceneId = 0;

    //为了easyedit改为public
    public List<MapObjSingleManager> m_MapObjList;

    public Dictionary<int, MapObjSingleManager> m_MapObjMap = new Dictionary<int, MapObjSingleManager>();

    /// <summary>
    /// Shared result buffer for GetOnPointObjList_, reused on every call.
    /// </summary>
    List<MapObjSingleManager> temp = new List<MapObjSingleManager>();

    public void Init()
    {

        // Without map data Load is skipped and m_MapObjList stays null, so Update and the list
        // queries need Load to have run first.
        if (GameSceneData._MapData != null)
        {
            Load();
        }
    }


    public void Update()
    {
        if (!GamePlayManager.isInGame || GamePlayManager.GetInstance().m_State != GameState.en_play)
            return;

        for (int i = 0; i < m_MapObjList.Count; i++)
        {
                m_MapObjList[i].MapObjUpdate();
        }
    }


    public void Load()
    {
        MapData _md = GamePlayManager.GetInstance().md;

        // This is the same list object as the map data's objlist, so adding or removing here
        // changes that list too.
        m_MapObjList = _md.objlist;

        for (int i = 0; i < m_MapObjList.Count; i++)
        {
            MapObjSingleManager _o = m_MapObjList[i];
            GameCommon.SetObjOrder(_o);

            if (_o.myData.objID == enMSObjID.Prop_024)
            {//受难者
                // If several objects have this id, the last one becomes the hero; its move speed
                // is set to 0.1.
                hero = _o;
                hero.moveSpeed = 0.1f;
            }

            // Dictionary.Add throws on a repeated key, so OnlySceneIds in the map data must be
            // unique.
            this.m_MapObjMap.Add(_o.myData.OnlySceneId, _o);

            // For example, ids 3, 7 and 5 leave onlySceneId at 7, so the next created object gets
            // 8.
            onlySceneId = Mathf.Max(_o.myData.OnlySceneId, onlySceneId);
        }

        if (hero == null)
        {
            Debug.LogError("Can not find the hero!!!!");
        }

    }

    public BaseMapObject CreateObjById(enMSObjID objid)
    {
        MapObjSingleManager _bmo = BaseMapObject.CreateById(objid);
        _bmo.myData.Name = "" + objid;
        _bmo.myData.Scale = _bmo.transform.localScale;
        _bmo.myData.Rotation = _bmo.transform.eulerAngles;
        _bmo.init();
        GameCommon.SetObjOrder(_bmo);
        // The counter is incremented before it is assigned, so new ids continue above the highest
        // loaded id.
        onlySceneId++;
        _bmo.myData.OnlySceneId = onlySceneId;
        this.m_MapObjMap.Add(onlySceneId, _bmo);
        this.m_MapObjList.Add(_bmo);

        return _bmo;
    }

    /// <summary>
    /// onlySceneId为_baseData._onlySceneId
    /// </summary>
    public BaseMapObject CreateObjById(enMSObjID objid,int onlyid)
    {
        MapObjSingleManager _bmo = BaseMapObject.CreateById(objid);
        _bmo.myData.Name = "" + objid;
        _bmo.myData.Scale = _bmo.transform.localScale;
        _bmo.myData.Rotation = _bmo.transform.eulerAngles;
        _bmo.init();
        GameCommon.SetObjOrder(_bmo);

        _bmo.myData.OnlySceneId = onlyid;

        // An existing entry with this id is removed from the list and replaced in the map; the old
        // object itself is not destroyed here.
        if (this.m_MapObjMap.ContainsKey(onlyid))
        {
            this.m_MapObjList.Remove(this.m_MapObjMap[onlyid]);
            this.m_MapObjMap[onlyid] = _bmo;
        }
        else
        {
            this.m_MapObjMap.Add(onlyid, _bmo);
        }

        this.m_MapObjList.Add(_bmo);

        return _bmo;
    }

    public BaseMapObject GetHero(){

        return hero;
    }

    public List<MapObjSingleManager> GetOnPointObjList(Vector3 v3)
    {
        List<MapObjSingleManager> _l = new List<MapObjSingleManager>();

        if(!GamePlayManager.isInGame)
            return _l;

        for (int i = 0; i < this.m_MapObjList.Count; i++)
        {
            MapObjSingleManager _bmo = this.m_MapObjList[i];

            if (!_bmo.gameObject.activeSelf)
            {
                continue;
            }
            // A linear scan over active objects within 0.5 units of the point.
            if (Vector3.Distance(v3,_bmo.transform.position) < 0.5f)
            {
                _l.Add(_bmo);
            }
           
        }
        return _l;

    }

    public List<MapObjSingleManager> GetOnPointObjList_(Vector3 v3)
    {
        // The returned list is temp itself, so its contents change on the next call; copy it to
        // keep it.
        temp.Clear();

        Vector3 _n = GameCommon.PointToPoint(v3);
        Dictionary<Vector3, List<MapObjSingleManager>> _d = GamePlayManager.GetInstance().MapObjDic;

        // Only objects in the snapped cell's bucket are checked, unlike GetOnPointObjList, and
        // inactive objects are not skipped.
        if (_d.ContainsKey(_n))
        {
            List<MapObjSingleManager> _l = _d[_n];

            for (int i = 0; i < _l.Count; i++)
            {
                if (_l[i] != null)
                {
                    MapObjSingleManager _bmo = _l[i];

                    if (Vector3.Distance(v3, _bmo.transform.position) < 0.5f)
                    {
                        temp.Add(_bmo);
                    }

                }
            }
        }
        return temp;

    }

    // CHECK NEXT TARGET POSITION BY DIR
    public List<MapObjSingleManager> GetOnPointObjListByTargetMovePos(Vector3 v3, GameDir dir)
    {
        List<MapObjSingleManager> _l = new List<MapObjSingleManager>();
        if (!GamePlayManager.isInGame)
            return _l;
        for (int i = 0; i < this.m_MapObjList.Count; i++)
        {
            MapObjSingleManager _bmo = this.m_MapObjList[i];

            if (!_bmo.gameObject.activeSelf)
            {
                continue;
            }

            // 在动
            if (MoveTo.IsMoving(_bmo.transform))
            {
                // Moving objects going the same way as dir are left out; any other moving object
                // counts both at its destination and at the position it is leaving.
                if (dir == _bmo.moveDir)
                    continue;
                // 移动目标接近
                // 当前位置接近
                if (Vector3.Distance(v3, _bmo.targetPosition) < 0.5f || Vector3.Distance(v3, _bmo.oldPosition) < 0.5f)
                {
                    _l.Add(_bmo);
                }
            }
            else
            {
                if (Vector3.Distance(v3,_bmo.transform.position) < 0.5f)
                {
                    _l.Add(_bmo);
                }
            }
        }
        return _l;
    }

    /// <summary>
    /// 删除物体，解除注册
    /// </summary>
    public void DestoryObj(BaseMapObject obj)
    {
        // Only the list entry is removed; the id stays in m_MapObjMap, so GetObjById can still
        // return this object.
        m_MapObjList.Remove(obj.GetComponent<MapObjSingleManager>());
        obj.PlayerDie();
    }

    /// <summary>
    /// 通过id获取物体
    /// </summary>
    public MapObjSingleManager GetObjById(int id)
    {
        if (!m_MapObjMap.ContainsKey(id))
            return null;
        return m_MapObjMap[id];
    }

    /// <summary>
    /// 是否是Hero
    /// </summary>
    public bool IsHero(string id)
    {
        if (hero == null)
            return false;
        // Compares against the hero's config id, not its OnlySceneId.
        return id == hero.myConf.GetId();
    }


}
