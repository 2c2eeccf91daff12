/*
 * Shows one received email in a detail popup and lets the player close or delete it. Init() builds
 * the panel and wires the buttons once. Init(msg, data) must run after it, because it fills the
 * view through m_Main and caches the email whose id the delete button later sends.
 */
using Spy.Z_Email;
using System;
using UnityEngine;

public class FuiEmailDetailManager : FuiBaseSingleManager
{
    SUI_email_main_xiangqing m_Main;
    int m_Data;
    private ZENDENOR.MsgEmail _emailCache;
   
    public override void Init()
    {
        m_mainView = base.gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Email";
        m_mainView.componentName = "email_main_xiangqing";
        m_mainView.fitScreen = FairyGUI.FitScreen.FitSize;
        m_mainView.CreateUI();
        m_Main = (SUI_email_main_xiangqing)m_mainView.ui;
        SetRoot();
       
        m_Main.m_email_main_xiangqing.m_friend_button_close01.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            OnClosePanel();
        });
        m_Main.m_gk_black.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            OnClosePanel();
        });
        m_Main.m_email_main_xiangqing.m_email_button_05.onClick.Add(BtDeleteCallback);
    }
    
    public void Init(ZENDENOR.MsgEmail p_msg, ZENDENOR.OtherRoleData p_data)
    {
        // Kept so BtDeleteCallback knows which email id to remove.
        _emailCache = p_msg;
        var _item = m_Main.m_email_main_xiangqing.m_list_01.GetChildAt(0) as SUI_email_xiangqing_1;
        
        _item.m_font_01.text = $"{GetString("common_26")}{ZENDENOR.RoleData.nickname}{GetString("common_27")}";
        _item.m_font_02.text = p_msg.data;
        // Sender line: a system id shows the localized system name, otherwise the other role's
        // nickname, or blank when no role data was passed.
        if (ZENDENOR.GameNetData.IsSystemId(p_msg.source))
        {
            _item.m_font_03.text = GetString("common_25");
        }
        else if (p_data != null)
        {
            _item.m_font_03.text = p_data.nickname;
        }
        else
        {
            _item.m_font_03.text = String.Empty;
        }
        
        // Two-digit day, two-digit month and four-digit year, separated by dots.
        _item.m_font_04.text = p_msg.time.ToString("dd.MM.yyyy");
    }
    
    void BtDeleteCallback()
    {
        AudioManager.ButtonClick();
        // The remove request goes out first, then the panel closes.
        ZENDENOR.GameSceneNetManager.GetInstance().RemoveEmail(_emailCache.emailid);
        OnClosePanel();
    }

    public override void FlushString()
    {
        var _item = m_Main.m_email_main_xiangqing;
        _item.m_font_02.text = GetString("button_25");
        _item.m_email_button_05.m_font_02.text = GetString("button_24");
        
        base.FlushString();

    }
}
