/*
 * Floor tile whose look depends on StateId. A StateId of 201 uses the floor_2_shadow sprite and
 * any other value uses floor_1_shadow. The Open animation plays only while state is on, in game,
 * with StateId 201, and the default animation plays in every other case, both on init and on each
 * state change. SetScarEffect attaches a scar effect as a child and keeps it at the floor's draw
 * order.
 */
using UnityEngine;

public class GameMapObj_1_SingleManager : GameMapObj_Ground
{
    GameEffectScarSingleManager m_ScarEffect;

    public override void init()
    {
        base.init();
        string id = "floor_1_shadow";
        if (myData.StateId == 201) id = "floor_2_shadow";
        // If the prop dictionary has no such entry, the shadow keeps its current sprite.
        if (ResObjManager.GetInstance().m_PropDic.ContainsKey(myConf.GetId()) &&
            ResObjManager.GetInstance().m_PropDic[myConf.GetId()].ContainsKey(id))
        {
            shadow.sprite = ResObjManager.GetInstance().m_PropDic[myConf.GetId()][id];
        }
        if (state && GamePlayManager.isInGame && myData.StateId == 201)
        {
            m_AnimatorManager.Play(AnimatorTag.Open);
        }
        else
        {
            m_AnimatorManager.PlayDefault();
        }
    }

    public override void ChangeState(BaseMapObject obj)
    {
        base.ChangeState(obj);
        if (state && GamePlayManager.isInGame && myData.StateId == 201)
        {
            m_AnimatorManager.Play(AnimatorTag.Open);
        }
        else
        {
            m_AnimatorManager.PlayDefault();
        }
    }

    /// <summary>
    /// 设置划痕特效
    /// </summary>
    public void SetScarEffect()
    {
        m_ScarEffect = (GameEffectScarSingleManager)GameEffectController.CreateEffectById(GameEffectController.Tag.ScarEffect);
        m_ScarEffect.transform.SetParent(transform);
        m_ScarEffect.transform.localPosition = Vector2.zero;
        m_ScarEffect.Play(myData.StateId);
        // The order is applied again so that the new scar effect picks up the floor's order at
        // once.
        SetChildrenOrder();
    }

    public override void SetChildrenOrder()
    {
        if (m_ScarEffect != null)
        {
            // The scar effect shares the floor sprite's order; it is skipped while no scar has
            // been attached.
            m_ScarEffect.SetOrder(sprite.sortingOrder);
        }
        base.SetChildrenOrder();
    }
}
