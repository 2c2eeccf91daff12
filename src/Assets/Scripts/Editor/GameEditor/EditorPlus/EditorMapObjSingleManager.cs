/*
 * Editor-side helper wrapped around each placed map object's MapObjSingleManager. It resets the
 * object's editable fields, finds the Model renderer and the optional Shadow renderer, and picks
 * the default animation from the object's config id. Register decides whether a newly placed
 * object may stay. For Prop_004 it looks for a free neighbouring cell, spawns a second Prop_004
 * there and pairs the two in the group manager. For Prop_018 it keeps or turns its facing so the
 * cell in front is free, and removes the object when no direction works. The Send*Message methods
 * keep linked Prop_006 group lists in step, while ExChangeState, ExchangeEnable and Logic_Update
 * adjust state, animation and shadow order afterwards.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 添加物体时，每一个物体自动带有的管理器，因为这里的回掉与变量都没有统一化
/// </summary>
public class EditorMapObjSingleManager
{

    /// <summary>
    /// The wrapped runtime object. Every member reads or writes its config, data and editable
    /// fields, so the constructors throw if it is null.
    /// </summary>
    public MapObjSingleManager m_Manager;

    /// <summary>
    /// Taken from m_Manager.AnimatorManager. PlayDefault and ExchangeEnable use it to play the
    /// object's animations.
    /// </summary>
    public GameMapObj_AnimatorManager m_Animator;

    /// <summary>
    /// Renderer of the required Model child. The constructors call GetComponent on the result of
    /// Transform.Find("Model") with no null check, so an object without that child throws here.
    /// </summary>
    public SpriteRenderer m_Model;

    /// <summary>
    /// Renderer of the optional Shadow child. It stays null when the object has none, and every use
    /// in this class checks for null first.
    /// </summary>
    public SpriteRenderer m_Shadow;


    /// <summary>
    /// Constructor for a freshly added object. m_Manager must be set before Init, and Init must run
    /// before PlayDefault, because PlayDefault reads the Zaxis and IsMove values that Init resets.
    /// StateId is set to 1 before PlayDefault, which may then replace it with 201 for Prop_001.
    /// </summary>
    public EditorMapObjSingleManager(MapObjSingleManager manager)
    {
        m_Manager = manager;
        Init();
        m_Animator = m_Manager.AnimatorManager;
        m_Model = m_Manager.transform.Find("Model").GetComponent<SpriteRenderer>();
        if(m_Manager.transform.Find("Shadow")!=null)
        {
            m_Shadow = m_Manager.transform.Find("Shadow").GetComponent<SpriteRenderer>();
        }
        m_Manager.myData.StateId = 1;
        PlayDefault();

        if (m_Manager.myConf.GetId() == "Prop_003")
        {
            m_Animator.Play(AnimatorTag.Open);
        }
    }

    /// <summary>
    /// Overload that skips Init and the StateId reset, so the object's current Enable, Zaxis,
    /// IsMove, Link, groupList and StateId are kept. The int parameter only selects this overload
    /// and is never read.
    /// </summary>
    public EditorMapObjSingleManager(MapObjSingleManager manager,int i)
    {
        m_Manager = manager;
        m_Animator = m_Manager.AnimatorManager;
        m_Model = m_Manager.transform.Find("Model").GetComponent<SpriteRenderer>();
        if (m_Manager.transform.Find("Shadow") != null)
        {
            m_Shadow = m_Manager.transform.Find("Shadow").GetComponent<SpriteRenderer>();
        }
        PlayDefault();
    }

    /// <summary>
    /// Accepts or rejects a just-placed object. Only Prop_004 and Prop_018 are handled here;
    /// objects with any other id are neither registered nor removed by this method.
    /// </summary>
    public void Register()
    {
        if(m_Manager.myConf.GetId()=="Prop_004")
        {
            // When GameEditorManager.JudgeProp_018 rejects the manager, the object is removed with
            // the true flag and the neighbour search never runs.
            if (!GameEditorManager.GetInstance().JudgeProp_018(m_Manager))
            {
                GameEditorManager.GetInstance().RemoveObj(m_Manager, true);
                return;
            }
            // p is the first neighbour offset that passed JudgeDirPos_004. The zero vector equals
            // default(Vector3) and means none of the four cells was usable.
            Vector3 p = JudgeProp_004();
            if (p == default(Vector3))
            {
                GameEditorManager.GetInstance().RemoveObj(m_Manager, true);
            }
            else
            {
                GameEditorManager.GetInstance().RegisterObj(m_Manager, string.Empty);
                // The partner is created and moved one cell over. For example, an object at (3,5)
                // with p = (1,0) gets its partner at (4,5), and both are registered with an empty
                // string.
                MapObjSingleManager anotherEditorn =  (GameEditorManager.CreateMapObjById(enMSObjID.Prop_004)).GetComponent<MapObjSingleManager>();
                anotherEditorn.transform.position = m_Manager.transform.position + p;
                GameEditorManager.GetInstance().RegisterObj(anotherEditorn, string.Empty);

				// Both Link lists are emptied before grouping. Each object is then registered in
				// m_GroupManager against the other, once in each direction.
				m_Manager.Link.Clear ();
				anotherEditorn.Link.Clear ();

				GameEditorManager.GetInstance ().m_GroupManager.Register (m_Manager, anotherEditorn);
				GameEditorManager.GetInstance ().m_GroupManager.Register (anotherEditorn, m_Manager);
            }
        }
        else if (m_Manager.myConf.GetId() == "Prop_018")
        {
            if (!GameEditorManager.GetInstance().JudgeProp_018(m_Manager))
            {
                GameEditorManager.GetInstance().RemoveObj(m_Manager, true);
                return;
            }
            // If the cell the current Zaxis faces is usable, the object is registered with its
            // facing unchanged and no search is done.
            if (JudgeDefaultPos_018())
            {
                GameEditorManager.GetInstance().RegisterObj(m_Manager, string.Empty);
                return;
            }
            // Otherwise the four directions are tried in the order right, down, left, up. The
            // first usable one becomes the new facing.
            Vector3 p = JudgeProp_018();
            if (p == default(Vector3))
            {
                GameEditorManager.GetInstance().RemoveObj(m_Manager, true);
            }
            else
            {
                GameEditorManager.GetInstance().RegisterObj(m_Manager, string.Empty);
                // GameCommon.PosToEular turns the chosen offset into the angle stored in Zaxis.
                m_Manager.Zaxis = GameCommon.PosToEular(p);
            }
        }
    }

    /// <summary>
    /// Returns the first offset among (1,0), (0,-1), (-1,0) and (0,1) that JudgeDirPos_004 accepts.
    /// When none is accepted it returns (0,0), which Register treats as no room.
    /// </summary>
    private Vector3 JudgeProp_004()
    {
        if (JudgeDirPos_004(new Vector3(1, 0))) { return new Vector3(1, 0); }
        if (JudgeDirPos_004(new Vector3(0, -1))) { return new Vector3(0, -1); }
        if (JudgeDirPos_004(new Vector3(-1, 0))) { return new Vector3(-1, 0); }
        if (JudgeDirPos_004(new Vector3(0, 1))) { return new Vector3(0, 1); }
        return new Vector3(0, 0);
    }

    /// <summary>
    /// Tests the cell at position plus dir. GameEditorManager.JudgeProp_018 with 2 must pass first.
    /// A cell missing from m_MapObjDict counts as free. An entry under key 1 must pass
    /// GameCommon.JudgeIsLoad with 2 on its isLoad config. Any entry under key 2, 3 or 4 blocks the
    /// cell.
    /// </summary>
    private bool JudgeDirPos_004(Vector3 dir)
    {
        if (!GameEditorManager.GetInstance().JudgeProp_018(2, m_Manager.transform.position + dir))
        {
            return false;
        }
        if (!GameEditorManager.GetInstance().m_MapObjDict.ContainsKey(m_Manager.transform.position + dir))
        {
            return true;
        }
        // An entry under key 1 does not block on its own; only its isLoad value decides.
        if (GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir].ContainsKey(1))
        {
            if (!GameCommon.JudgeIsLoad(2, GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir][1].myConf.isLoad))
            {
                return false;
            }
        }
        if (GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir].ContainsKey(2))
        {
            return false;
        }
        if (GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir].ContainsKey(3))
        {
            return false;
        }
        if (GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir].ContainsKey(4))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 判断例子默认位置是否有障碍物
    /// </summary>
    /// <returns></returns>
    private bool JudgeDefaultPos_018()
    {
        // EularToPos turns the current Zaxis angle into the offset of the faced cell. A cell
        // absent from m_MapObjDict counts as clear; otherwise JudgeDirPos_018 decides.
        if (GameEditorManager.GetInstance().m_MapObjDict.ContainsKey(m_Manager.transform.position + GameCommon.EularToPos(m_Manager.Zaxis)))
        {
            if (JudgeDirPos_018(GameCommon.EularToPos(m_Manager.Zaxis)))
            {
                return true;
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Uses the same right, down, left, up order as JudgeProp_004 and the same zero-vector result
    /// when nothing fits, but tests cells with JudgeDirPos_018.
    /// </summary>
    private Vector3 JudgeProp_018()
    {
        if (JudgeDirPos_018(new Vector3(1, 0)))     { return new Vector3(1, 0); }
        if (JudgeDirPos_018(new Vector3(0, -1)))    { return new Vector3(0, -1); }
        if (JudgeDirPos_018(new Vector3(-1, 0)))    { return new Vector3(-1, 0); }
        if (JudgeDirPos_018(new Vector3(0, 1)))     { return new Vector3(0, 1); }
        return new Vector3(0, 0);
    }

    /// <summary>
    /// Same cell test as JudgeDirPos_004, except that 4 is passed instead of 2 to both
    /// JudgeProp_018 and JudgeIsLoad.
    /// </summary>
    private bool JudgeDirPos_018(Vector3 dir)
    {
        if (!GameEditorManager.GetInstance().JudgeProp_018(4, m_Manager.transform.position + dir))
        {
            return false;
        }
        if (!GameEditorManager.GetInstance().m_MapObjDict.ContainsKey(m_Manager.transform.position + dir))
        {
            return true;
        }
        if (GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir].ContainsKey(1))
        {
            if (!GameCommon.JudgeIsLoad(4, GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir][1].myConf.isLoad))
            {
                return false;
            }
        }
        if (GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir].ContainsKey(2))
        {
            return false;
        }
        if (GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir].ContainsKey(3))
        {
            return false;
        }
        if (GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir].ContainsKey(4))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Public form of JudgeDirPos_018 that also passes m_Manager to
    /// GameEditorManager.JudgeProp_018. The remaining checks on m_MapObjDict are identical.
    /// </summary>
    public bool JudgeDirPos_018_Self(Vector3 dir)
    {
        if (!GameEditorManager.GetInstance().JudgeProp_018(4, m_Manager.transform.position + dir,m_Manager))
        {
            return false;
        }
        if (!GameEditorManager.GetInstance().m_MapObjDict.ContainsKey(m_Manager.transform.position + dir))
        {
            return true;
        }
        if (GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir].ContainsKey(1))
        {
            if (!GameCommon.JudgeIsLoad(4, GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir][1].myConf.isLoad))
            {
                return false;
            }
        }
        if (GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir].ContainsKey(2))
        {
            return false;
        }
        if (GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir].ContainsKey(3))
        {
            return false;
        }
        if (GameEditorManager.GetInstance().m_MapObjDict[m_Manager.transform.position + dir].ContainsKey(4))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Keeps the shadow one sorting step under the model; for example, a model at order 12 puts the
    /// shadow at 11. The value is recomputed on every call, so the shadow follows later changes to
    /// the model's order.
    /// </summary>
    public void Logic_Update()
    {
        if (m_Shadow != null)
        {
            m_Shadow.sortingOrder = m_Model.sortingOrder - 1;
        }
    }

    /// <summary>
    /// 更改状态
    /// </summary>
    /// <param name="i">0,1,101</param>
    public void ExChangeState(int i)
    {
        // Stores the new state id and replays the default animation. For Prop_001 with IsMove 0
        // and a shadow present, PlayDefault overwrites the id with 201.
        m_Manager.myData.StateId = i;
        PlayDefault();
    }

    /// <summary>
    /// 基础动画播放规则
    /// </summary>
    public void PlayDefault()
    {
        // For Prop_001, IsMove 0 forces StateId 201 and the floor_2_shadow sprite, while IsMove 1
        // uses floor_1_shadow. A sprite is only swapped when ResObjManager holds it, and both
        // branches need a Shadow child.
        if (m_Manager.myConf.GetId() == "Prop_001")
        {
            if (m_Manager.IsMove == 0 && m_Shadow != null)
            {
                m_Manager.myData.StateId = 201;
                if (ResObjManager.GetInstance().m_PropDic.ContainsKey("Prop_001") && ResObjManager.GetInstance().m_PropDic["Prop_001"].ContainsKey("floor_2_shadow"))
                {
                    m_Shadow.sprite = ResObjManager.GetInstance().m_PropDic["Prop_001"]["floor_2_shadow"];
                }
            }
            else if(m_Manager.IsMove ==1 && m_Shadow != null)
            {
                if (ResObjManager.GetInstance().m_PropDic.ContainsKey("Prop_001") && ResObjManager.GetInstance().m_PropDic["Prop_001"].ContainsKey("floor_1_shadow"))
                {
                    m_Shadow.sprite = ResObjManager.GetInstance().m_PropDic["Prop_001"]["floor_1_shadow"];
                }
            }
            m_Animator.PlayDefault();
        }
        else if(m_Manager.myConf.GetId()=="Prop_024")
        {
            // Prop_024 takes its idle facing from Zaxis: 0 is up, 90 right, 180 down and 270 left.
            // Any other angle plays no animation at all.
            switch(m_Manager.Zaxis)
            {
                case 0:
                    m_Animator.Play(Role_Act.Idle, GameDir.Up);break;
                case 90:
                    m_Animator.Play(Role_Act.Idle, GameDir.Right);break;
                case 180:
                    m_Animator.Play(Role_Act.Idle, GameDir.Down);break;
                case 270:
                    m_Animator.Play(Role_Act.Idle, GameDir.Left);break;
                default:break;
            }
        }
        else if (m_Manager.myConf.GetId() == "Prop_020" || m_Manager.myConf.GetId() == "Prop_022" || m_Manager.myConf.GetId() == "Prop_023")
        {
            // These ids use the Open animation as their resting look instead of the animator's
            // default.
            m_Animator.Play(AnimatorTag.Open);
        }
        else if (m_Manager.myConf.GetId() == "Prop_003" || m_Manager.myConf.GetId() == "Prop_006")
        {
            m_Animator.Play(AnimatorTag.Open);
        }
        else
        {
            m_Animator.PlayDefault();
        }
    }

    /// <summary>
    /// Does nothing unless the value changes. A value of 0 plays Open and calls ChangeEnable(true);
    /// any other value plays Close and calls ChangeEnable(false).
    /// </summary>
    public void ExchangeEnable(int Enable)
    {
        if(Enable!=m_Manager.Enable)
        {
            m_Manager.Enable = Enable;
            if (Enable == 0)
            {
                m_Animator.Play(AnimatorTag.Open);
                m_Manager.ChangeEnable(true);
            }
            else
            {
                m_Animator.Play(AnimatorTag.Close);
                m_Manager.ChangeEnable(false);
            }
        }
    }

    /// <summary>
    /// Removes this object's OnlySceneId from the groupList of every linked Prop_006 that contains
    /// it. Prop_001 and Prop_002 skip this, and link ids that GetMapObjByOnlyId cannot resolve are
    /// passed over.
    /// </summary>
    public void SendDeleteMessage()
    {
        if (m_Manager.myConf.GetId() == "Prop_001" || m_Manager.myConf.GetId() == "Prop_002")
        {
            return;
        }
        for (int i = 0; i < m_Manager.Link.Count; i++)
        {
            MapObjSingleManager e = GameEditorManager.GetInstance().GetMapObjByOnlyId(m_Manager.Link[i]);
            if (e != null)
            {
                if (e.myConf.GetId() == "Prop_006" && e.groupList.Contains(m_Manager.myData.OnlySceneId))
                {
                    e.groupList.Remove(m_Manager.myData.OnlySceneId);
                }
            }
        }
    }

    /// <summary>
    /// Adds this object's OnlySceneId to the groupList of a linked Prop_006, skipping Prop_001 and
    /// Prop_002 senders. List.Add does not check for an existing entry, so two calls for the same
    /// link store the id twice.
    /// </summary>
    public void SendRegisterMessage(MapObjSingleManager link)
    {
        if (m_Manager.myConf.GetId() == "Prop_001" || m_Manager.myConf.GetId() == "Prop_002")
        {
            return;
        }
        if (link != null)
        {
            if (link.myConf.GetId() == "Prop_006")
            {
                link.groupList.Add(m_Manager.myData.OnlySceneId);
            }
        }
    }

    /// <summary>
    /// Counterpart of SendRegisterMessage. List.Remove drops only the first occurrence of the id
    /// from the Prop_006 groupList.
    /// </summary>
    public void SendRemoveMessage(MapObjSingleManager link)
    {
        if (m_Manager.myConf.GetId() == "Prop_001" || m_Manager.myConf.GetId() == "Prop_002")
        {
            return;
        }
        if (link != null)
        {
            if (link.myConf.GetId() == "Prop_006")
            {
                if (link.groupList.Contains(m_Manager.myData.OnlySceneId))
                {
                    link.groupList.Remove(m_Manager.myData.OnlySceneId);
                }
            }
        }
    }

    /// <summary>
    /// 初始化基础数据
    /// </summary>
    public void Init()
    {
        // Resets the editable fields. Enable becomes 0 (the value ExchangeEnable pairs with
        // ChangeEnable(true)), Zaxis 0, IsMove 1, Speed 1, Drop empty, Direction 0, TargetPos
        // zero, and Link and groupList become new empty lists. Prop_024 starts at Zaxis 90, which
        // PlayDefault shows as facing right.
        m_Manager.Enable = 0;
        m_Manager.Zaxis = 0;
        m_Manager.IsMove = 1;
        m_Manager.Speed = 1;
        m_Manager.Drop = string.Empty;
        m_Manager.Direction = 0;
        m_Manager.TargetPos = Vector2.zero;
        m_Manager.Link = new List<int>();
        m_Manager.groupList = new List<int>();
        if (m_Manager.myConf.GetId() == "Prop_024")
        {
            m_Manager.Zaxis = 90;
        }
    }

    public void Check()
    {
        // Writes the editable fields to the Unity console with one Debug.Log call each.
        Debug.Log(m_Manager.Enable);
        Debug.Log(m_Manager.Zaxis);
        Debug.Log(m_Manager.Speed);
        Debug.Log(m_Manager.Drop);
        Debug.Log(m_Manager.Direction);
        Debug.Log(m_Manager.TargetPos);
        Debug.Log(m_Manager.Link);
    }

    public static void Register(BaseMapObject obj)
    {

    }
}
