/*
 * Box that opens with a key: the first object that moves into it spends one Prop_020 item, then it
 * plays a sound, an effect and the Open animation, and dies after 1.5 s. It never blocks, because
 * it always returns false.
 */
using UnityEngine;

public class GameMapObj_19_SingleManager : MapObjSingleManager
{
    const string keyid = "Prop_020";

    /// <summary>
    /// 标记对象是否死亡
    /// </summary>
    public bool isDie;

    public override bool AfterMoveCollision(BaseMapObject obj)
    {
        // isDie stops a second key from being spent during the 1.5 s before Die runs.
        if (isDie) return false;
        if (GamePlayManager.GetInstance().m_resultManager.UseItem(keyid, 1))
        {
            isDie = true;
            Invoke("Die", 1.5f);
            // 音效
            object_audio.PlayAudio(myConf.GetId(), AudioType.collision);
            // 效果
            Object.Destroy(GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_Box).gameObject, 2f);
            m_AnimatorManager.Play(AnimatorTag.Open);
        }

        return false;
    }
}
