/*
 * Base effect component wrapping a ParticleSystem on the same GameObject, fetched lazily through
 * the overridable Init on first Play or Stop. Play(float) schedules Stop with Invoke after the
 * given seconds. SetOrder pushes one sorting order to every renderer in the hierarchy. Subclasses
 * override these members to drive sprites or animators instead.
 */
using UnityEngine;

public class GameEffectSingleManager : BaseUnityObject
{
    private ParticleSystem m_Ps;

    public virtual void Play()
    {
        if (m_Ps == null) Init();
        m_Ps.Play();
    }
    public virtual void Play(float delaytime)
    {
        if (m_Ps == null) Init();
        m_Ps.Play();
        // Invoke finds Stop by its name string, so renaming Stop silently drops the delayed stop.
        Invoke("Stop", delaytime);
    }

    protected virtual void Stop()
    {
        if (m_Ps == null) Init();
        m_Ps.Stop();
    }

    protected virtual void Init()
    {
        m_Ps = GetComponent<ParticleSystem>();
    }

    /// <summary>
    /// 刷新层级
    /// </summary>
    /// <param name="go"></param>
    public virtual void SetOrder(int order)
    {
        SetChirdrenOrder(gameObject, order);
    }

    /// <summary>
    /// 刷新层级
    /// </summary>
    /// <param name="go"></param>
    protected virtual void SetChirdrenOrder(GameObject go, int order)
    {
        go.transform.GetComponent<Renderer>().sortingOrder = order;
        for (int i = 0; i < go.transform.childCount; i++)
        {
            SetChirdrenOrder(go.transform.GetChild(i).gameObject, order);
        }
    }

    public virtual void DestoryDelay(float delaytime)
    {
        Destroy(gameObject, delaytime);
    }
}
