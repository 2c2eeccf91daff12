/*
 * Builds the GameStart panel from the Z_Main package. Opening it plays the m_t0 transition, and
 * its completion closes the panel. Closing runs the callback stored by Init(cb), if there is one,
 * before the base close.
 */
using FairyGUI;
using Spy.Z_Main;
using UnityEngine;


public class FuiGameStartManager : FuiBaseSingleManager
{
   
    SUI_GameStart m_Main;

    EventCallback0 onclosecb;

    public override void Init()
    {
        m_mainView = gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Main";
        m_mainView.componentName = "GameStart";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_Main = (SUI_GameStart)m_mainView.ui;

        SetRoot();
    }

    public void Init(EventCallback0 cb)
    {
        onclosecb = cb;
    }

    public override void OnClosePanel()
    {
        if (onclosecb !=null)
        {
            onclosecb();
        }

        base.OnClosePanel();
    }

    public override void OnOpenPanel()
    {
        #region 游戏开始动效

        m_Main.m_n0.m_t0.Play(() =>
        {
            OnClosePanel();
        });



        #endregion

        base.OnOpenPanel();
    }
}
