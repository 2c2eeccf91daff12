/*
 * A pushable map object that drags the objects in its Link list with it. Move asks every linked
 * object whether it can move and aborts if any refuses. It then moves each one at this object's
 * speed before moving itself. IsCanMove spends the push force on objects in the target cell, and
 * MoveFinished passes the finish on to other objects sharing its cell.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameMapObj_Ground : MapObjSingleManager
{
    public override void init()
    {
        base.init();

        // A higher Speed gives a smaller value: Speed 1 gives 1.9, Speed 2 gives 0.95.
        this.moveSpeed = 1.9f / this.Speed;

    }
    public override bool Collision(BaseMapObject obj)
    {
        return true;
    }

    public override void ChangeState(BaseMapObject obj)
    {
        base.ChangeState(obj);
    }
	
	public override bool Move(GameDir dir, int force)
    {
        bool outValue = true;

        // The && short-circuits, so once one linked object refuses, IsCanMove and its collision
        // callbacks aren't called on the rest.
        for (int i = 0; i < Link.Count; i++)
        {
            MapObjSingleManager targetObj = GamePlayManager.GetInstance().m_levelManager.GetObjById(Link[i]);
            if (targetObj == null)
            { continue; }
            if (targetObj.moveManager != null)
            {
                GameObject.Destroy(targetObj.moveManager);
            }
            targetObj.groupList = Link;
            outValue = outValue && targetObj.IsCanMove(dir, force);
        }

        if (!outValue)
        { return false; }
        for (int i = 0; i < Link.Count; i++)
        {
            BaseMapObject targetObj = GamePlayManager.GetInstance().m_levelManager.GetObjById(Link[i]);
            if (targetObj == null)
            { continue; }
            MoveTo.StopAllMove(targetObj.transform);
            if (targetObj.moveManager != null)
            {
                targetObj.moveManager.StopMove();
            }
            
            // Linked objects adopt this object's speed so the group moves together.
            targetObj.moveSpeed = this.moveSpeed;

            targetObj.Move(dir, force);
        }

        return base.Move(dir, force);
    }

    public override bool IsCanMove(GameDir dir, int force)
    {
        Vector3 target = GameCommon.PointToPoint(this.transform.position + GameCommon.GetMovePosByDir(dir));
        List<MapObjSingleManager> _objs = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjListByTargetMovePos(target, dir);

        bool isCan = true;

        // Each blocking object costs its quality from force: force 3 against qualities 1 and 2
        // leaves 0 and succeeds, while a further quality 1 object would fail.
        for (int i = 0; i < _objs.Count; i++)
        {

            if (_objs[i].GetType() == typeof(GameMapObj_Gear)) { continue; }
            var obj = _objs[i];
            // Objects on another layer, this object itself, and objects linked to it in either
            // direction don't block.
            if (obj.layerIndex != this.layerIndex || obj.myData.OnlySceneId == this.myData.OnlySceneId)
            { continue; }
            if (isLink(obj.myData.OnlySceneId) || obj.isLink(this.myData.OnlySceneId))
            {
                continue;
            }
            obj.AfterMoveCollision(this);
            if (force < obj.myConf.quality)
            {
                return false;
            }
            force -= obj.myConf.quality;
            obj.moveSpeed = this.moveSpeed;

        }

        return isCan;
    }

    public override void MoveFinished()
    {
        GameCommon.SetObjOrder(this);

        List<MapObjSingleManager> posObj = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(this.transform.position);
        for (int i = 0; i < posObj.Count; i++)
        {
            BaseMapObject Obj = posObj[i];
            // A matching OnlySceneId is this object; every other object in the cell gets
            // MoveFinished so it settles too.
            if (Obj.myData.OnlySceneId == this.myData.OnlySceneId)
            { continue; }
            Obj.MoveFinished();
        }

        RemovePriorMapObjDic();

        if (moveManager == null)
        {
            return;
        }

        moveManager.MoveFinished();
    }
}
