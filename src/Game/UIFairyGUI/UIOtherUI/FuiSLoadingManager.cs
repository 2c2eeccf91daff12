/*
 * Shows a loading panel with sorting order 3. It plays transition t0 while open and stops it on
 * close.
 */
using Spy.Z_Loading;
using UnityEngine;

/// <summary>
/// 加载中界面管理器,直接继承于FuiBaseSingleManager。
/// 
/// 每个界面对应一个界面对象管理器,需要继承于FuiBaseSingleManager。
/// 每个界面对象管理器即逻辑类。
/// 
/// 注意:若预设中的界面名有改动,正确做法是重新导出C#代码。
/// </summary>
public class FuiSLoadingManager : FuiBaseSingleManager
{
    /// <summary>
    /// 界面对应脚本
    /// </summary>        
    private SUI_DownLoading m_Main;

    /// <summary>
    /// 整个界面的初始化工作
    /// </summary>
    public override void Init()
    {
        //主界面
        m_mainView = gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Loading";
        m_mainView.componentName = "DownLoading";
        m_mainView.fitScreen = FairyGUI.FitScreen.FitSize;
        m_mainView.CreateUI();



        //设置界面显示优先级、并将本次界面管理器加入管理
        m_mainView.SetSortingOrder(3, true);
        SetRoot();

        m_Main = (SUI_DownLoading)m_mainView.ui;
    }

    public override void OnOpenPanel()
    {
        m_Main.m_t0.Play();
        base.OnOpenPanel();
    }

    public override void OnClosePanel()
    {
        // Stops t0 before the base class hides the panel, so the animation does not keep running
        // while hidden.
        m_Main.m_t0.Stop();
        base.OnClosePanel();
    }

}
