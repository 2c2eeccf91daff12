/*
 * Shows the shop as a popup. Init builds it and wires two ways out: a background tap that closes
 * at once, and a button that plays the exit transition first. OnOpenPanel(int) selects a shop
 * page.
 */
using Spy.Z_Email;
using Spy.Z_Ranking;
using Spy.Z_Shop;
using Spy.Z_Task_Chit;
using UnityEngine;

public class FuiShopPopManager :FuiBaseSingleManager
{
    /// <summary>
    /// 界面对应脚本
    /// </summary>        
    private SUI_Shop_mainPop m_Main;

    public SUI_Shop_main m_ShopMain;
    public CallBack_0 m_OnClose_CallBack;
    /// <summary>
    /// 整个界面的初始化工作
    /// </summary>
    public override void Init()
    {
        m_mainView = gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Shop";
        m_mainView.componentName = "Shop_mainPop";
        m_mainView.fitScreen = FairyGUI.FitScreen.FitSize;
        m_mainView.CreateUI();
        //将本次界面管理器加入管理
        m_Main = (SUI_Shop_mainPop)m_mainView.ui;
        SetRoot();

        m_Main.m_bg.onClick.Add(()=>{
            AudioManager.ButtonClick();
            OnClosePanel();
        });
        m_Main.m_Shop_main1_1.m_Shop_button_03.onClick.Add(AnimExit);
        m_Main.m_Shop_main1_1.m_c2.SetSelectedIndex(0);
        m_ShopMain = m_Main.m_Shop_main1_1;
    }

    public void OnOpenPanel(int i){
        m_ShopMain.m_c1.SetSelectedIndex(i);
    }

    /// <summary>
    /// Resets the outer controller to page 0 before showing, since AnimExit leaves it on page 1.
    /// </summary>
    public override void OnOpenPanel(){
        m_Main.m_c1.SetSelectedIndex(0);
        base.OnOpenPanel();
        m_Main.m_t_Enter.Play();
    }
    public override void OnClosePanel(){
        base.OnClosePanel();
        // The callback is cleared before it runs, so it fires once per assignment and a close
        // started inside it does not run it again.
        CallBack_0 cb = m_OnClose_CallBack;
        m_OnClose_CallBack = null;
        if (cb != null) cb();
    }
    private void AnimExit(){
        AudioManager.ButtonClick();
        m_Main.m_t_Exit.Play(()=>{
            OnClosePanel();
            m_Main.m_c1.SetSelectedIndex(1);
        });
    }
}
