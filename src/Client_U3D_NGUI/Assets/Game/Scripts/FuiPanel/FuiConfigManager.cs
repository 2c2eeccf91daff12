/*
 * Builds the settings panel: sliders for music and sound volume, a cache clear button, and return
 * and quit buttons. Init creates the UI, reads the current volumes from AudioManager and wires the
 * handlers. The Init overloads that take callbacks let a caller choose what return and quit do
 * before the buttons are pressed. Both button handlers run their action and then close the panel.
 */
using FairyGUI;
using Spy.Z_Email;
using UnityEngine;


public class FuiConfigManager : FuiBaseSingleManager
{
    SUI_Set_main m_Main;
    SUI_Set_main_1 m_UIMain;
    EventCallback0 Return;
    EventCallback0 Quit;
    GSlider YinLiang;
    GSlider YinXiao;
    public override void Init()
    {
        m_mainView = this.gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Email";
        m_mainView.componentName = "Set_main";
        
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_Main = (SUI_Set_main)m_mainView.ui;
        SetRoot();
        // Sorting order 2 places this panel above panels with a lower order.
        m_mainView.SetSortingOrder(2, true);
        m_UIMain = m_Main.m_Set_main_1;
        m_UIMain.m_font_02.text = GetString("title_4");
        m_UIMain.m_volume.text = GetString("common_1");
        m_UIMain.m_soundeffect.text = GetString("common_2");
        m_UIMain.m_email_button_11.m_font_02.text = GetString("button_7");
        YinLiang = m_UIMain.m_Set_tiao_01;
        // The slider starts at the current music volume, so opening the panel does not change it.
        YinLiang.value = AudioManager.Instance.MusicSize;
        YinLiang.onChanged.Add(YinLiangCallBack);
        YinXiao = m_UIMain.m_Set_tiao_02;
        YinXiao.value = AudioManager.Instance.AudioSize;
        YinXiao.onChanged.Add(YinXiaoCallBack);
        GButton Quit_Button = m_UIMain.m_email_button_11;
        Quit_Button.onClick.Add(Quit_CallBack);
        m_Main.m_n1.onClick.Add(Return_CallBack);
        m_UIMain.m_friend_button_close01.onClick.Add(Return_CallBack);
        // Hard-coded label; OnOpenPanel replaces it with the "button_97" string the first time the
        // panel opens.
        m_UIMain.m_ClearButton.m_text.text = "清除缓存";
        m_UIMain.m_ClearButton.onClick.Add(()=> { AudioManager.ButtonClick();
            GameGetDataManager.GetInstance().m_LocalSaveData.Clear();
        });
    }
    public void YinLiangCallBack()
    {
        // The cast cuts off the fraction, so a slider value of 42.9 stores 42.
        AudioManager.Instance.MusicSize = (int)YinLiang.value;
    }
    public void YinXiaoCallBack()
    {
        AudioManager.Instance.AudioSize = (int)YinXiao.value;
    }
    /// <summary>
    /// Sets only the return callback; a quit callback stored earlier is kept.
    /// </summary>
    public void Init(EventCallback0 returncallback)
    {
        Return = returncallback;
    }
    public void Init(EventCallback0 returncallback, EventCallback0 quitcallback)
    {
        Return = returncallback;
        Quit = quitcallback;
    }
    /// <summary>
    /// Set after the first open so the labels are localized only once.
    /// </summary>
    bool firstinitdata;
    public void Quit_CallBack()
    {
        AudioManager.ButtonClick();
        // With no quit callback set, pressing quit exits the application.
        if (Quit != null)//兼容
            Quit();
        else
            Application.Quit();
        OnClosePanel();
    }
    public void Return_CallBack()
    {
        AudioManager.ButtonClick();
        if (Return != null)
            Return();
        OnClosePanel();
    }
    public override void OnOpenPanel()
    {
        if (!firstinitdata)
        {
            m_UIMain.m_font_02.text = GetString("title_4");
            m_UIMain.m_volume.text = GetString("common_1");
            m_UIMain.m_soundeffect.text = GetString("common_2");
            m_UIMain.m_email_button_11.m_font_02.text = GetString("button_7");
            m_UIMain.m_ClearButton.m_text.text = GetString("button_97");
            firstinitdata = true;
        }
        base.OnOpenPanel();
    }
}
