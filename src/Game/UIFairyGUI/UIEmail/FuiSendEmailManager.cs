/*
 * Runs a compose-mail popup: Init builds the panel and wires the close and send buttons,
 * Init(string) sets the recipient id, and Send posts the typed text as a custom mail to that id
 * and closes. FlushString fills the labels, the button text and the input placeholder from
 * localized strings.
 */
using ZENDENOR;
using Spy.Z_Email;
using Spy.Z_Ranking;
using Spy.Z_Task_Chit;
using Spy.Z_Zhizao;
using UnityEngine;

public class FuiSendEmailManager :FuiBaseSingleManager
{
    /// <summary>
    /// 界面对应脚本
    /// </summary>        
    private SUI_email_main_write m_Main;
    private FairyGUI.GTextInput m_Text;
    private FairyGUI.GTextField m_CountTips;
    private string _uuid;

    /// <summary>
    /// 整个界面的初始化工作
    /// </summary>
    public override void Init()
    {
        m_mainView = gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Email";
        m_mainView.componentName = "email_main_write";
        m_mainView.fitScreen = FairyGUI.FitScreen.FitSize;
        m_mainView.CreateUI();
        //将本次界面管理器加入管理
        m_Main = (SUI_email_main_write)m_mainView.ui;
        SetRoot();

        m_Main.m_email_main_write_1.m_friend_button_close01.onClick.Add(()=>{
            AudioManager.ButtonClick();
            OnClosePanel();
        });
        // Both fields point at the same controls that Send and FlushString reach through m_Main
        // directly.
        m_Text = m_Main.m_email_main_write_1.m_font_03;
        m_CountTips = m_Main.m_email_main_write_1.m_font_01;
        m_Main.m_email_main_write_1.m_email_button_09.onClick.Add(Send);
    }

    public void Init(string p_uuid)
    {
        this._uuid = p_uuid;
    }

    /// <summary>
    /// 发送邮件
    /// </summary>
    void Send(){
        AudioManager.ButtonClick();
        // Empty text sends nothing and leaves the popup open; Send relies on Init(string) having
        // set the recipient.
        if(string.IsNullOrEmpty(m_Main.m_email_main_write_1.m_font_03.text)){
            return;
        }
        GameSceneNetManager.GetInstance().SendEmail(_uuid,m_Main.m_email_main_write_1.m_font_03.text,(int)EmailType.Custom);
        OnClosePanel();
    }
    public override void FlushString()
    {
        SUI_email_main_write_1 _t = m_Main.m_email_main_write_1;
        
        _t.m_font_01.text = GetString("common_59");
        _t.m_font_02.text = GetString("title_90");
        // Placeholder shown in the input while it is empty.
        _t.m_font_03.promptText = GetString("common_58");
        _t.m_email_button_09.m_font_02.text = GetString("title_90");
        base.FlushString();
    }
}
