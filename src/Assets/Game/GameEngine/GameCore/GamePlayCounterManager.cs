/*
 * Counts whole seconds in a coroutine and reports each new count through m_CounterRunCallBack.
 * StartCounter resets the count and starts it, Pause and Resume hold it between ticks, and
 * GetSecond returns the count and stops counting.
 */
using System.Collections;
using UnityEngine;

public class GamePlayCounterManager : MonoBehaviour {

    /// <summary>
    /// 开始计数
    /// </summary>
    bool m_Enable = false;
    /// <summary>
    /// 已经过的秒数
    /// </summary>
    int m_Second = 0;
    public CallBack_1_int m_CounterRunCallBack;

    /// <summary>
    /// 开始
    /// </summary>
    public void StartCounter()
    {
        m_Enable = true;

        StartCoroutine(Counter());
    }

    /// <summary>
    /// 获取已过的秒数
    /// </summary>
    public int GetSecond()
    {
        // Reading the count also ends counting: the coroutine exits at its next check.
        m_Enable = false;
        return m_Second;
    }

    IEnumerator Counter()
    {
        m_Second = 0;
        while (true)
        {
            yield return new WaitForSeconds(1);
            if (!m_Enable)
                yield break;
            m_Second++;
            m_CounterRunCallBack(m_Second);
            // A pause takes effect only after a tick, because a one-second wait that is already
            // running still finishes and counts.
            yield return new WaitUntil(getPasuse);
            if (!m_Enable)
                yield break;
        }
    }

    bool m_Pause = false;
    public bool getPasuse()
    {
        return !m_Pause;
    }

    public void Pause()
    {
        m_Pause = true;
    }

    public void Resume()
    {
        m_Pause = false;
    }
}
