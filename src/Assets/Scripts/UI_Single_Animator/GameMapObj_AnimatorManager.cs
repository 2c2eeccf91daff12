/*
 * Drives one map object's visuals through an Animator plus a separate SpriteRenderer for still
 * frames. Init builds a Resources path from the config id, loads every clip named after an
 * AnimatorTag into the AniT_ times and loads still sprites from ResObjManager. PlayDefault then
 * shows the state chosen by StateId. Play(tag) shows state tags as a still with the animator off;
 * otherwise it fires a trigger, returns the clip length, and may queue PlaySprite to swap to a
 * still once the clip ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class GameMapObj_AnimatorManager : MonoBehaviour
{
    /// <summary>
    /// Set to 1 by both Init overloads once an animator is present.
    /// </summary>
    public int State = 0;

    public BaseMapObject m_Manager = null;

    public Animator m_Animator = null;
    public SpriteRenderer m_AnimatorSprite = null;
    public SpriteRenderer m_Sprite = null;

    public float AniT = 0;

    public string Path = string.Empty;

    /// <summary>
    /// Clip lengths in seconds, filled by GetAnimationTime; 0 means no clip was found.
    /// </summary>
    public float AniT_State_1 = 0;
    public float AniT_State_1_1 = 0;
    public float AniT_State_1_2 = 0;
    public float AniT_State_1_3 = 0;
    public float AniT_State_1_4 = 0;
    public float AniT_State_2 = 0;
    public float AniT_Open = 0;
    public float AniT_Close = 0;
    public float AniT_Burn = 0;
    public float AniT_Die = 0;

    /// <summary>
    /// Stills used by Play; each is only overwritten when ResObjManager has its key.
    /// </summary>
    public Sprite m_Sprite_1 = null;
    public Sprite m_Sprite_1_2 = null;
    public Sprite m_Sprite_1_3 = null;
    public Sprite m_Sprite_1_4 = null;
    public Sprite m_Sprite_2 = null;
    public Sprite m_Sprite_Open_1 = null;
    public Sprite m_Sprite_Close_1 = null;

    /// <summary>
    /// Tag whose sprite PlaySprite shows when the queued Invoke fires; Null means nothing is
    /// pending.
    /// </summary>
    private AnimatorTag StaticTag = AnimatorTag.Null;


    public virtual void Init(BaseMapObject manager)
    {
        // Without an animator m_Manager is not assigned here, so a later Play returns 0.
        if (m_Animator == null)
        { return; }

        m_Manager = manager;
        State = 1;
        Path = "Prefabs/MapObjSecond/" + m_Manager.myConf.GetId() + "/";
        // This overload loads no sprites, so the sprite fields keep whatever they already hold.
        GetAnimationTime();
        PlayDefault();
    }

    public virtual void Init(BaseMapObject manager, Animator animator, SpriteRenderer Sprite)
    {
        m_Manager = manager;
        m_Animator = animator;
        if (m_Animator != null)
        {
            m_AnimatorSprite = animator.GetComponent<SpriteRenderer>();
        }
        m_Sprite = Sprite;
        StaticTag = AnimatorTag.Null;

        if (m_Animator == null)
        { return; }

        State = 1;
        Path = "Prefabs/MapObjSecond/" + m_Manager.myConf.GetId() + "/";
        GetAnimationTime();
        GetAnimationSprite();
        PlayDefault();
    }

    /// <summary>
    /// Alternates between "1" and "2" through GetTrigger_12.
    /// </summary>
    private string Trigger_12 = "1";

    public virtual void GetAnimationTime()
    {
        foreach (AnimatorTag g in Enum.GetValues(typeof(AnimatorTag)))
        {
            if (g == AnimatorTag.Null)
            { continue; }
            // Each clip is looked up by the tag's name, e.g. Prefabs/MapObjSecond/<id>/Open.
            AnimationClip ac = Resources.Load<AnimationClip>(Path + g.ToString());
            if (ac != null)
            {
                SetFloat(g, ac.length);
            }
        }
    }

    public virtual void GetAnimationSprite()
    {
        if (!ResObjManager.GetInstance().m_PropDic.ContainsKey(m_Manager.myConf.GetId()))
        { return; }

        Dictionary<string, Sprite> dic = ResObjManager.GetInstance().m_PropDic[m_Manager.myConf.GetId()];
        string key = string.Empty;
        key = "Sprite_1";
        // Falls back to Sprite_1_1 when Sprite_1 is missing; Sprite_2 falls back to Sprite_2_1 the
        // same way.
        Sprite sp = dic.ContainsKey(key) ? dic[key] : null;
        if (sp == null)
        {
            key = "Sprite_1_1";
            sp = dic.ContainsKey(key) ? dic[key] : null;
        }
        if (sp != null) { m_Sprite_1 = sp; }
        key = "Sprite_1_2";
        sp = dic.ContainsKey(key) ? dic[key] : null;
        if (sp != null) { m_Sprite_1_2 = sp; }
        key = "Sprite_1_3";
        sp = dic.ContainsKey(key) ? dic[key] : null;
        if (sp != null) { m_Sprite_1_3 = sp; }
        key = "Sprite_1_4";
        sp = dic.ContainsKey(key) ? dic[key] : null;
        if (sp != null) { m_Sprite_1_4 = sp; }
        key = "Sprite_2";
        sp = dic.ContainsKey(key) ? dic[key] : null;
        if (sp == null)
        {
            key = "Sprite_2_1";
            sp = dic.ContainsKey(key) ? dic[key] : null;
        }
        if (sp != null) { m_Sprite_2 = sp; }
        key = "Sprite_Open_1";
        sp = dic.ContainsKey(key) ? dic[key] : null;
        if (sp != null) { m_Sprite_Open_1 = sp; }
        key = "Sprite_Close_1";
        sp = dic.ContainsKey(key) ? dic[key] : null;
        if (sp != null) { m_Sprite_Close_1 = sp; }
    }

    public virtual float Play(AnimatorTag tag)
    {
        // Inactive objects and the four listed ids play nothing and report 0 seconds.
        if (m_Manager == null || !m_Manager.gameObject.activeSelf)
        {
            return 0;
        }
        if (m_Manager == null || m_Animator == null || m_Manager.myConf.GetId() == "Prop_024" || m_Manager.myConf.GetId() == "Prop_009" || m_Manager.myConf.GetId() == "Prop_025" || m_Manager.myConf.GetId() == "Prop_032")
        { return 0; }

        // With neither a clip length nor a sprite there is nothing to show, except Burn, which has
        // its own coded path below.
        if (GetFloat(tag) == 0 && GetSprite(tag) == null && tag != AnimatorTag.Burn)
        { return 0; }

        m_Animator.enabled = false;

        // Clear Anima Play Data
        foreach (AnimatorTag g in Enum.GetValues(typeof(AnimatorTag)))
        {
            if (g == AnimatorTag.Null)
            { continue; }
            // Each reset is wrapped so one failing reset doesn't stop the rest from being cleared.
            try
            {
                m_Animator.ResetTrigger(g.ToString());
            }
            catch { }
        }

        // State tags with a sprite show it directly: the animator is switched off, any pending
        // PlaySprite target is cleared, and a fixed 0.2 s is returned.
        if (GetSprite(tag) != null && m_Sprite != null && IsStaticSprite(tag))
        {
            m_Sprite.sprite = GetSprite(tag);
            m_Animator.enabled = false;
            this.StaticTag = AnimatorTag.Null;
            m_AnimatorSprite.sprite = null;

            if (m_Manager.myConf.GetId() == "Prop_001")
            {
                // Prop_001 shifts its still down by 0.2 below state 201 and by 0.1 from 201 on.
                if (m_Manager.myData.StateId < 201)
                {
                    this.m_Sprite.transform.localPosition = new Vector3(0, -0.2f, 0);
                }
                else
                {
                    this.m_Sprite.transform.localPosition = new Vector3(0, -0.1f, 0);
                }
            }

            return 0.2f;
        }

        // 放冰块的动画太慢了  代码实现
        if (tag == AnimatorTag.Burn)
        {
            if (m_Manager.myConf.GetId() == "Prop_011" || m_Manager.myConf.GetId() == "Prop_012")
            {
                // Tints through three colours 0.3 s apart; the 2 returned is a fixed duration, not
                // a clip length.
                StartCoroutine(StartBurn());
                return 2;
            }
        }

        m_Animator.enabled = true;
        m_Animator.SetTrigger(tag.ToString());

        // Animated tags that also have a still (Open, Close) swap to it after the clip length;
        // CancelInvoke first drops any earlier pending swap.
        if (!IsStaticSprite(tag) && GetSprite(tag) != null)
        {
            this.CancelInvoke();

            StaticTag = tag;
            this.Invoke("PlaySprite", GetFloat(tag));
        }

        if (m_Sprite != null)
        {
            // The still renderer is emptied so only the animator shows while the clip plays.
            m_Sprite.sprite = null;
        }
        // May be 0 for Burn when no clip was loaded.
        return GetFloat(tag);
    }

    protected virtual void PlaySprite()
    {
        // A static Play sets StaticTag to Null without cancelling the Invoke, so this check turns
        // a leftover swap into a no-op.
        if (GetSprite(StaticTag) != null && m_Sprite != null && StaticTag != AnimatorTag.Null)
        {
            m_Sprite.sprite = GetSprite(StaticTag);
            m_Animator.enabled = false;
            this.StaticTag = AnimatorTag.Null;
            m_AnimatorSprite.sprite = null;
        }
    }

    public virtual void PlayDefault()
    {
        if (m_Manager == null)
        { return; }

        // Configs with fewer than 5 styles treat StateId 5 as state 201, and the rewrite is saved
        // into myData.
        if (m_Manager.myConf.StyleCount < 5 && m_Manager.myData.StateId == 5)
        {
            m_Manager.myData.StateId = 201;
        }

        switch (m_Manager.myData.StateId)
        {
            case 0:
                Play(AnimatorTag.State_1);
                break;
            case 1:
                Play(AnimatorTag.State_1);
                break;
            case 2:
                // States 2 to 4 need their own sprite; without it StateId is reset to 1 and
                // State_1 plays, e.g. StateId 3 with no Sprite_1_3 becomes 1.
                if (GetSprite(AnimatorTag.State_1_2) != null)
                {
                    Play(AnimatorTag.State_1_2);
                }
                else
                {
                    m_Manager.myData.StateId = 1;
                    Play(AnimatorTag.State_1);
                }
                break;
            case 3:
                if (GetSprite(AnimatorTag.State_1_3) != null)
                {
                    Play(AnimatorTag.State_1_3);
                }
                else
                {
                    m_Manager.myData.StateId = 1;
                    Play(AnimatorTag.State_1);
                }
                break;
            case 4:
                if (GetSprite(AnimatorTag.State_1_4) != null)
                {
                    Play(AnimatorTag.State_1_4);
                }
                else
                {
                    m_Manager.myData.StateId = 1;
                    Play(AnimatorTag.State_1);
                }
                break;
            case 201:
                // State 201 may be a still or an animated clip, so either one is enough.
                if (GetSprite(AnimatorTag.State_2) != null || AniT_State_2 != 0)
                {
                    Play(AnimatorTag.State_2);
                }
                else
                {
                    m_Manager.myData.StateId = 1;
                    Play(AnimatorTag.State_1);
                }
                break;
            // Any other StateId shows nothing.
            default:
                break;
        }
    }

    public virtual int GetStyleCount()
    {
        // Counts the State_1 variant stills present, from 0 to 4.
        int outNum = 0;
        if (m_Sprite_1 != null) { outNum++; }
        if (m_Sprite_1_2 != null) { outNum++; }
        if (m_Sprite_1_3 != null) { outNum++; }
        if (m_Sprite_1_4 != null) { outNum++; }

        return outNum;
    }

    public virtual float GetFloat(AnimatorTag tag)
    {
        switch (tag)
        {
            case AnimatorTag.Open:
                return this.AniT_Open;
            case AnimatorTag.Close:
                return this.AniT_Close;
            case AnimatorTag.Burn:
                return AniT_Burn;
            case AnimatorTag.State_1:
                return this.AniT_State_1;
            case AnimatorTag.State_2:
                return this.AniT_State_2;
            case AnimatorTag.State_1_1:
                return this.AniT_State_1_1;
            case AnimatorTag.State_1_2:
                return this.AniT_State_1_2;
            case AnimatorTag.State_1_3:
                return this.AniT_State_1_3;
            case AnimatorTag.State_1_4:
                return this.AniT_State_1_4;
            case AnimatorTag.Die:
                return AniT_Die;
            default:
                return 0;
        }
    }

    public virtual Sprite GetSprite(AnimatorTag tag)
    {
        switch (tag)
        {
            case AnimatorTag.State_1:
                return this.m_Sprite_1;
            case AnimatorTag.State_1_1:
                // State_1_1 shares m_Sprite_1, matching the Sprite_1_1 fallback in
                // GetAnimationSprite.
                return this.m_Sprite_1;
            case AnimatorTag.State_1_2:
                return this.m_Sprite_1_2;
            case AnimatorTag.State_1_3:
                return this.m_Sprite_1_3;
            case AnimatorTag.State_1_4:
                return this.m_Sprite_1_4;
            case AnimatorTag.State_2:
                return this.m_Sprite_2;
            case AnimatorTag.Open:
                return this.m_Sprite_Open_1;
            case AnimatorTag.Close:
                return this.m_Sprite_Close_1;
            case AnimatorTag.Burn:
                return null;
            default:
                return null;
        }
    }

    public virtual bool IsStaticSprite(AnimatorTag tag)
    {
        // These six tags are shown as stills in Play rather than through the animator.
        if (tag == AnimatorTag.State_1 || tag == AnimatorTag.State_1_1 || tag == AnimatorTag.State_1_2 || tag == AnimatorTag.State_1_3 || tag == AnimatorTag.State_1_4 || tag == AnimatorTag.State_2)
        {
            return true;
        }
        return false;
    }


    public virtual void SetFloat(AnimatorTag tag, float value)
    {
        switch (tag)
        {
            case AnimatorTag.Open:
                this.AniT_Open = value;
                break;
            case AnimatorTag.Close:
                this.AniT_Close = value;
                break;
            case AnimatorTag.Burn:
                this.AniT_Burn = value;
                break;
            case AnimatorTag.State_1:
                this.AniT_State_1 = value;
                break;
            case AnimatorTag.State_2:
                this.AniT_State_2 = value;
                break;
            case AnimatorTag.State_1_1:
                this.AniT_State_1_1 = value;
                break;
            case AnimatorTag.State_1_2:
                this.AniT_State_1_2 = value;
                break;
            case AnimatorTag.State_1_3:
                this.AniT_State_1_3 = value;
                break;
            case AnimatorTag.State_1_4:
                this.AniT_State_1_4 = value;
                break;
            case AnimatorTag.Die:
                this.AniT_Die = value;
                break;
            default:
                Debug.LogError("AnimatorTag == null");
                break;
        }
    }

    public virtual void SetSpeedFloat(float i)
    {
        m_Animator.SetFloat("RunSpeed", i);
    }

    public void Replay()
    {
        if (m_Animator == null)
        { return; }

        // Restarts the current layer-0 state from normalized time 0.
        m_Animator.Play(m_Animator.GetCurrentAnimatorStateInfo(0).fullPathHash, 0, 0f);
    }

    private string GetTrigger_12(bool ischange)
    {
        // Returns the current trigger, and with ischange it also flips the stored one: "1" is
        // returned and "2" stored for the next call.
        if (Trigger_12 == "1")
        {
            if (ischange)
            {
                Trigger_12 = "2";
            }
            return "1";
        }
        else
        {
            if (ischange)
            {
                Trigger_12 = "1";
            }
            return "2";
        }
    }

    public void Play(Role_Act act_tag, GameDir dir_tag)
    {
        if (m_Animator == null)
        { return; }
        
        // Clears every action trigger, every direction trigger and the current numbered trigger
        // before setting new ones, so stale triggers can't fire a transition.
        if (m_Manager.myConf.GetId() == "Prop_024" && m_Animator.gameObject.activeSelf)
        {
            foreach (Role_Act r in Enum.GetValues(typeof(Role_Act)))
            {
                m_Animator.ResetTrigger(r.ToString());
            }
            foreach (GameDir d in Enum.GetValues(typeof(GameDir)))
            {
                m_Animator.ResetTrigger(d.ToString());
            }
            m_Animator.ResetTrigger(GetTrigger_12(false));

            m_Animator.SetTrigger(act_tag.ToString());
            m_Animator.SetTrigger(dir_tag.ToString());

            // Each attack uses the next numbered trigger, so consecutive attacks alternate between
            // "1" and "2".
            if (act_tag == Role_Act.Attack)
            {
                m_Animator.SetTrigger(GetTrigger_12(true));
            }
        }
        // The same sequence runs for Prop_032; other ids get no role animation.
        if (m_Manager.myConf.GetId() == "Prop_032" && m_Animator.gameObject.activeSelf)
        {
            foreach (Role_Act r in Enum.GetValues(typeof(Role_Act)))
            {
                m_Animator.ResetTrigger(r.ToString());
            }
            foreach (GameDir d in Enum.GetValues(typeof(GameDir)))
            {
                m_Animator.ResetTrigger(d.ToString());
            }
            m_Animator.ResetTrigger(GetTrigger_12(false));

            m_Animator.SetTrigger(act_tag.ToString());
            m_Animator.SetTrigger(dir_tag.ToString());

            if (act_tag == Role_Act.Attack)
            {
                m_Animator.SetTrigger(GetTrigger_12(true));
            }
        }
    }

    private void PlayCallBack()
    {

    }


    IEnumerator StartBurn()
    {
        // Steps the object's colour through three burn tints, 0.3 s apart.
        m_Manager.SetChildrenColor(ColorTag.Burn_1);
        yield return new WaitForSeconds(0.3f);
        m_Manager.SetChildrenColor(ColorTag.Burn_2);
        yield return new WaitForSeconds(0.3f);
        m_Manager.SetChildrenColor(ColorTag.Burn_3);
    }

    public static GameMapObj_AnimatorManager InitManager(BaseMapObject obj)
    {
        // The returned component has no manager or animator until one of the Init overloads runs.
        GameMapObj_AnimatorManager animator = obj.gameObject.AddComponent<GameMapObj_AnimatorManager>();
        return animator;
    }

}
