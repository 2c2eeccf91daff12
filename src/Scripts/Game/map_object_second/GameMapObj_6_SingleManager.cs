/*
 * Runs a trap tile that attacks objects with the configured fightType while state is true; a
 * fightType of Non means no attack. In game, a tile with no group entries cycles on its own.
 * PlayOpen and PlayClose call each other through Invoke, and state turns true or false 0.3 s after
 * each animation starts. Grouped tiles change only through ChangeState.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameMapObj_6_SingleManager : GameMapObj_Ground 
{
    /// <summary>
    /// True when the tile cycles by itself; it is set only in game, and only when groupList is
    /// empty.
    /// </summary>
    private bool Auto = false;
    /// <summary>
    /// Holds the initial state, which picks which phase of the auto cycle is the long 2.5 s one.
    /// </summary>
    private bool Auto_Bool = false;

    public override void init()
    {
        base.init();

        if (GamePlayManager.isInGame)
        {
            if (groupList.Count > 0)
                Auto = false;
            else
                Auto = true;

            Auto_Bool = state;
        }

        if (state)
        {
            if (Auto == true)
                m_AnimatorManager.Play(AnimatorTag.Close);
            else
                m_AnimatorManager.Play(AnimatorTag.Open);
            
        }
        else
        {
            m_AnimatorManager.Play(AnimatorTag.Close);
        }
        if (Auto == true)
        {
            PlayOpen();
        }        
    }


    public override bool Collision(BaseMapObject obj)
    {
        // While off, the collision is accepted without attacking.
        if(!state)
        {
            return true;
        }
        GameAttackProperty enAttackType = (GameAttackProperty)myConf.fightType;

        if (enAttackType != GameAttackProperty.Non)
        {
            Attack(obj, enAttackType);
        }
        return true;
    }

    void PlayOpen()
    {
        // CancelInvoke drops any pending open or close calls, so only one timer chain runs.
        CancelInvoke();
        m_AnimatorManager.Play(AnimatorTag.Open);
        Invoke("ChangeAutoState_True", 0.3f);
        // Example with Speed 1: starting on, the open phase lasts 2.5 s and the closed phase 0.8
        // s. Starting off, open lasts 0.4 + 0.4 × 1 = 0.8 s and closed lasts 2.5 s.
        Invoke("PlayClose", Auto_Bool ? 2.5f : 0.4f + 0.4f * Speed);
      
    }

    void PlayClose()
    {
        CancelInvoke();
        m_AnimatorManager.Play(AnimatorTag.Close);
        Invoke("ChangeAutoState_False", 0.3f);
        Invoke("PlayOpen", Auto_Bool ? 0.4f + 0.4f * Speed : 2.5f);
    }

    void ChangeAutoState_True()
    {
        state = true;
        // When state turns on, objects already standing on the tile are hit without needing a new
        // collision.
        AgainAttack();
    }

    void AgainAttack()
    {
        List<MapObjSingleManager> ObjList = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(this.transform.position);
        for (int Index = 0; Index < ObjList.Count; Index++)
        {
            if (ObjList[Index].myData.OnlySceneId == this.myData.OnlySceneId)
                continue;
            GameAttackProperty enAttackType = (GameAttackProperty)myConf.fightType;
            if (enAttackType != GameAttackProperty.Non)
            {
                Attack(ObjList[Index], enAttackType);
            }
        }
    }

    void ChangeAutoState_False()
    {
        state = false;
    }

    public override void ChangeState(BaseMapObject obj)
    {
        base.ChangeState(obj);
        if (state)
        {
            AgainAttack();
            m_AnimatorManager.Play(AnimatorTag.Open);
        }
        else
        {
            m_AnimatorManager.Play(AnimatorTag.Close);
        }
    
    }
}
