/*
 * Steel ball map object. Collision returns true only while state is set and the config's
 * islevitate is 1. A hurt whose property IsCanHurtProperty accepts makes it explode with the same
 * steps as the bomb type. It attacks the five-cell cross around it with its fightType, calls
 * SetScarEffect on every Prop_001 in its own cell, and then dies.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 地图组件-钢球
/// </summary>
public class GameMapObj_11_SingleManager : MapObjSingleManager
{
    public override bool Collision(BaseMapObject obj)
    {
        // While state is false the ball never reports a collision, whatever its config says.
        if (!state)
        {
            return false;
        }
        if(myConf.islevitate == 1)
        {
            return true;
        }
        return false;
    }

    public override void Hurt(GameAttack ga)
    {
        if (!GameCommon.IsCanHurtProperty(this, ga.GetProperty()))
        {
            return;
        }
        Bomb();
    }

    /// <summary>
    ///爆炸逻辑
    /// </summary>
    public void Bomb()
    {
        Destroy(GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_bomb).gameObject, 2f);
        // Offsets from -1 to 1 on each axis cover left, centre and right, then below, centre and
        // above, so the centre is attacked twice.
        for (int i = 0; i < 3; i++)
        {
            Vector3 pos = transform.position + new Vector3(-1, 0) + new Vector3(i, 0);
            AttackByPos(pos);
            pos = transform.position + new Vector3(0, -1) + new Vector3(0, i);
            AttackByPos(pos);
        }
        List<MapObjSingleManager> objList = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(transform.position);
        for (int i = 0; i < objList.Count; i++)
        {
            if (objList[i].myConf.GetId() == "Prop_001")
            {
                objList[i].GetComponent<GameMapObj_1_SingleManager>().SetScarEffect();
            }
        }

        Die();
    }

    public void AttackByPos(Vector3 targetPos)
    {
        // Skips any object with this ball's OnlySceneId so the explosion does not attack the ball
        // itself.
        GameAttackProperty a = (GameAttackProperty)myConf.fightType;
        List<MapObjSingleManager> objList = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(targetPos);
        for (int i = 0; i < objList.Count; i++)
        {
            if (objList[i].myData.OnlySceneId == myData.OnlySceneId)
            {
                continue;
            }
            Attack(objList[i], a);
        }
    }
}
