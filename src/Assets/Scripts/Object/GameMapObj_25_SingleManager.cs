/*
 * Goal object. init swaps the base animator manager for a GameMapObj_AnimatorFor025SingleManager,
 * then plays Open in game or State_1 in the editor. When the hero moves into it, the game is won,
 * a win effect spawns, the Close animation plays and a sound plays.
 */
using UnityEngine;

public class GameMapObj_25_SingleManager : MapObjSingleManager
{
    GameMapObj_AnimatorFor025SingleManager _AnimatorManager;

    public override void init()
    {
        base.init();
        // The base manager is destroyed and replaced, so later m_AnimatorManager calls reach the
        // new one.
        Destroy(m_AnimatorManager);
        _AnimatorManager = gameObject.AddComponent<GameMapObj_AnimatorFor025SingleManager>();
        _AnimatorManager.Init(this);
        m_AnimatorManager = _AnimatorManager;
        if (GamePlayManager.isInGame)
        {
            m_AnimatorManager.Play(AnimatorTag.Open);
        }
        else
        {
            m_AnimatorManager.Play(AnimatorTag.State_1);
        }
    }
    public override bool AfterMoveCollision(BaseMapObject obj)
    {
        // Non-hero objects are ignored; the method returns false in every case.
        if (!GamePlayManager.GetInstance().m_levelManager.IsHero(obj.myConf.GetId()))
        {
            return false;
        }
        GamePlayManager.GetInstance().GameWin();
        GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_Win);
        m_AnimatorManager.Play(AnimatorTag.Close);
        // 音效
        object_audio.PlayAudio(myConf.GetId(), AudioType.collision);
        return false;
    }
}
