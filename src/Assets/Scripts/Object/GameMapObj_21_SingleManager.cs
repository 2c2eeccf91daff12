/*
 * Spinning saw object. init starts an endless spin on the whole transform, derives moveSpeed from
 * Speed, and in game attaches a spark effect to the Model child. Each update, FindAtkTarget
 * attacks the other map-layer objects standing on its tile, and picks a sound and hit effect from
 * the outcome. When the saw is pushed, IsCanMove attacks what sits at the destination and pushes
 * the rest of it, spending a force budget by weight. MoveFinished fixes the draw order and then
 * hands control back to the path manager, if there is one.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameMapObj_21_SingleManager : MapObjSingleManager
{
    /// <summary>
    /// 特效
    /// </summary>
    GameEffectSingleManager m_Effect;

    Transform gear_2;
    public override void init()
    {
        base.init();
        // 设置旋转
        RotationBy.AddRotation(transform, 1, 360, true);
        // moveSpeed falls as Speed rises, e.g. Speed 1 gives 0.9 and Speed 3 gives 0.3.
        moveSpeed = 0.9f / Speed; 
        gear_2 = transform.Find("Model");
        if(GamePlayManager.isInGame){
                m_Effect = GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_DianJuZhuan);
                m_Effect.transform.SetParent(gear_2);
                m_Effect.transform.localPosition = new Vector3(0 , 0.05f , 0);
        } 
    }
    public override void ChangeState(BaseMapObject obj)
    {
        base.ChangeState(obj);
        Debug.Log(state);
    }
    public override void MoveFinished()
    {
        // The draw order is refreshed for the new tile before the path manager starts its next
        // leg; without a path manager the saw just stops.
        GameCommon.SetObjOrder(this);
        if (moveManager == null)
        {
            return;
        }
        moveManager.MoveFinished(); 
    }

    public override void MapObjUpdate()
    {
        FindAtkTarget();
    }

    public override bool IsCanMove(GameDir dir, int force)
    {
        // The destination is snapped to a grid point.
        Vector3 endPos = GameCommon.PointToPoint(transform.position + GameCommon.GetMovePosByDir(dir));
        List<MapObjSingleManager> list = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(endPos);
        GameAttackProperty property = (GameAttackProperty)myConf.fightType;
        bool isCanMove = true; 
        if (list != null)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                // Objects on another layer, and any object with this object's OnlySceneId, are
                // ignored.
                if (list[i].layerIndex != this.layerIndex || list[i].myData.OnlySceneId == this.myData.OnlySceneId)
                {
                    continue;
                }
                bool isAtk = Attack(list[i], property);
                // An object that was successfully attacked neither blocks the saw nor gets pushed.
                if (isAtk) continue;
                // 碰撞道具  物体
                if (list[i].myConf.quality == 0) continue;    //重量为0表示无法挪动
                // Trace: force 3 with a weight-2 crate leaves force 1 for that crate's own push; a
                // second weight-2 crate then returns false, although the first push has already
                // started.
                if (force < list[i].myConf.quality) return false;   //重量>=手雷威力  将无法移动
                force -= list[i].myConf.quality;
                list[i].moveSpeed = this.moveSpeed;
                // One failed push makes the result false, but the later objects are still tried.
                isCanMove &= list[i].MoveByDirection(dir, force);
            }
        }
        return isCanMove;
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
                if (list[i] == this)
                {
                    continue;
                }
                // Only objects on the MapObject layer can be hit.
                if (list[i].layerIndex != (int)enLogicLayer.MapObject)
                {
                    continue;
                }
                GameAttackProperty property = (GameAttackProperty)myConf.fightType;
                if (property != GameAttackProperty.None)
                {
                    bool res = Attack(list[i], property);
                    // Each failed attack before the first success plays the collision sound and a
                    // hit effect; the first success plays the buck sound once, and after that
                    // nothing more plays in this call.
                    if (!isAtk && !res)
                    {
                        AudioManager.Instance.Play("object_collision");
                        GameEffectSingleManager effect = GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_Hit_02);
                        effect.transform.position = gear_2.transform.position;
                        // The hit effect is turned 90 degrees from the Model's current angle.
                        effect.transform.eulerAngles = new Vector3(0, 0, gear_2.transform.eulerAngles.z + 90);
                        Object.Destroy(effect.gameObject, 2);
                    }
                    else if (!isAtk) 
                    {
                        isAtk = true; 
                        AudioManager.Instance.Play("object_buck");
                    }
                }
            }
        }
    }
}
