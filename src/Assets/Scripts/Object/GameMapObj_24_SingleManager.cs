/*
 * Player hero. init picks a role id, which is the current personage, replaced by "4001004" on four
 * story levels. It then looks that id up in the player config, loads the animator controller from
 * Prefabs/Skin/Role/<chapteritem_id>, and keeps that id for the death effect. PlayerDie removes
 * the hero from the map dictionaries and ends the game once. DownLayer drops the hero down a
 * layer, hides the sprite and removes its MoveTo components. Resume undoes that: it restores layer
 * 3, shows the sprite, removes children whose names contain "effect" and puts the hero back in the
 * map list. GetAttack turns attack properties into attack components.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameMapObj_24_SingleManager : MapObjSingleManager
{
    /// <summary>
    /// 移动 回调
    /// </summary>
    public CallBack_MapObjSingleManager MoveFinishedCallBack;

    /// <summary>
    /// 标记英雄是否死亡
    /// </summary>
    protected bool _isDie = false;

    /// <summary>
    /// Stays empty unless init loads a controller; DownLayer builds its death effect tag from it.
    /// </summary>
    public string m_PlayerId = string.Empty;

    public override void init()
    {
        base.init();
        moveSpeed = 0.1f;
        int rid = 0;
        string personage = ZENDENOR.RoleData.currentPersonage;
        if (GameStoryData.m_Level_Data != null)
        {
            // All four of these level ids force the same role.
            if (GameStoryData.m_Level_Data.level_id == 3002001)
            {
                personage = "4001004";
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002002)
            {
                personage = "4001004";
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002003)
            {
                personage = "4001004";
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002004)
            {
                personage = "4001004";
            }
        }
        // A non-numeric personage ends init early, which leaves the default animator, an empty
        // m_PlayerId and _isDie unchanged.
        bool result = int.TryParse(personage, out rid);
        if (!result)
        {
            return;
        }
        Config_player roleConf = NetConfigManager._playerConfigManager.GetData(rid);
        if (roleConf == null)
        {
            return;
        }
        // Any failed lookup or load returns early, so m_PlayerId is set only after the controller
        // has loaded.
        RuntimeAnimatorController runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Prefabs/Skin/Role/" + roleConf.chapteritem_id);
        if (runtimeAnimatorController == null)
        {
            return;
        }
        m_PlayerId = roleConf.chapteritem_id;
        m_AnimatorManager.m_Animator.runtimeAnimatorController = runtimeAnimatorController;
        m_AnimatorManager.PlayDefault();

        // Only a fully successful init reaches this reset.
        _isDie = false;
    }

    /// <summary>
    /// Makes the same role choice as init but never fails: a parse failure becomes id 0, and a
    /// missing config falls back to the first entry in datas.
    /// </summary>
    public static string GetPersonage()
    {
        int rid = 0;
        string personage = ZENDENOR.RoleData.currentPersonage;
        if (GameStoryData.m_Level_Data != null)
        {
            if (GameStoryData.m_Level_Data.level_id == 3002001)
            {
                personage = "4001004";
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002002)
            {
                personage = "4001004";
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002003)
            {
                personage = "4001004";
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002004)
            {
                personage = "4001004";
            }
        }
        bool result = int.TryParse(personage, out rid);
        if (!result)
        {
            rid = 0;
        }
        Config_player roleConf = NetConfigManager._playerConfigManager.GetData(rid);
        if (roleConf == null)
        {
            roleConf = NetConfigManager._playerConfigManager.datas[0];
        }
        return roleConf.chapteritem_id;
    }

    public override void MoveFinished()
    {
        // 计算引导
        if (TeachManager.m_isOpen)
        {
            TeachManager.GetInstance().ShowTeach(transform.localPosition);
        }
        if (MoveFinishedCallBack != null) MoveFinishedCallBack(this);
        base.MoveFinished();
    }

    public override bool Move(GameDir dir, int force)
    {
        return base.Move(dir, force);
    }

    /// <summary>
    /// 英雄死亡
    /// </summary>
    public override void PlayerDie()
    {
        // The guard makes GameOver fire only once per death.
        if (_isDie) return;
        _isDie = true;
        RemoveMapObjDic();
        RemovePriorMapObjDic();
        PlayerAction(Role_Act.Die);
        GamePlayManager.GetInstance().GameOver();
    }

    /// <summary>
    /// 复活
    /// </summary>
    public void Resume()
    {
        _isDie = false;
        // Restores the layer that DownLayer lowered to 1.
        layerIndex = 3;
        sprite.flipX = false;
        sprite.gameObject.SetActive(true);
        // The idle pose follows after 0.2 s.
        Invoke("PlayeDefalt", 0.2f);
        GameCommon.SetObjOrder(this);
        List<GameObject> effecsList = new List<GameObject>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            // The match ignores case, so a child named "Effect_X" or "my_effect" is removed.
            if (transform.GetChild(i).name.ToLower().Contains("effect"))
            {
                effecsList.Add(transform.GetChild(i).gameObject);
            }
        }
        for (int i = 0; i < effecsList.Count; ++i)
        {
            GameObject.Destroy(effecsList[i]);
        }
        // The hero is added back only if missing, so the list never holds it twice.
        if (!GamePlayManager.GetInstance().m_levelManager.m_MapObjList.Contains(this))
        {
            GamePlayManager.GetInstance().m_levelManager.m_MapObjList.Add(this);
        }
    }

    void PlayeDefalt()
    {
        PlayerAction(Role_Act.Idle);
    }

    public override void MapObjUpdate()
    {
        // A ghost trail is spawned only while a MoveTo is running and ismoving is set; its speed
        // is 1.5 times moveSpeed, e.g. 0.15.
        if (!MoveTo.IsMoving(transform))
        {
            return;
        }
        if (!ismoving)
        {
            return;
        }
        Ghost.CreateGhost(this, moveSpeed * 1.5f);
    }

    public override void DownLayer()
    {
        // Drops to layer 1 and slides 0.5 units down over 0.02 s.
        layerIndex = 1;
        Vector3 tempVec3 = new Vector3(0, -0.5f);
        MoveTo.Move(transform, 0.02f, transform.position, transform.position + tempVec3);
        GameCommon.SetObjOrder(this);
        // The death effect tag is effect_die_ followed by the loaded skin id.
        GameObject effect = GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_die_ + m_PlayerId).gameObject;
        effect.transform.SetParent(transform);
        GameObject.Destroy(effect, 2f);
        sprite.gameObject.SetActive(false);
        // Every MoveTo component on this object is removed.
        var moveComs = this.GetComponents<MoveTo>();
        for (int i = 0; i < moveComs.Length; ++i)
        {
            Destroy(moveComs[i]);
        }
    }

    public override bool GetAttack(BaseMapObject source, GameAttackProperty property)
    {
        // Properties this hero can't be hurt by return false and add no component.
        if (!GameCommon.IsCanHurtProperty(this, property))
        {
            return false;
        }
        GameAttack component = null;
        Debug.Log(property);
        // Fire and poison add GameAttackDelay, and bomb and iron add GameAttackRight; poison and
        // iron also show an effect for 2 s. Any other property leaves the component null and
        // returns false.
        if (property == GameAttackProperty.fire || property == GameAttackProperty.poison)
        {
            component = gameObject.AddComponent<GameAttackDelay>();
            if (property == GameAttackProperty.poison)
            {
                GameObject effect = GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_Poison).gameObject;
                effect.transform.SetParent(transform);
                GameObject.Destroy(effect, 2f);
            }
        }
        else if (property == GameAttackProperty.bomb || property == GameAttackProperty.iron)
        {
            component = gameObject.AddComponent<GameAttackRight>();
            if (property == GameAttackProperty.iron)
            {
                GameObject effect = GameEffectController.CreateEffectById(this, GameEffectController.Tag.effect_Blood).gameObject;
                effect.transform.SetParent(transform);
                GameObject.Destroy(effect, 2f);
            }
        }
        if (component == null)
        {
            return false;
        }
        component.Init(property, source, this);
        return true;
    }
}
