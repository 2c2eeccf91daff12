/*
 * A collectible map object. init plays the Open animation and attaches a buff effect. FlushSpeTag
 * dims the item and removes that effect when pass-level data marks it as taken: per disk for
 * Prop_022 (tags disk0 to disk2 read dsList 0 to 2) and by diamondStatus for Prop_023. Collision
 * applies the item's attack to anything touching it. Only a hero collects it, which records the
 * item, adds a diamond or a gold fly by id, and kills the object.
 */
using UnityEngine;
using ZENDENOR;
using System.Collections.Generic;

public class GameMapObj_Items : MapObjSingleManager
{
    private GameEffectSingleManager m_Effect;
    public override void init()
    {
        base.init();
        m_AnimatorManager.Play(AnimatorTag.Open);

        m_Effect = GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_Buff);
        // Parented to the item so it moves with it.
        m_Effect.transform.SetParent(transform);
        
    }

    public override void FlushSpeTag()
    {
        if (myConf.GetId() == "Prop_022")
        {
            LevelItemStatus LIStatus = null;
            if (m_SpeTag == "disk0")
            {
                LIStatus = GamePlayManager.GetPassLevelData();
                if (LIStatus != null)
                {
                    List<DiskStatus> DsList = LIStatus.dsList;
                    // Status 1 halves each colour channel and sets alpha to 0.5, so white becomes
                    // (0.5, 0.5, 0.5, 0.5).
                    if (DsList[0].status == 1)
                    {
                        sprite.color = new Color(sprite.color.r * 0.5f, sprite.color.g * 0.5f, sprite.color.b * 0.5f, 0.5f);
                        GameObject.Destroy(m_Effect.gameObject);
                        m_Effect = null;
                    }
                }
            }
            else if (m_SpeTag == "disk1")
            {
                LIStatus = GamePlayManager.GetPassLevelData();
                if (LIStatus != null)
                {
                    List<DiskStatus> DsList = LIStatus.dsList;
                    if (DsList[1].status == 1)
                    {
                        sprite.color = new Color(sprite.color.r * 0.5f, sprite.color.g * 0.5f, sprite.color.b * 0.5f, 0.5f);
                        GameObject.Destroy(m_Effect.gameObject);
                        m_Effect = null;
                    }
                }
            }
            else if (m_SpeTag == "disk2")
            {
                LIStatus = GamePlayManager.GetPassLevelData();
                if (LIStatus != null)
                {
                    List<DiskStatus> DsList = LIStatus.dsList;
                    if (DsList[2].status == 1)
                    {
                        sprite.color = new Color(sprite.color.r * 0.5f, sprite.color.g * 0.5f, sprite.color.b * 0.5f, 0.5f);
                        GameObject.Destroy(m_Effect.gameObject);
                        m_Effect = null;
                    }
                }
            }
        }

        if (myConf.GetId() == "Prop_023")
        {
            LevelItemStatus LIStatus = null;
            LIStatus = GamePlayManager.GetPassLevelData();
            if (LIStatus != null)
            {
                int diamondStatus = LIStatus.diamondStatus;
                if (diamondStatus == 1)
                {
                    sprite.color = new Color(sprite.color.r * 0.5f, sprite.color.g * 0.5f, sprite.color.b * 0.5f, 0.5f);
                    GameObject.Destroy(m_Effect.gameObject);
                    m_Effect = null;
                }
            }
        }
        base.FlushSpeTag();
    }

    public override bool Collision(BaseMapObject obj)
    {
        GameAttackProperty fightType = (GameAttackProperty)myConf.fightType;
        if (fightType != GameAttackProperty.NO)
        {
            Attack(obj, fightType);
        }

        // Non-hero objects are only attacked; they never collect the item.
        if (!GamePlayManager.GetInstance().m_levelManager.IsHero(obj.myConf.GetId()))
        { return false; }

        // The scene id is converted to a string to identify this exact item.
        GamePlayManager.GetInstance().m_resultManager.AddItem(myConf.objid, 1, myData.onlysceneid + string.Empty);
        if (myConf.GetId() == "Prop_023")
        {
            GamePlayManager.GetInstance().m_resultManager.AddDia();
        }
		Die();
        if (myConf.GetId() == "Prop_022")
        {
            GameObj_GoldFly.Create(myConf.GetId() == "Prop_022" ? 0 : 1);
        }

        // Returns false in every case, also after collecting.
        return false;
    }

    public override void SetChildrenOrder()
    {
        base.SetChildrenOrder();
        if (m_Effect != null)
        {
            // One below the Model sprite, so the buff effect draws behind it.
            m_Effect.SetOrder(transform.Find("Model").GetComponent<SpriteRenderer>().sortingOrder - 1);
        }
    }
}
