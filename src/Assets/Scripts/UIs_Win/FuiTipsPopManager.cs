/*
 * Shows a general modal prompt with a title, a rich-text notice and two buttons, plus an optional
 * close button and background-tap close. The parameterless Init builds the panel and wires every
 * click. One of the string Init overloads then sets the texts through GetString and stores the
 * confirm, cancel and close callbacks. Each close path plays the m_ClosePanel transition, runs the
 * chosen callback, and then tears the popup down through CanDestory, which also fires any callback
 * set by OnDelayOver.
 */
using Spy.Z_Email;
using FairyGUI;

/// <summary>
/// 常规提示框
/// </summary>
public class FuiTipsPopManager : FuiBaseSingleManager
{
    public SUI_tongyong_ban_tanchu_main m_Main;
    private GTextField m_TitleText;
    private GRichTextField m_NoticeText;
    private GTextField m_LeftButtonText;
    private GTextField m_RightButtonText;
    private GButton m_LeftButton;
    private GButton m_RightButton;
    private CallBack_0 m_TrueCallBack;
    private CallBack_0 m_BackCallBack;
    private CallBack_0 m_CloseCallBack;
    public Controller m_Controller;
    /// <summary>
    /// Gates both the close button and the background tap. The string overloads of Init set it to
    /// true.
    /// </summary>
    public bool m_CloseButton;
    /// <summary>
    /// 是否可以通过背景来关闭（需要配合m_CloseButton一起使用）
    /// </summary>
    public bool m_BackButton;
    private CallBack_0 m_OverCallBack;

    public FuiTipsPopManager()
    {

    }

    public override void Init()
    {
        m_mainView = gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Email";
        m_mainView.componentName = "tongyong_ban_tanchu_main";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_Main = (SUI_tongyong_ban_tanchu_main)m_mainView.ui;
        SetRoot();
        m_Controller = m_Main.m_tongyong_ban_tanchu_1.m_c1;
        m_TitleText = m_Main.m_tongyong_ban_tanchu_1.m_font_01;
        m_NoticeText = m_Main.m_tongyong_ban_tanchu_1.m_font_02;
        m_LeftButtonText = m_Main.m_tongyong_ban_tanchu_1.m_email_button_06.m_font_02;
        m_RightButtonText = m_Main.m_tongyong_ban_tanchu_1.m_email_button_12.m_font_02;
        m_LeftButton = m_Main.m_tongyong_ban_tanchu_1.m_email_button_06;
        m_RightButton = m_Main.m_tongyong_ban_tanchu_1.m_email_button_12;
        m_LeftButton.onClick.Add(OnClick_False);
        m_RightButton.onClick.Add(OnClick_True);
        m_Main.m_tongyong_ban_tanchu_1.m_friend_button_close01.onClick.Add(() =>
        {
            if (!m_CloseButton) return;
            AudioManager.ButtonClick();
            OnClick_Close();
        });
        m_Main.m_gk_black.onClick.Add(() =>
        {
            if (!m_CloseButton) return;
            if (!m_BackButton) return;
            AudioManager.ButtonClick();
            OnClick_Close();
        });
    }

    public void Init(string title, string notice, string truebt, string backbt, CallBack_0 yes, CallBack_0 cancel, CallBack_0 guanbi)
    {
        // Selects controller page 1. The two-argument overload below overrides this with page 0.
        m_Controller.SetSelectedIndex(1);
        m_TitleText.text = GetString(title);
        m_NoticeText.text = GetString(notice);
        m_LeftButtonText.text = GetString(backbt);
        m_RightButtonText.text = GetString(truebt);
        m_TrueCallBack = yes;
        m_BackCallBack = cancel;
        m_CloseCallBack = guanbi;
        m_CloseButton = true;
        m_BackButton = true;
    }
    public void Init(string notice, CallBack_0 yes, CallBack_0 cancel)
    {
        // Cancel serves both the left button and the close paths.
        Init("title_1", notice, "button_1", "button_2", yes, cancel, cancel);
    }
    public void Init(string notice, CallBack_0 cancel)
    {
        // With a single callback, confirm, cancel and close all lead to it. The page switch must
        // follow this call, because the full Init sets page 1.
        Init("title_1", notice, "button_1", "button_2", cancel, cancel, cancel);
        m_Controller.SetSelectedIndex(0); //带关闭按钮
    }

    private void OnClick_True()
    {
        AudioManager.ButtonClick();
        PlayCloseAnim(m_TrueCallBack);
    }

    private void OnClick_False()
    {
        AudioManager.ButtonClick();
        PlayCloseAnim(m_BackCallBack);
    }

    private void OnClick_Close()
    {
        PlayCloseAnim(m_CloseCallBack);
    }


    private void PlayCloseAnim_Null()
    {
        PlayCloseAnim(null);
    }

    /// <summary>
    /// 播放提示框关闭动画并关闭提示框
    /// </summary>
    private void PlayCloseAnim(CallBack_0 cb)
    {
        // The callback runs only after the transition finishes, and before OnClosePanel.
        m_Main.m_tongyong_ban_tanchu_1.m_ClosePanel.Play(() =>
        {
            if (cb != null) cb();
            OnClosePanel();
        });
    }

    public override void OnClosePanel()
    {
        CanDestory();
    }

    public override void CanDestory()
    {
        // The delay callback is cleared after it runs, so it fires at most once per OnDelayOver.
        if (m_OverCallBack != null) m_OverCallBack();
        m_OverCallBack = null;
        base.CanDestory();
    }


    /// <summary>
    /// 在时间结束后播放关闭动画并执行cb
    /// </summary>
    /// <param name="_time"></param>
    /// <param name="cb"></param>
    public void OnDelayOver(float _time, CallBack_0 cb)
    {
        m_OverCallBack = cb;
        // Invoke looks up the method by its name string, so renaming PlayCloseAnim_Null breaks the
        // delay without a compile error. The close passes a null callback, which leaves
        // m_OverCallBack to run from CanDestory.
        Invoke("PlayCloseAnim_Null", _time);
    }

    private void OnDestroy()
    {
        // Unity calls this when the object is destroyed; it reports this popup to
        // FuiController.TipsOver.
        FuiController.TipsOver(this);
    }


    /// <summary>
    /// 让UI消失，当做功能请求，没有回应的时候使用的
    /// </summary>
    public void SetC1_2()
    {
        m_Main.m_tongyong_ban_tanchu_1.m_c1.SetSelectedIndex(2);
    }
}
