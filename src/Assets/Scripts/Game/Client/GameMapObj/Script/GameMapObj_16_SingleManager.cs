/*
 * Tree map object. A collision after a move plays Open and shows a tree effect one sorting step
 * above its sprite. Two seconds later DestroyEffect removes the effect and restores the default
 * animation. CanPlayEffect blocks retriggering during that window. SetChildrenColor tints the
 * object blue in place of the Common colour when a Drop is set, and Die adds a tree effect for
 * Prop_016.
 */
using UnityEngine;

/// <summary>
/// 地图组件-树
/// </summary>
public class GameMapObj_16_SingleManager : MapObjSingleManager
{
    GameEffectSingleManager m_tree_1_Effect;

    /// <summary>
    /// Cleared when an effect starts and set again by DestroyEffect, so at most one effect is
    /// showing at a time.
    /// </summary>
    bool CanPlayEffect = true;

    public override void init()
    {
        base.init();
        CanPlayEffect = true;
    }

    public override bool AfterMoveCollision(BaseMapObject obj)
    {
        if (CanPlayEffect)
        {
            m_AnimatorManager.Play(AnimatorTag.Open);
            m_tree_1_Effect = GameEffectController.CreateEffectById(this, GameEffectController.Tag.Effect_tree_1);
            m_tree_1_Effect.SetOrder(sprite.sortingOrder + 1);
            CanPlayEffect = false;
            // Invoke calls DestroyEffect by its name after 2 seconds, so renaming that method
            // stops the reset without any compile error.
            Invoke("DestroyEffect", 2f);
        }
        return base.AfterMoveCollision(obj);
    }

    private void DestroyEffect()
    {
        if(m_tree_1_Effect!=null)
        {
            Destroy(m_tree_1_Effect.gameObject);
        }
        m_tree_1_Effect = null;
        CanPlayEffect = true;
        m_AnimatorManager.PlayDefault();
    }

    public override void SetChildrenColor(ColorTag tag)
    {
        // A non-empty Drop on this object's MapObjSingleManager component replaces the Common tint
        // with Blue. Any other tag, or no drop, uses the tag's own colour on both sprites.
        if (GetComponent<MapObjSingleManager>().Drop != null && GetComponent<MapObjSingleManager>().Drop != string.Empty && tag == ColorTag.Common)
        {
            if (sprite != null)
            {
                sprite.color = GameCommon.GetColor(ColorTag.Blue);
            }
            if (staticsprite != null)
            {
                staticsprite.color = GameCommon.GetColor(ColorTag.Blue);
            }
        }
        else
        {
            if (sprite != null)
            {
                sprite.color = GameCommon.GetColor(tag);
            }
            if (staticsprite != null)
            {
                staticsprite.color = GameCommon.GetColor(tag);
            }
        }
    }

    public override void SetChildrenOrder()
    {
        base.SetChildrenOrder();
    }

    public override void Die()
    {
        // Only Prop_016 gets the death effect. It sits five sorting steps under the sprite and its
        // object is destroyed after 2 seconds.
        if(myConf.GetId() == "Prop_016")
        {
            GameEffectSingleManager e = GameEffectController.CreateEffectById(this, GameEffectController.Tag.Effect_tree);
            e.SetOrder(sprite.sortingOrder - 5);
            Destroy(e.gameObject,2f);
        }
        base.Die();
    }
}
