/*
 * Builds the Help panel and wires its return button to play the click sound and run the callback
 * stored by Init(cb). The panel never closes itself, so closing is left to that callback.
 * FlushString fills the title text from the title_104 key.
 */
using FairyGUI;
using Spy.Z_Main;
using UnityEngine;


public class FuiHelpManager : FuiBaseSingleManager
{
   
    SUI_Help m_Main;

    CallBack_0 m_CB;

    public override void Init()
    {
        m_mainView = gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Main";
        m_mainView.componentName = "Help";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_Main = (SUI_Help)m_mainView.ui;

        SetRoot();

        m_Main.m_return.onClick.Add(OnClickReturn);
    }

    public void Init(CallBack_0 cb)
    {
        m_CB = cb;
    }

    void OnClickReturn()
    {
        AudioManager.ButtonClick();

        if (m_CB != null)
        {
            m_CB();
        }
    }

    public override void FlushString()
    {
        m_Main.m_Main.m_font_02.text = GetString("title_104");

        base.FlushString();
    }
}
