/*
 * Behaviour object attached to a map object's MapObjSingleManager. The constructor stores the
 * manager and then calls the virtual Init hook. GetSingle is a factory keyed by enMSObjID that
 * maps every listed id, and any unlisted id through the default branch and the return after the
 * switch, to a plain GameMapObjSingleManager. Giving one id its own behaviour therefore means
 * changing that id's case to construct a different type.
 */
using UnityEngine;
using FairyGUI;


/// <summary>
/// 地图组件行为
/// </summary>
public class GameMapObjSingleManager : BaseGameObject
{
    public MapObjSingleManager m_Manager;

    /// <summary>
    /// m_Manager is assigned before Init so an overriding Init can read it. In C#, an override
    /// called here runs before the derived class's constructor body.
    /// </summary>
    public GameMapObjSingleManager(MapObjSingleManager manager)
    {
        m_Manager = manager;
        Init();
	}

    /// <summary>
    /// Empty hook for per-type setup, run once from the constructor.
    /// </summary>
    public virtual void Init()
    {
        
    }

    /// <summary>
    /// Every case, the default branch and the final return all build the same base type, so the
    /// result never depends on tag.
    /// </summary>
    public static GameMapObjSingleManager GetSingle(enMSObjID tag, MapObjSingleManager manager)
    {
        switch (tag)
        {
            case enMSObjID.Prop_null:return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_001: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_002: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_003: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_004: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_005: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_006: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_007: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_008: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_009: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_010: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_011: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_012: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_013: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_014: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_015: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_016: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_017: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_018: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_019: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_020: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_021: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_022: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_023: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_024: return new GameMapObjSingleManager(manager);
            case enMSObjID.Prop_025: return new GameMapObjSingleManager(manager);
            default:break;
        }
        return new GameMapObjSingleManager(manager);
    }
}
