/*
 * Bomb map object. The first collision after a move arms it and attaches bomb and timer effects,
 * and MapObjUpdate then adds frame time until bombTime is reached and explodes. A hurt whose
 * property GameCommon.IsCanHurtProperty accepts explodes it at once. Bomb attacks a five-cell
 * cross with the config's fightType, skipping itself, calls SetScarEffect on every Prop_001 in its
 * own cell, and then dies.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 地图组件-炸弹
/// 
/// </summary>
public class GameMapObj_10_SingleManager : MapObjSingleManager
{
    /// <summary>
    /// 激活状态
    /// </summary>
    bool isActivity = false;

    /// <summary>
    /// 计数
    /// </summary>
    float timeCount = 0;

    /// <summary>
    /// 炸弹如果被激活的延迟爆炸时间
    /// </summary>
    float bombTime = 3;

    /// <summary>
    /// Effects are created only while the bomb is still unarmed, so later collisions change
    /// nothing. The method always returns false.
    /// </summary>
    public override bool AfterMoveCollision(BaseMapObject obj)
    {
        if (!isActivity)
        {
            GameEffectSingleManager m_effect = GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_bomb_01);
            m_effect.transform.SetParent(transform);
            Destroy(m_effect, 3f);
            m_effect = GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_Time);
            m_effect.transform.SetParent(transform);
            Destroy(m_effect, 3f);
        }
        isActivity = true;
        return false;
    }

    public override void MapObjUpdate()
    {
        if (isActivity)
        {
            // The timeCount < bombTime guard makes the timer call Bomb only once. After crossing 3
            // seconds, which takes about 150 frames at 0.02 s each, the count stays at or above
            // bombTime.
            if (timeCount < bombTime)
            {
                timeCount += Time.deltaTime;
                if (timeCount >= bombTime)
                {
                    Bomb();
                }
            }
        }
    }

    public override void Hurt(GameAttack ga)
    {
        // A hurt whose property IsCanHurtProperty refuses is ignored, and the bomb stays as it is.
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
        // With i from 0 to 2, the offsets (-1,0), (0,0), (1,0) and (0,-1), (0,0), (0,1) cover
        // left, centre, right, below and above. The centre cell is attacked once per arm.
        for (int i = 0; i < 3; i++)
        {
            Vector3 pos = transform.position + new Vector3(-1, 0) + new Vector3(i,0);
            AttackByPos(pos);
            pos = transform.position + new Vector3(0, -1) + new Vector3(0,i);
            AttackByPos(pos);
        }
        // Every Prop_001 in the bomb's own cell gets its scar effect through its
        // GameMapObj_1_SingleManager component.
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
        // The config's fightType is cast to the attack property. Objects sharing this bomb's
        // OnlySceneId are skipped, so the bomb does not attack itself.
        GameAttackProperty a = (GameAttackProperty)myConf.fightType;
        List<MapObjSingleManager> objList = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(targetPos);
        for (int i = 0; i < objList.Count; i++)
        {
            if(objList[i].myData.OnlySceneId == myData.OnlySceneId)
            {
                continue;
            }
            Attack(objList[i], a);
        }
    }
}
