/*
 * A placed map object that holds its level-editor settings, its movement setup, its drop on death
 * and its place in the cell occupancy map. In game, init sets the active state from Enable, adds a
 * two-point mover when allowed and registers the object in GamePlayManager.MapObjDic; outside the
 * game it returns early. The Register and Remove methods keep OldVec and NewVec as the cells the
 * object occupies, so a moving object can hold its current cell and its next cell at once.
 * Serialize and Deserialize must handle the fields in the same fixed order.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// map 中生成的一个物体
/// </summary>
public class MapObjSingleManager : BaseMapObject
{
    /// <summary>
    /// 是否生效
    /// </summary>
    public int Enable = 0;
    /// <summary>
    /// 层叠
    /// </summary>
    public int Zaxis = 0;
    /// <summary>
    /// 0是可以移动，1是不动
    /// </summary>
    public int IsMove = 0;
    /// <summary>
    /// 速度
    /// </summary>
    public float Speed = 1f;
    /// <summary>
    /// 死亡后掉落的item
    /// </summary>
    public string Drop;
    /// <summary>
    /// 方向
    /// </summary>
    public int Direction;
    /// <summary>
    /// 目标位置
    /// </summary>
    public Vector3 TargetPos;
    /// <summary>
    /// 连接物体
    /// </summary>
    public List<int> Link;

    /// <summary>
    /// Other OnlySceneIds this object is grouped with; isLink treats them the same as Link.
    /// </summary>
    public List<int> groupList;


    /// <summary>
    /// 路径list
    /// </summary>
    public List<Vector2> PathList;


    /// <summary>
    /// 特殊关卡终点需要的tag
    /// </summary>
    public string m_SpeTag = string.Empty;

    /// <summary>
    /// Hook for subclasses; Die calls it on a drop after copying m_SpeTag to it.
    /// </summary>
    public virtual void FlushSpeTag(){

    }

    /// <summary>
    /// 编辑数据的manager
    /// </summary>
    public EditorMapObjSingleManager m_EditorManager;

    /// <summary>
    /// 游戏数据的manager
    /// </summary>
    public GameMapObjSingleManager m_GameManager;

    /// <summary>
    /// Cell key of the position being left; it equals NewVec when the object is standing still.
    /// </summary>
    public Vector3 OldVec;

    /// <summary>
    /// 新的坐在位置表
    /// </summary>
    public Vector3 NewVec;

    public override void init()
    {
        base.init();

        if (!GamePlayManager.isInGame)
            return;

        // Enable 0 means active; any other value starts the object stopped.
        this.state = Enable == 0 ? true : false;

        // TargetPos is an offset, so the mover runs between the start and the start plus
        // TargetPos: start (2,3) with TargetPos (0,4) gives (2,3) and (2,7).
        if (this.IsMove == 0 && myConf.isMove == 1 && GamePlayManager.isInGame)
        {
            moveManager = this.gameObject.AddComponent<GameMapObjMoveManager>();
            List<Vector2> _pos = new List<Vector2>();
            _pos.Add(this.transform.position);
            _pos.Add(this.transform.position + this.TargetPos);

            moveManager.Init(this, _pos);

            if (this.state)
            {
                moveManager.StartMove();
            }
            else
            {
                moveManager.StopMove();
            }
        }

        // An empty drop or a Prop_023 drop gets no chip effect.
        if (GetComponent<MapObjSingleManager>().Drop != null && GetComponent<MapObjSingleManager>().Drop != string.Empty && GetComponent<MapObjSingleManager>().Drop != "Prop_023")
        {
            this.m_chipEffect = GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_Chip);
            this.m_chipEffect.transform.SetParent(this.transform);
        }

       


        if (GamePlayManager.isInGame)
        {
            RegisterMapObjDic();
        }

    }

    public bool isLink(int onlyId)
    {
        // A match in either Link or groupList counts as linked; both lists must be non-null.
        for (int i = 0; i < Link.Count; i++)
        {
            if (onlyId == Link[i])
                return true;
        }

        for (int i = 0; i < groupList.Count; i++)
        {
            if (onlyId == groupList[i])
                return true;
        }

        return false;
    }


    public override void Die()
    {

        // The drop reuses this object's OnlySceneId, so CreateObjById replaces this object in the
        // level's map and list. The first element of GetDrop must name an enMSObjID member, or
        // Enum.Parse throws.
        if (Drop != string.Empty)
        {
            //创建掉落的item
            BaseMapObject _drop = GamePlayManager.GetInstance().m_levelManager.CreateObjById((enMSObjID)System.Enum.Parse(typeof(enMSObjID), GameCommon.GetDrop(this.Drop)[0]), this.myData.OnlySceneId);
            _drop.transform.position = this.transform.position;

            GameCommon.SetObjOrder(_drop);

            ((MapObjSingleManager)_drop).m_SpeTag = this.m_SpeTag;
            ((MapObjSingleManager)_drop).FlushSpeTag();

            // Prop_022 drops get state 201 in story mode and state 1 otherwise; other drops take
            // their state from the second element of the drop string.
            if (_drop. myData.objID == enMSObjID.Prop_022)
            {
                if (GamePlayManager.playMode == enPlayMode.story)
                {
                    _drop.myData.StateId = 201;
                }
                else
                {
                    _drop.myData.StateId = 1;
                }
                _drop.m_AnimatorManager.PlayDefault();
            }
            else
            {
               
               
                    _drop.myData.StateId = int.Parse(GameCommon.GetDrop(this.Drop)[1]);
                    _drop.m_AnimatorManager.PlayDefault();
                
            }

            // Registers the drop in the cell of its new position, after it has been moved onto
            // this object.
            _drop.RegisterMapObjDic();
        }
        // These four ids also leave a smoke effect.
        if (myConf.GetId() == "Prop_005" ||
            myConf.GetId() == "Prop_012" ||
            myConf.GetId() == "Prop_014" ||
            myConf.GetId() == "Prop_016")
        {

            GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_smoke);

        }
        // base.Die runs last, after the drop exists.
        base.Die();
    }

    #region 序列化
    /// <summary>
    /// Floats are written as ints scaled by 1000, keeping three decimals and truncating toward
    /// zero: a Speed of 1.2345 is written as 1234 and read back as 1.234.
    /// </summary>
    public override void Serialize(DataStream writer)
    {
        base.Serialize(writer);
        writer.WriteSInt32(Enable);
        writer.WriteSInt32(Zaxis);
        writer.WriteSInt32(IsMove);
        writer.WriteSInt32((int)(Speed * 1000));
        writer.WriteString16(Drop);
        writer.WriteSInt32(Direction);

        writer.WriteSInt32((int)(TargetPos.x * 1000));
        writer.WriteSInt32((int)(TargetPos.y * 1000));
        writer.WriteSInt32((int)(TargetPos.z * 1000));

        // Lists are written as a count followed by the items; Link and groupList must not be null
        // here.
        writer.WriteSInt32(Link.Count);
        for (int i = 0; i < Link.Count; i++)
        {
            writer.WriteSInt32(Link[i]);
        }

        int _groupCount = groupList.Count;
        writer.WriteSInt32(_groupCount);
        for (int i = 0; i < _groupCount; i++)
        {
            writer.WriteSInt32(groupList[i]);
        }

        // Only Prop_032 objects carry a path string. Deserialize applies the same test, and the
        // two tests must agree or every later read shifts.
        if (this.myConf.GetId() == "Prop_032")
        {
            string _pathStr = RoseTool.ToObjPathList(PathList);
            writer.WriteString16(_pathStr);
        }
    }

    public override void Deserialize(DataStream reader)
    {
        base.Deserialize(reader);
        // New lists replace any earlier contents, so reading again does not append to old data.
        Link = new List<int>();
        groupList = new List<int>();
        Enable = reader.ReadSInt32();
        Zaxis = reader.ReadSInt32();
        IsMove = reader.ReadSInt32();
        Speed = reader.ReadSInt32() / 1000f;
        Drop = reader.ReadString16();
        Direction = reader.ReadSInt32();

        TargetPos.x = reader.ReadSInt32() / 1000f;
        TargetPos.y = reader.ReadSInt32() / 1000f;
        TargetPos.z = reader.ReadSInt32() / 1000f;

        int LinkCount = reader.ReadSInt32();
        for (int i = 0; i < LinkCount; i++)
        {
            Link.Add(reader.ReadSInt32());
        }

        int _groupCount = reader.ReadSInt32();
        for (int i = 0; i < _groupCount; i++)
        {
            groupList.Add(reader.ReadSInt32());
        }
        // Reads the path only when Serialize wrote one.
        if (this.myConf.GetId() == "Prop_032")
        {
            string _pathStr = reader.ReadString16();
            PathList = RoseTool.ToObjPathList(_pathStr);
        }

    }
    #endregion

    #region 编辑
    public void StartEditor()
    {
        m_EditorManager = new EditorMapObjSingleManager(this);

    }
    public void ContinueEditor()
    {
        m_EditorManager = new EditorMapObjSingleManager(this, 1);
    }
    #endregion

    #region 游戏

    public void StartPlay()
    {
        // The config id must name an enMSObjID member, or Enum.Parse throws.
        m_GameManager = GameMapObjSingleManager.GetSingle((enMSObjID)System.Enum.Parse(typeof(enMSObjID), this.myConf.GetId()), this);
    }

    #endregion

    /// <summary>
    /// 物体注册新地图
    /// </summary>
    public override bool RegisterMapObjDic()
    {

        // Removes the object from both earlier cells, then places it only in the current cell,
        // with OldVec and NewVec both set to that cell.
        Vector3 _newVec = GameCommon.PointToPoint(transform.position);

        if (GamePlayManager.GetInstance().MapObjDic.ContainsKey(OldVec))
            GamePlayManager.GetInstance().MapObjDic[OldVec].Remove(this);

        if (GamePlayManager.GetInstance().MapObjDic.ContainsKey(NewVec))
            GamePlayManager.GetInstance().MapObjDic[NewVec].Remove(this);

        OldVec = _newVec;
        NewVec = _newVec;

        if (GamePlayManager.GetInstance().MapObjDic.ContainsKey(NewVec))
        {
            GamePlayManager.GetInstance().MapObjDic[NewVec].Add(this);

        }
        else
        {
            List<MapObjSingleManager> _list = new List<MapObjSingleManager>();
            _list.Add(this);
            // A missing bucket is created on first use; buckets that become empty stay in the
            // dictionary.
            GamePlayManager.GetInstance().MapObjDic.Add(NewVec, _list);
        }

        return true;
    }

    /// <summary>
    /// 物体注册新地图
    /// </summary>
    public  void RegisterMapObjDic_tp(Vector3 _next)
    {
        // Works like RegisterMapObjDic, but the object is added only to the given _next cell,
        // which is used without snapping, while OldVec records the current cell.
        Vector3 _newVec = GameCommon.PointToPoint(transform.position);

        if (GamePlayManager.GetInstance().MapObjDic.ContainsKey(OldVec))
            GamePlayManager.GetInstance().MapObjDic[OldVec].Remove(this);

        if (GamePlayManager.GetInstance().MapObjDic.ContainsKey(NewVec))
            GamePlayManager.GetInstance().MapObjDic[NewVec].Remove(this);

        OldVec = _newVec;
        NewVec = _next;
        if (GamePlayManager.GetInstance().MapObjDic.ContainsKey(NewVec))
        {
            GamePlayManager.GetInstance().MapObjDic[NewVec].Add(this);

        }
        else
        {
            List<MapObjSingleManager> _list = new List<MapObjSingleManager>();
            _list.Add(this);
            GamePlayManager.GetInstance().MapObjDic.Add(NewVec, _list);
        }

    }

    /// <summary>
    /// 物体注册预先map的位置
    /// </summary>
    public override bool RegisterNextMapObjDic()
    {


        // Places the object in both its current cell and the cell one step away in moveDir, so
        // position queries find it in both during a move.
        Vector3 _newVec = GameCommon.PointToPoint(transform.position + GameCommon.GetMovePosByDir(moveDir));
        Vector3 _oldVec = GameCommon.PointToPoint(transform.position);

        if (GamePlayManager.GetInstance().MapObjDic.ContainsKey(OldVec))
        {
            GamePlayManager.GetInstance().MapObjDic[OldVec].Remove(this);
        }

        if (GamePlayManager.GetInstance().MapObjDic.ContainsKey(NewVec))
        {
            GamePlayManager.GetInstance().MapObjDic[NewVec].Remove(this);
        }

        OldVec = _oldVec;
        NewVec = _newVec;

        if (GamePlayManager.GetInstance().MapObjDic.ContainsKey(OldVec))
        {
            GamePlayManager.GetInstance().MapObjDic[OldVec].Add(this);

        }
        else
        {
            List<MapObjSingleManager> _list = new List<MapObjSingleManager>();
            _list.Add(this);
            GamePlayManager.GetInstance().MapObjDic.Add(OldVec, _list);
        }

        if (GamePlayManager.GetInstance().MapObjDic.ContainsKey(NewVec))
        {
            GamePlayManager.GetInstance().MapObjDic[NewVec].Add(this);
        }
        else
        {
            List<MapObjSingleManager> _list = new List<MapObjSingleManager>();
            _list.Add(this);
            GamePlayManager.GetInstance().MapObjDic.Add(NewVec, _list);
        }

        return true;
    }

    /// <summary>
    /// 物体移除当前位置
    /// </summary>
    public override bool RemoveMapObjDic()
    {
        // Starts at 1 and drops by one for each missing bucket: if one or both buckets exist the
        // result is true, and if neither exists it is false. OldVec and NewVec are not changed.
        int _remain = 1;

        if (GamePlayManager.GetInstance().MapObjDic.ContainsKey(NewVec))
        {
            GamePlayManager.GetInstance().MapObjDic[NewVec].Remove(this);
        }
        else
        {
            _remain--;
        }

        if (GamePlayManager.GetInstance().MapObjDic.ContainsKey(OldVec))
        {
            GamePlayManager.GetInstance().MapObjDic[OldVec].Remove(this);
        }
        else
        {
            _remain--;
        }

        return _remain >= 0;
    }

    /// <summary>
    /// 物体移除旧的位置
    /// </summary>
    /// <returns></returns>
    public override bool RemovePriorMapObjDic()
    {
        // Frees the old cell only if the object is still in it and it differs from NewVec, then
        // sets OldVec to NewVec; otherwise it changes nothing and returns false.
        if (GamePlayManager.GetInstance().MapObjDic.ContainsKey(OldVec) &&
            GamePlayManager.GetInstance().MapObjDic[OldVec].Contains(this) &&
            OldVec != NewVec)
        {
            GamePlayManager.GetInstance().MapObjDic[OldVec].Remove(this);
            OldVec = NewVec;
        }
        else
            return false;
        return true;
    }
}
