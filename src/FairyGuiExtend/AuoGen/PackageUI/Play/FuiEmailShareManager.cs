/*
 * Shows a list of friend entries so the stored value can be shared with any subset of them. Init
 * builds the view and wires the close, select-all and send buttons. Flush must run after Init: it
 * stores the value, sets the sort order and rebuilds the list, naming each row with the friend's
 * uid. The select-all toggle and row clicks keep a controller in step with whether every row is
 * selected. Send reads the selected rows' names back as uids.
 */
using FairyGUI;
using UnityEngine;
using System.Collections.Generic;

public class FuiEmailShareManager : FuiBaseSingleManager
{
    /// <summary>
    /// Generated root component; m_List and m_SelectController are taken from its children in Init.
    /// </summary>
    Spy.Z_Email.SUI_email_main_gkfenxiang m_Main;

    GList m_List;

    Controller m_SelectController;

    /// <summary>
    /// Value passed to Flush; OnClickSend sends it as text to each selected uid.
    /// </summary>
    long m_Data;

    /// <summary>
    /// Chooses the base sort order used by SetOrder.
    /// </summary>
    bool m_Chit;

    public FuiEmailShareManager()
    {

    }

    public override void Init()
    {
        m_mainView = this.gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Email";
        m_mainView.componentName = "email_main_gkfenxiang";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();

        m_Main = (Spy.Z_Email.SUI_email_main_gkfenxiang)m_mainView.ui;

        SetRoot();

        (m_Main.m_email_main_gkfenxiang.m_friend_button_close01).onClick.Add(() => { AudioManager.ButtonClick(); OnClosePanel(); });
        (m_Main.m_gk_black).onClick.Add(() => { AudioManager.ButtonClick(); OnClosePanel(); });
        (m_Main.m_email_main_gkfenxiang.m_n14).onClick.Add(() => { AudioManager.ButtonClick(); OnClosePanel(); });

        m_List = m_Main.m_email_main_gkfenxiang.m_list_01;
        m_SelectController = m_Main.m_email_main_gkfenxiang.m_xuanze.m_email_xuanze.m_c1;

        (m_Main.m_email_main_gkfenxiang.m_xuanze).onClick.Add(OnClickItemSelect);
        (m_Main.m_email_main_gkfenxiang.m_n15).onClick.Add(OnClickSend);
    }

    public void Flush(long data,bool chit)
    {
        m_Chit = chit;

        SetOrder(true);

        m_Data = data;
        Debug.Log(data);

        Dictionary<int, ZENDENOR.FriendsList> f_dic = FuiController.ui_LevelMode.FriendsList;

        Dictionary<long, ZENDENOR.OtherRoleData> dci_dic = FuiController.ui_LevelMode.FriendsDci;

        // A null friend list leaves the previous rows in place, because the clear below is
        // skipped.
        if (f_dic == null) return;

        m_List.RemoveChildrenToPool();

        // f_dic is indexed by key i, so its keys must run 0 to Count-1; a missing key throws.
        // Entries with no matching role data get no row.
        for (int i = 0; i < f_dic.Count; i ++)
        {
            if (dci_dic.ContainsKey(f_dic[i].role_b_uid))
            {
                ZENDENOR.OtherRoleData d = dci_dic[f_dic[i].role_b_uid];
                AddItem(i,d);
            }
        }
    }

    /// <summary>
    /// Example: chit with first gives 7+2 = 9; not chit and not first gives 3.
    /// </summary>
    public void SetOrder(bool first = false)
    {
        if (m_Chit) {
            InitOrder(7 + (first?2:0));
        } else {
            InitOrder(3 + (first ? 2 : 0));
        }
    }

    public void AddItem(int index ,ZENDENOR.OtherRoleData data)
    {
        Spy.Z_Email.SUI_email_tx com = (Spy.Z_Email.SUI_email_tx)m_List.AddItemFromPool("ui://x0njwcsrfyu2zx");
        com.m_button.SetSelectedIndex(0);

        // Pooled rows keep their handlers, so removing before adding stops a reused row from
        // firing OnClickItem twice.
        com.onClick.Remove(OnClickItem);
        com.onClick.Add(OnClickItem);

        // The uid is kept as text in the row name; OnClickSend turns it back with long.Parse.
        com.name = data.uid + string.Empty;

        com.m_font_02.text = data.nickname;
        com.m_zzq_tx.url = GameStringUrl.HeadByID(int.Parse(data.head));
    }

    void OnClickItemSelect()
    {
        AudioManager.ButtonClick();
        List<int> seleted_list = m_List.GetSelection();

        // Acts as a toggle. With 2 of 5 rows selected, all 5 get selected and the controller goes
        // to 1. An empty list counts as fully selected and is cleared.
        if (seleted_list.Count == m_List.numItems)
        {
            m_List.ClearSelection();
            m_SelectController.SetSelectedIndex(0);
        }
        else
        {
            m_List.SelectAll();
            m_SelectController.SetSelectedIndex(1);
        }
    }

    void OnClickItem()
    {
        AudioManager.ButtonClick();
        List<int> seleted_list = m_List.GetSelection();
        
        // The controller shows index 1 only while every row is selected.
        if (seleted_list.Count == m_List.numItems)
        {
            m_SelectController.SetSelectedIndex(1);
        }
        else
        {
            m_SelectController.SetSelectedIndex(0);
        }
    }

    void OnClickSend()
    {
        AudioManager.ButtonClick();
        List<int> seleted_index_list = m_List.GetSelection();

        for (int i = 0; i < seleted_index_list.Count; i ++)
        {
            GObject gc = m_List.GetChildAt(seleted_index_list[i]);
            long uid = long.Parse(gc.name);

            // Uids no longer present in FriendsDci are skipped.
            if (FuiController.ui_LevelMode.FriendsDci.ContainsKey(uid))
            {
                // The uid is narrowed with To32 before sharing.
                GameGetDataManager.GetInstance().ShareLevel(ZENDENOR.ConvertGenericBinary.To32(uid), m_Data.ToString());
            }
            
        }
    }

    /// <summary>
    /// 刷新文本
    /// </summary>
    public override void FlushString()
    {
        Spy.Z_Email.SUI_email_main_gkfenxiang_1 allMain = m_Main.m_email_main_gkfenxiang;
        allMain.m_font_01.text = GetString("title_3");
        allMain.m_font_02.text = GetString("notice_11");

        allMain.m_xuanze.m_font_03.text = GetString("common_8");
        allMain.m_n14.m_font_02.text = GetString("button_74");
        allMain.m_n15.m_font_02.text = GetString("button_5");

        base.FlushString();
    }
}
