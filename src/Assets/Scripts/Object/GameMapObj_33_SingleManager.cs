/*
 * Variant of the floor-1 tile that always takes floor_2_shadow from Prop_001's sprites, and plays
 * Open whenever state is on in game, whatever the StateId.
 */
using UnityEngine;

public class GameMapObj_33_SingleManager : GameMapObj_1_SingleManager
{
    public override void init()
    {
        // base.init has already chosen a shadow and an animation; the lines below replace both
        // choices.
        base.init();
        string id = "floor_2_shadow";
        if (ResObjManager.GetInstance().m_PropDic.ContainsKey("Prop_001") &&
            ResObjManager.GetInstance().m_PropDic["Prop_001"].ContainsKey(id))
        {
            shadow.sprite = ResObjManager.GetInstance().m_PropDic["Prop_001"][id];
        }
        if (state && GamePlayManager.isInGame)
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
        // Replays the animation after the base choice, without the StateId 201 condition.
        base.ChangeState(obj);
        if (state && GamePlayManager.isInGame)
        {
            m_AnimatorManager.Play(AnimatorTag.Open);
        }
        else
        {
            m_AnimatorManager.PlayDefault();
        }
    }
}
