/*
 * Turns its tile into a wormhole. init attaches a wormhole effect and plays Open. Collision moves
 * a colliding object to a partner object and tries to carry it one step onward in its own moveDir.
 * The partner is Link[0] when Link has entries; otherwise it comes from the first two groupList
 * ids that differ from this object's scene id. With no partner, the object is simply put back with
 * RePosition.
 */
using UnityEngine;


public class GameMapObj_4_SingleManager : MapObjSingleManager
{
    private	GameEffectSingleManager		m_Effect	=	null; 

    /// <summary>
    /// 每个物体初始化逻辑
    /// </summary>
    public override void init()
    {
        base.init();
        m_Effect = GameEffectController.CreateEffectById(
            this,
            GameEffectController.Tag.effect_Wormhole
        );

        m_Effect.transform.SetParent(this.transform);
        m_Effect.transform.localPosition = new Vector3(0.0f, -0.18f, 0);
        m_AnimatorManager.Play(AnimatorTag.Open);
    }

    public override bool Collision(BaseMapObject obj)
    {
        if (Link.Count <= 0 && groupList.Count <= 0)
        {
            obj.RePosition();
            return true;
        }
        BaseMapObject linkObj = null;
        if (Link.Count > 0)
            linkObj = GamePlayManager.GetInstance().m_levelManager.GetObjById(
            Link[0]
            );
        else
        {
            // Only the first two group entries are checked, and when both differ from this
            // object's id the later one wins. For groupList [self, B] the partner is B.
            for (int Index = 0; Index < 2 && Index < groupList.Count; Index++)
            {
                if (groupList[Index] != myData.OnlySceneId)
                    linkObj = GamePlayManager.GetInstance().m_levelManager.GetObjById(groupList[Index]);
            }
            if (linkObj == null)
            {
                obj.RePosition();
                return true;
            }
        }


        // The object drops its old map-dictionary entries before its position jumps, then
        // registers again at the partner's spot, so position lookups find it where it now stands.
        obj.RemovePriorMapObjDic();
        obj.RemoveMapObjDic();
        obj.transform.position = linkObj.transform.position;
        obj.RegisterMapObjDic();

        // If the one-step move out of the partner fails, the object is sent back onto this
        // wormhole facing the opposite way.
        bool result = obj.MoveByDirection(obj.moveDir, 1);
        if (!result)
        {
            obj.transform.position = this.transform.position;
            obj.moveDir = GameCommon.DirFlip(obj.moveDir);
            obj.RePosition();
        }
        else
        {
            obj.RegisterNextMapObjDic();
        }
        object_audio.PlayAudio(myConf.GetId(), AudioType.collision);
        return true;
    }

    public override void SetChildrenOrder()
    {
        base.SetChildrenOrder();
        if (m_Effect != null)
        {
            m_Effect.SetOrder(this.transform.Find("Model").GetComponent<SpriteRenderer>().sortingOrder + 1);
        }
    }


}
