/*
 * Drives the mailbox panel built from the Z_Email package. Init builds the UI, wires the close,
 * claim-all and delete-read buttons, and subscribes FlushEmail and OnEmailDelete to the
 * ReturnDataCalculation callbacks. FlushEmail rebuilds both email lists from GameNetData.emailList
 * on every call and pushes unread or unclaimed counts to the tab dots and the two mode panels.
 * Click handlers first change the email objects' isRead and isGetAcc flags locally, then send the
 * matching GameSceneNetManager request, then rebuild. m_OpenEmail links a clicked email to a later
 * server-confirmed delete.
 */
using System.Collections.Generic;
using FairyGUI;
using Spy.Z_Email;
using ZENDENOR;

/// <summary>
/// 邮箱：c1 页 0 邮件（系统、私信、关卡分享），1 好友送的爱心，2 公告；好友申请在好友页。
/// 数据为 GameNetData.emailList，新的在前。
/// </summary>
public class FuiEmailManager : FuiBaseSingleManager
{
    SUI_email_main_youxiang m_Main;
    /// <summary>
    /// Last clicked email. OnEmailDelete removes it, and OnClickDeleteRead clears it.
    /// </summary>
    MsgEmail m_OpenEmail;

    public override void Init()
    {
        m_mainView = gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Email";
        m_mainView.componentName = "email_main";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_Main = ((SUI_email_main)m_mainView.ui).m_email_main_youxiang;
        // Runs after CreateUI, so the panel is parented under FuiController.Static once its UI
        // exists.
        SetRoot();

        m_Main.m_friend_button_close01.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            OnClosePanel();
        });
        m_Main.m_email_button_03.onClick.Add(OnClickGetAll);
        m_Main.m_email_button_04.onClick.Add(OnClickDeleteRead);
        // From here on, every invocation of emailAddCallback rebuilds the lists, whether or not
        // the panel is open.
        ReturnDataCalculation.emailAddCallback += FlushEmail;
        ReturnDataCalculation.emailDeleteCallback += OnEmailDelete;
    }

    public override void OnOpenPanel()
    {
        base.OnOpenPanel();
        FlushEmail();
        // The open animation plays after the lists are filled, so it shows current content.
        m_Main.m_OpenPanel.Play();
    }

    /// <summary>
    /// 刷新两个邮件列表、页签红点与主界面邮件按钮的数量（未读或未领取）
    /// </summary>
    public void FlushEmail()
    {
        // count tallies non-heart emails that are unread or still hold an award; hearts tallies
        // the same for SendHeart emails.
        int count = 0, hearts = 0;
        m_Main.m_list_01.RemoveChildrenToPool();
        m_Main.m_list_02.RemoveChildrenToPool();
        // Walks emailList from its last element to its first, so the items appear in reverse of
        // the list's order.
        for (int i = GameNetData.emailList.Count - 1; i >= 0; i--)
        {
            MsgEmail email = GameNetData.emailList[i];
            // Friend requests are neither shown nor counted here.
            if (email.type == EmailType.MakeFriend)
                continue;
            bool award = HaveAward(email);
            // A read heart that has not been claimed still counts: isRead true and award true
            // gives hearts++.
            if (!email.isRead || award)
            {
                if (email.type == EmailType.SendHeart)
                    hearts++;
                else
                    count++;
            }
            GList list = email.type == EmailType.SendHeart ? m_Main.m_list_02 : m_Main.m_list_01;
            SUI_email_ban_01 item = (SUI_email_ban_01)list.AddItemFromPool(SUI_email_ban_01.URL);
            item.m_c1.SetSelectedIndex(email.isRead ? 1 : 0);
            item.m_c2.SetSelectedIndex(award ? 1 : 0);
            item.m_font_01.text = SourceName(email.source);
            item.m_font_02.text = email.type == EmailType.SendHeart ? GetString("item_102") + " x1" : email.data;
            item.m_font_03.text = award ? GetString("button_37") : string.Empty;
            item.m_font_04.text = email.time.ToString("dd.MM.yyyy");
            // Set replaces any handler left on a pooled item. The lambda captures the loop-local
            // email, so each row opens its own email.
            item.onClick.Set(() => OnClickEmail(email));
        }
        // c2 switches to index 1 only when the mail list is empty; the heart list does not affect
        // it.
        m_Main.m_c2.SetSelectedIndex(m_Main.m_list_01.numChildren == 0 ? 1 : 0);
        SetDot(m_Main.m_email_button_01.m_c1, m_Main.m_email_button_01.m_huodong_dian, count);
        SetDot(m_Main.m_email_button_02.m_c1, m_Main.m_email_button_02.m_huodong_dian, hearts);
        // Both mode panels receive the combined total, for example 3 mails and 2 hearts give 5.
        FuiController.ui_LevelMode.FlushEmail(count + hearts);
        FuiController.ui_CreateMode.FlushEmail(count + hearts);
    }

    /// <summary>
    /// 下载公告并刷新公告页
    /// </summary>
    public void FlushNotice()
    {
        GameGetDataManager.GetInstance().GetNotice((list) =>
        {
            GList board = m_Main.m_email_main_gonggao.m_list_01;
            board.RemoveChildrenToPool();
            // Sorts the received list in place by ascending order before filling the board. The
            // dot then shows the total notice count, not an unread count.
            list.Sort((a, b) => a.order.CompareTo(b.order));
            for (int i = 0; i < list.Count; i++)
            {
                SUI_email_ban_01 item = (SUI_email_ban_01)board.AddItemFromPool(SUI_email_ban_01.URL);
                item.m_font_01.text = list[i].title;
                item.m_font_02.text = list[i].content;
            }
            SetDot(m_Main.m_email_button_02_1.m_c1, m_Main.m_email_button_02_1.m_huodong_dian, list.Count);
        });
    }

    void SetDot(Controller c, GComponent dot, int count)
    {
        // Index 1 shows the dot only when count is above 0; the number text is still written when
        // count is 0.
        c.SetSelectedIndex(count > 0 ? 1 : 0);
        ((Spy.Z_Huodong.SUI_huodong_dian)dot).m_font_02.text = count.ToString();
    }

    bool HaveAward(MsgEmail email)
    {
        // && binds tighter than ||, so this means not yet claimed AND (a heart, OR Custom with a
        // non-empty accessory). A SendLevel email is always false, and a Custom email with an
        // empty accessory is false.
        return !email.isGetAcc && (email.type == EmailType.SendHeart || email.type == EmailType.Custom && !string.IsNullOrEmpty(email.accessory));
    }

    string SourceName(long uid)
    {
        // A system sender shows the localized common_25 text. Otherwise the friends are scanned
        // for a matching role_b_uid, and if none matches, the uid converted by
        // ConvertGenericBinary.To32 is shown.
        if (GameNetData.IsSystemId(uid))
            return GetString("common_25");
        foreach (FriendsList f in GameNetData.friendListDict.Values)
        {
            if (f.role_b_uid == uid)
                return f.role_b_nickname;
        }
        return ConvertGenericBinary.To32(uid);
    }

    /// <summary>
    /// 领取附件（爱心加体力）并弹出所得
    /// </summary>
    void GetAward(List<MsgEmail> list)
    {
        int hearts = 0;
        for (int i = 0; i < list.Count; i++)
        {
            list[i].isRead = true;
            // Flags are set locally before the request, so the next FlushEmail shows the email as
            // claimed without waiting for the server.
            list[i].isGetAcc = true;
            if (list[i].type == EmailType.SendHeart)
                hearts++;
            GameSceneNetManager.GetInstance().GetAccessory(list[i].emailid);
        }
        // With any hearts the popup gets the heart count. An empty list shows no popup at all.
        if (hearts > 0)
            FuiController.TipsPop_Email(list, hearts);
        else if (list.Count > 0)
            FuiController.TipsPop_Email(list);
    }

    /// <summary>
    /// 点击邮件：标记已读，领取附件，关卡分享打开关卡，其余打开详情
    /// </summary>
    void OnClickEmail(MsgEmail email)
    {
        AudioManager.ButtonClick();
        m_OpenEmail = email;
        // Claiming marks the email read too, so ReadEmail is sent only for unread emails without
        // an award. An already read email without an award sends nothing.
        if (HaveAward(email))
        {
            GetAward(new List<MsgEmail> { email });
        }
        else if (!email.isRead)
        {
            email.isRead = true;
            GameSceneNetManager.GetInstance().ReadEmail(email.emailid);
        }
        // SendLevel opens the level popup and Custom opens the detail view. A SendHeart email is
        // only claimed and opens nothing.
        if (email.type == EmailType.SendLevel)
        {
            FuiController.OpenEmailLevelInfoPop(email);
        }
        else if (email.type == EmailType.Custom)
        {
            // System senders skip the player lookup. Otherwise the detail view opens with the
            // fetched data, or with null on the failure callback.
            if (GameNetData.IsSystemId(email.source))
                FuiController.OpenEmailDetail(email, null);
            else
                GameGetDataManager.GetInstance().GetPlayerData(email.source, (data) => FuiController.OpenEmailDetail(email, data), () => FuiController.OpenEmailDetail(email, null));
        }
        // Runs at once, before any asynchronous player data arrives.
        FlushEmail();
    }

    /// <summary>
    /// 一键领取当前页的附件
    /// </summary>
    void OnClickGetAll()
    {
        AudioManager.ButtonClick();
        // Only index 1 means the heart page. Any other index, including the notice page 2, selects
        // non-heart emails.
        bool heart = m_Main.m_c1.selectedIndex == 1;
        // Comparing the two bools keeps only emails whose heart-ness matches the current page.
        List<MsgEmail> list = GameNetData.emailList.FindAll((e) => HaveAward(e) && (e.type == EmailType.SendHeart) == heart);
        GetAward(list);
        FlushEmail();
    }

    /// <summary>
    /// 删除当前页已读且已领取的邮件
    /// </summary>
    void OnClickDeleteRead()
    {
        AudioManager.ButtonClick();
        bool heart = m_Main.m_c1.selectedIndex == 1;
        // Only read emails that hold no award and are not friend requests, on the current page,
        // are deleted.
        List<MsgEmail> list = GameNetData.emailList.FindAll((e) => e.type != EmailType.MakeFriend && e.isRead && !HaveAward(e) && (e.type == EmailType.SendHeart) == heart);
        // Cleared so a later emailDeleteCallback does not also remove the previously opened email.
        m_OpenEmail = null;
        for (int i = 0; i < list.Count; i++)
        {
            // Each email is removed locally before its server removal is sent, and the lists are
            // rebuilt once after the loop.
            GameNetData.EmailDelete(list[i]);
            GameSceneNetManager.GetInstance().RemoveEmail(list[i].emailid);
        }
        FlushEmail();
    }

    /// <summary>
    /// 详情里删除的邮件（服务器确认后）移出列表
    /// </summary>
    void OnEmailDelete()
    {
        // With no email remembered, the callback only refreshes the lists.
        if (m_OpenEmail != null)
        {
            GameNetData.EmailDelete(m_OpenEmail);
            m_OpenEmail = null;
        }
        FlushEmail();
    }

    public override void FlushString()
    {
        m_Main.m_font_02.text = GetString("title_email");
        m_Main.m_font_02_2.text = GetString("notice_email");
        m_Main.m_email_main_gonggao.m_font_02.text = GetString("title_notice");
        // The chained assignment gives both text fields of the tab button the same string.
        m_Main.m_email_button_01.m_font_01.text = m_Main.m_email_button_01.m_font_02.text = GetString("title_email");
        m_Main.m_email_button_02.m_font_01.text = m_Main.m_email_button_02.m_font_02.text = GetString("title_heart");
        m_Main.m_email_button_02_1.m_font_01.text = m_Main.m_email_button_02_1.m_font_02.text = GetString("title_notice");
        m_Main.m_email_button_03.m_font_02.text = GetString("button_37");
        m_Main.m_email_button_04.m_font_02.text = GetString("button_24");
        // The base FlushString shown in FuiBaseSingleManager is empty, so calling it changes
        // nothing today.
        base.FlushString();
    }
}
