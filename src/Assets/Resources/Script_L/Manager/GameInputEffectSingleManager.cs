/*
 * Plays one burst's particle system and, three seconds later, stops it and hands itself to the
 * stop callback so the owner can pool it.
 */
using UnityEngine;

public class GameInputEffectSingleManager : MonoBehaviour {

    ParticleSystem m_Ps;
    public GameInputEffectManager.InputEffectSingleCallBack m_StopCallBack;

    public void Play()
    {
        if (m_Ps == null)
        {
            m_Ps = GetComponent<ParticleSystem>();
        }
        m_Ps.Play();
        Invoke("Stop", 3.0f);
    }

    void Stop()
    {
        m_Ps.Stop();
        if (m_StopCallBack != null)
        {
            m_StopCallBack(this);
        }
    }
}
