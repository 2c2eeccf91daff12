/*
 * Bullet fired from a parent object. SrateMove places it one tile ahead of the parent in movedir
 * and starts stepping one tile at a time at speed 2.5. Each finished step lowers movedis and
 * either dies at zero or steps again. Each update, FindAtkTarget checks the current tile for
 * map-layer objects other than the parent and itself, attacks them until one attack succeeds, then
 * plays a sound and an effect and dies.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameMapObj_26_SingleManager : MapObjSingleManager
{
    GameDir movedir;
    int movedis;
    BaseMapObject parent;
    GameEffectSingleManager effect;//特效

    public override void init()
    {
        base.init();
        effect = transform.Find("effect_Bullet").GetComponent<GameEffectSingleManager>();
    }
    /// <summary>
    /// Trace with movedis 3: the bullet starts at parent+1 and moves to +2, +3 and +4, then dies,
    /// so at least one step always happens.
    /// </summary>
    public void SrateMove(BaseMapObject parent, GameDir movedir, int movedis)
    {
        this.movedir = movedir;
        this.movedis = movedis;
        this.parent = parent;
        transform.position = parent.transform.position + GameCommon.GetMovePosByDir(movedir);
        moveSpeed = 2.5f;
        MoveByDirection(movedir, 0);
        SetOrder();
    }
    public override void MapObjUpdate()
    {
        FindAtkTarget();
    }
    public override bool MoveByDirection(GameDir dir, int force)
    {
        Vector3 endPos = GameCommon.PointToPoint(transform.position + GameCommon.GetMovePosByDir(dir));
        // For a distance of 1 at speed 2.5, one step takes 0.4 s.
        float time = Vector3.Distance(transform.position, endPos) / moveSpeed;
        // force is ignored and nothing is checked at the destination; the step always returns
        // true.
        var temp = MoveTo.Move(this, time, transform.position, endPos);
        temp.SetMoveFinishedDelegate(MoveFinished);
        return true;
    }
    /// <summary>
    /// 设置层级
    /// </summary>
    public void SetOrder()
    {
        GameCommon.SetObjOrder(this);
        effect.SetOrder(sprite.sortingOrder);
    }
    public override void MoveFinished()
    {
        SetOrder();
        movedis--;
        if (movedis <= 0)
        {
            Die();
        }
        else
        {
            MoveByDirection(movedir, 0);
        }
    }
    private void FindAtkTarget()
    {
        if (!GamePlayManager.isInGame)
        {
            return;
        }
        List<MapObjSingleManager> list = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(transform.position);
        bool isAtk = false;
        if (list != null)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i] == parent)
                {
                    continue;
                }
                // 怪物
                if (list[i].layerIndex != (int)enLogicLayer.MapObject)
                {
                    continue;
                }
                // 不能攻击自己
                if(list[i] == this)
                {
                    continue;
                }
                // Any object that qualifies sets isAtk, so the bullet dies on contact even if the
                // attack fails or fightType is None.
                isAtk = true;
                GameAttackProperty property = (GameAttackProperty)myConf.fightType;
                if (property != GameAttackProperty.None)
                {
                    if (Attack(list[i], property))
                    {
                        // Stops at the first successful attack.
                        break;
                    }
                }
            }
        }
        if (isAtk)
        {
            AudioManager.Instance.Play("object_fire_2");
            Object.Destroy(GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_bullet_01).gameObject, 2f);
            Die();
        }
    }

    public override void Die()
    {
        base.Die();
        // Stops any step in progress so that the dead bullet doesn't keep moving.
        MoveTo.StopAllMove(transform);
    }
}
