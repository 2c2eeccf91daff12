/*
 * Manages a fire object whose flame effect is shown only while state is true. init attaches the
 * effect and sets both the effect and myData.StateId from the starting state. ChangeState keeps
 * the effect and the animation in step with later changes. Switching on also runs Collision
 * against every other object on the same point, so anything already standing there is hit at once.
 */
using System.Collections.Generic;
using UnityEngine;


public class GameMapObj_5_SingleManager : MapObjSingleManager
{
    GameEffectSingleManager m_FireEffect = null;

    public override void init()
    {
        base.init();

        m_FireEffect = GameEffectController.CreateEffectById(
            this,
            GameEffectController.Tag.effect_Fire
        );
        m_FireEffect.transform.SetParent(this.transform);
        m_FireEffect.transform.localPosition = new Vector3(0, 0.05f, 0);

        if (state)
        {
            m_FireEffect.gameObject.SetActive(true);
            myData.StateId = 1;
        }
        else
        {
            m_FireEffect.gameObject.SetActive(false);
            myData.StateId = 201;
        }
        m_AnimatorManager.PlayDefault();
    }

    public override bool Collision(BaseMapObject obj)
    {

        base.Collision(obj);
        return false;
    }

    public override void ChangeState(BaseMapObject obj)
    {
        base.ChangeState(obj);
        if (state)
        {
            m_FireEffect.gameObject.SetActive(true);
            // The flame is drawn one sorting step above the Model sprite so it shows over the
            // body.
            m_FireEffect.SetOrder(this.transform.Find("Model").GetComponent<SpriteRenderer>().sortingOrder + 1);
            m_AnimatorManager.Play(AnimatorTag.Open);

            List<MapObjSingleManager> ObjList = GamePlayManager.GetInstance().m_levelManager.GetOnPointObjList_(this.transform.position);
            for (int Index = 0; Index < ObjList.Count; Index++)
            {
                // Entries are filtered by scene id so the fire does not collide with itself.
                if (ObjList[Index].myData.OnlySceneId == this.myData.OnlySceneId)
                    continue;
                Collision(ObjList[Index]);
            }
        }
        else
        {
            m_FireEffect.gameObject.SetActive(false);
            m_AnimatorManager.Play(AnimatorTag.Close);
        }
    }

    public override void SetChildrenOrder()
    {
        base.SetChildrenOrder();
        // Here the order comes from GameCommon.GetObjDefaultOrder with 4 and the object's y
        // position, not from the Model sprite as in ChangeState.
        m_FireEffect.SetOrder(GameCommon.GetObjDefaultOrder(4f, this.transform.position.y));
    }

    /// <summary>
    /// Only shows or hides the flame effect; base.ChangeEnable is not called.
    /// </summary>
    public override void ChangeEnable(bool t)
    {
        m_FireEffect.gameObject.SetActive(t);
        m_FireEffect.gameObject.SetActive(t);
    }
}
