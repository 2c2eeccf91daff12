/*
 * Floor that collapses. init applies the floor_3_shadow sprite. The first collision by an object
 * with nonzero quality activates it once: dust effect, an animation chosen by StateId, and a
 * sound. MapObjUpdate then counts down 1.2 s and calls Die. Die detaches the dust and calls
 * MoveFinished on the objects standing on the tile, except those on layer 4.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameMapObj_2_SingleManager : GameMapObj_Ground
{
    private bool isActivity;
    float waitTime = 1.2f;
    GameEffectSingleManager tempeffect;
    public override void init()
    {
        base.init();
        string id = "floor_3_shadow";
        if (ResObjManager.GetInstance().m_PropDic.ContainsKey(myConf.GetId()) &&
            ResObjManager.GetInstance().m_PropDic[myConf.GetId()].ContainsKey(id))
        {
            shadow.sprite = ResObjManager.GetInstance().m_PropDic[myConf.GetId()][id];
        }
    }

    public override bool Collision(BaseMapObject obj)
    {
        // Objects with zero quality don't trigger a collapse; every path returns true.
        if (obj.myConf.quality == 0) return true;
        // isActivity makes the collapse start only once.
        if (isActivity) return true;
        isActivity = true;
        tempeffect = GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_dust);
        tempeffect.transform.SetParent(transform);
        // The dust lasts 1.7 s, longer than the 1.2 s wait, so Die unparents it to keep it past
        // the floor's death.
        tempeffect.DestoryDelay(1.7f);
        //坍塌
        switch (myData.StateId)
        {
            // StateId 1 plays Die, 201 plays Open, and any other id plays no animation.
            case 1:
                m_AnimatorManager.Play(AnimatorTag.Die);
                break;
            case 201:
                m_AnimatorManager.Play(AnimatorTag.Open);
                break;
            default:
                break;
        }
        // 音效
        object_audio.PlayAudio(myConf.GetId(), AudioType.collision);
        return true;
    }

    public override void MapObjUpdate()
    {
        if (isActivity)
        {
            // At 60 fps the countdown takes about 72 frames.
            waitTime -= Time.deltaTime;
            if (waitTime <= 0)
            {
                Die();
            }
        }
    }

    public override void Die()
    {
        if (tempeffect != null)
        {
            tempeffect.transform.parent = null;
        }
        base.Die();
        dieActionTime = 0;
        List<MapObjSingleManager> list = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(transform.position);
        for (int i = 0; i < list.Count; ++i)
        {
            // Objects on layer 4 are skipped; the others re-run their move-finished handling on
            // the tile.
            if (list[i].layerIndex != 4)
            {
                list[i].MoveFinished();
            }
        }
    }
}
