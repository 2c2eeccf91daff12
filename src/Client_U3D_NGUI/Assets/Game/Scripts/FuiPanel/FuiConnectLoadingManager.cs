/*
 * Shows a loading overlay with its t0 transition playing, drawn above the settings panel's order 2
 * with sorting order 3. Init must run before OnOpenPanel, since the transition belongs to the root
 * component fetched there.
 */
using DG.Tweening;
using FairyGUI;
using Spy.Z_Loading;
public class FuiConnectLoadingManager : FuiBaseSingleManager
{
    SUI_DownLoading m_Main;

    public override void Init()
    {
        m_mainView = this.gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Loading";
        m_mainView.componentName = "DownLoading";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_mainView.SetSortingOrder(3, true);
        SetRoot();
        m_Main = (SUI_DownLoading)m_mainView.ui;
    }

    public override void OnOpenPanel()
    {
        base.OnOpenPanel();
        // The transition starts only after the base open step.
        m_Main.m_t0.Play();
    }
    public override void OnClosePanel()
    {
        base.OnClosePanel();
    }
}
