/*
 * Hidden floor. In game, an Enable of 1 starts it open; otherwise it starts closed with a chip
 * effect playing. Any collision opens it, always returns true, and on the first collision the chip
 * effect is destroyed after 2 s.
 */
using UnityEngine;

public class GameMapObj_3_SingleManager : GameMapObj_Ground
{
    GameEffectSingleManager m_Effect;
    bool isshow;

    public override void init()
    {
        base.init();
        if (GamePlayManager.isInGame)
        {
            if (Enable == 1)
            {
                m_AnimatorManager.Play(AnimatorTag.Open);
                isshow = true;
            }
            else
            {
                m_AnimatorManager.Play(AnimatorTag.Close);
                isshow = false;
                m_Effect = GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_Chip);
                m_Effect.Play();
            }

        }
    }

    public override bool Collision(BaseMapObject obj)
    {
        // isshow is true after the first collision, so the effect is destroyed only once.
        if (!isshow)
        {

            Object.Destroy(m_Effect.gameObject, 2f);
        }
        m_AnimatorManager.Play(AnimatorTag.Open);
        isshow = true;

        return true;
    }

}
