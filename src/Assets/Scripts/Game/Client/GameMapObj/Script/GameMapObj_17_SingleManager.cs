/*
 * Toggle map object. Each collision after a move flips AnimatorState, playing Open when the state
 * is 0 and Close when it is 1. It then calls ChangeState, passing itself, on every linked object
 * GetObjById finds, and finally calls its own ChangeState with the colliding object. init sets the
 * state to 1, so the first trigger plays Close.
 */
using UnityEngine;


/// <summary>
/// 地图组件-负尺
/// </summary>
public class GameMapObj_17_SingleManager : MapObjSingleManager
{
    int AnimatorState;

    public override void init()
    {
        base.init();
        AnimatorState = 1;
    }

    public override bool AfterMoveCollision(BaseMapObject obj)
    {
        base.Collision(obj);
        if(AnimatorState==0)
        {
            AnimatorManager.Play(AnimatorTag.Open);
            AnimatorState =1;
        }
        else
        {
            AnimatorManager.Play(AnimatorTag.Close);
            AnimatorState = 0;
        }
        for(int i=0;i<Link.Count;i++)
        {
            BaseMapObject link = GamePlayManager.GetInstance().m_levelManager.GetObjById(Link[i]);
            if(link == null)
            {
                continue;
            }
            link.ChangeState(this);
        }
        ChangeState(obj);
        return false;
    }
}
