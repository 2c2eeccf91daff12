/*
 * On-screen performance readout. Start records graphics memory, system memory, core count and the
 * start time. While m_showFPS is true, Update counts frames and recomputes FPS once more than
 * m_upInterval seconds of real time have passed. It also samples profiler memory and rewrites
 * m_Text on every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Profiling;

public class GameFPSTestController : MonoBehaviour
{
    public float m_upInterval = 0.1f;
    public bool m_showFPS;
    private float m_lastInterval;
    private float m_frames;
    private float m_fps;
    private uint m_totalMemory;
    private uint m_totalRevservedMemory;

    private int m_graphicsMemorySize;
    private int m_systemMemorySize;
    private int m_processorCount;
    public Text m_Text;



    void Start()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // On iPhone the resolution is forced to 640x1136, windowed.
            Screen.SetResolution(640, 1136, false);
        }
        m_lastInterval = Time.realtimeSinceStartup;
        m_frames = 0;
        m_graphicsMemorySize = SystemInfo.graphicsMemorySize;
        m_systemMemorySize = SystemInfo.systemMemorySize;
        m_processorCount = SystemInfo.processorCount;
        if (Application.isMobilePlatform)
        {
        }
    }

    /// <summary>
    /// 设置是否显示
    /// </summary>
    /// <param name="result"></param>
    public void SetShow(bool result)
    {
        m_showFPS = result;
    }


    void Update()
    {
        if (m_showFPS)
        {
            m_frames++;
            var now = Time.realtimeSinceStartup;
            if (now > m_lastInterval + m_upInterval)
            {
                // Frames divided by elapsed real time, e.g. 7 frames over 0.11 s gives about
                // 63.64.
                m_fps = m_frames / (now - m_lastInterval);
                m_frames = 0;
                m_lastInterval = now;
            }
            // Byte counts are integer-divided twice by 1024, so the values are whole megabytes,
            // rounded down.
            m_totalMemory = Profiler.GetTotalAllocatedMemory() / 1024 / 1024;
            m_totalRevservedMemory = Profiler.GetTotalReservedMemory() / 1024 / 1024;

            OnChange();
        }
    }

    private void OnChange()
    {
        m_Text.text = "系统显存:" + m_graphicsMemorySize + "MB" +
            "\n系统内存:" + m_systemMemorySize + "MB" +
            "\nCPU核心数:" + m_processorCount +
            "\n总内存:" + m_totalMemory + "MB" +
            "\n总保留内存:" + m_totalRevservedMemory + "MB" +
            "\nDPI:" + Screen.dpi +
            "\nFPS:" + m_fps.ToString("f2");
    }
}
