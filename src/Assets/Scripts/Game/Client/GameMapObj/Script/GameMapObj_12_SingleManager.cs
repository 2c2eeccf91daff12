/*
 * Wood map object. Anything colliding with it is attacked with the configured fightType unless
 * that is None, and the collision always returns true. GetAttack chooses a damage component by
 * property: fire or poison add GameAttackDelay, bomb or iron add GameAttackRight, and other
 * properties are refused. On death it spawns the wood effect five sorting steps below its sprite
 * and sends EventMapObjDie before the base Die.
 */
using UnityEngine;

/// <summary>
/// 地图组件-木头
/// 
/// </summary>
public class GameMapObj_12_SingleManager : MapObjSingleManager
{
    public override void init()
    {
        base.init();
    }

    public override bool Collision(BaseMapObject obj)
    {
        GameAttackProperty a = (GameAttackProperty)myConf.fightType;
        if (a != GameAttackProperty.None)
        {
            Attack(obj, a);
        }
        return true;
    }

    public override bool GetAttack(BaseMapObject source, GameAttackProperty property)
    {
        if (!GameCommon.IsCanHurtProperty(this, property))
        {
            return false;
        }
        GameAttack ga = null;
        Debug.Log(property);
        if(property == GameAttackProperty.fire || property == GameAttackProperty.poison)
        {
            ga = gameObject.AddComponent<GameAttackDelay>();

        }
        else if(property == GameAttackProperty.bomb || property == GameAttackProperty.iron)
        {
            ga = gameObject.AddComponent<GameAttackRight>();
        }

        // Any property other than those four leaves ga null, so the method returns false without
        // adding a component.
        if(ga == null)
        {
            return false;
        }
        ga.Init(property,source, this);
        return true;
    }

    public override void Die()
    {
        GameEffectSingleManager e = GameEffectController.CreateEffectById(this, GameEffectController.Tag.Effect_mutou);
        e.SetOrder(sprite.sortingOrder - 5);
        EventMapObjDie ed = new EventMapObjDie();
        ed.obj = this;
        ed.Send();
        base.Die();
    }
}
