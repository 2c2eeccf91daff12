/*
 * Shows a popup of actions a player can take on another player. OpenPanel stores the target, the
 * chit flag and a callback, then rebuilds the button list from a fixed set of action codes chosen
 * by tag and filtered by CheckEventOnClick. It also places the board at the pointer's height. Each
 * button runs its action, then the stored callback at most once, then closes the panel. Closing
 * fires the callback if it is still pending and drops the target.
 */
using FairyGUI;
using Spy.Z_Task_Chit;
using System.Collections.Generic;
using UnityEngine;

public class FuiInfoPopManager : FuiBaseSingleManager
{

    /// <summary>
    /// Selects the action set: chit uses codes 0–3, rank uses 0, 1 and 6, and friend uses 0, 4, 5
    /// and 6.
    /// </summary>
    public enum m_Tag
    {
        chit,
        rank,
        friend
    }

    SUI_Chit_ban_xinxi m_Main;

    GList m_List;

    GTextField m_Text;

    ZENDENOR.OtherRoleData m_Data;

    /// <summary>
    /// Passed on to OpenPlayerInfo when the player-info action is used.
    /// </summary>
    bool m_Chit;

    /// <summary>
    /// Cleared after its first call, so TriggerCallBack and OnClosePanel never both run it.
    /// </summary>
    CallBack_0 m_CallBack;

    public override void Init()
    {
        m_mainView = gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Task_Chit";
        m_mainView.componentName = "Chit_ban_xinxi";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_Main = (SUI_Chit_ban_xinxi)m_mainView.ui;

        SetRoot();

        m_Main.m_n1.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            OnClosePanel();
        });

        m_Text = m_Main.m_Chit_ban_xinxi_1.m_font_01;
        m_List = m_Main.m_Chit_ban_xinxi_1.m_list_01;

    }

    public override void OnOpenPanel()
    {
        // Converts a screen point, centred horizontally at the pointer's y, into root coordinates.
        // Mouse y counts from the bottom, so y is mirrored against the root height. Example: root
        // height 1080 and a converted y of 300 give 780.
        Vector2 pos = GRoot.inst.GlobalToLocal(new Vector2(Screen.width / 2, Input.mousePosition.y));
        pos = new Vector2(pos.x, GRoot.inst.height - pos.y);

        m_Main.m_Chit_ban_xinxi_1.xy = pos;

        base.OnOpenPanel();
    }

    public override void OnClosePanel()
    {
        if (m_CallBack != null)
        {
            m_CallBack();

            m_CallBack = null;
        }


        m_Data = null;
        base.OnClosePanel();
    }

    /// <summary>
    /// data must be non-null: the action filter reads its uid and the nickname is set after the
    /// panel opens.
    /// </summary>
    public void OpenPanel(m_Tag tag, ZENDENOR.OtherRoleData data, bool chit, CallBack_0 cb)
    {
        m_Chit = chit;

        m_Data = data;

        m_CallBack = cb;

        Flush(tag);

        OnOpenPanel();
        m_Main.m_Chit_ban_xinxi_1.m_font_01.text = data.nickname;
    }


    void Flush(m_Tag tag)
    {
        // Earlier buttons go back to the pool, and AddEventOnClick clears onClick because pooled
        // buttons keep their old handlers.
        m_List.RemoveChildrenToPool();

        switch (tag)
        {
            case m_Tag.chit:
                AddItemForChit();
                break;
            case m_Tag.rank:
                AddItemForRank();
                break;
            case m_Tag.friend:
                AddItemForFriend();
                break;
            default:
                break;
        }

        // The list is sized to hold all the added buttons and then placed at a fixed offset inside
        // the board.
        m_List.ResizeToFit(m_List.numItems);

        m_List.xy = new Vector2(20, 91);
    }

    void AddItemForChit()
    {
        List<int> datalist = new List<int>()
        {
            0,
            1,
            2,
            3
        };

        for (int i = 0; i < datalist.Count; i++)
        {
            AddItem(datalist[i]);
        }
    }

    void AddItemForRank()
    {
        List<int> datalist = new List<int>()
        {
            0,
            1,
            6
        };

        for (int i = 0; i < datalist.Count; i++)
        {
            AddItem(datalist[i]);
        }
    }

    void AddItemForFriend()
    {
        List<int> datalist = new List<int>()
        {
            0,
            4,
            5,
            6
        };

        for (int i = 0; i < datalist.Count; i++)
        {
            AddItem(datalist[i]);
        }
    }
    /// <summary>
    /// Codes rejected by CheckEventOnClick get no button. Example: for the friend tag, code 4 is
    /// always dropped and code 5 only shows for a friend, so a non-friend sees only codes 0 and 6.
    /// </summary>
    void AddItem(int data)
    {
        if (!CheckEventOnClick(data))
        {
            return;
        }
        SUI_Chit_button_02 obj = (SUI_Chit_button_02)m_List.AddItemFromPool("ui://dpmuoivyfye511");

        AddEventOnClick(obj, data);


    }

    /// <summary>
    /// Handlers run in this order: the action, then TriggerCallBack for known codes, then the click
    /// sound and close. Because TriggerCallBack clears the callback, OnClosePanel does not run it
    /// again. An unknown code gets no text or action and only closes.
    /// </summary>
    void AddEventOnClick(SUI_Chit_button_02 obj,int data)
    {
        bool b = false;
        obj.onClick.Clear();
        switch (data)
        {
            case 0:
                obj.onClick.Add(OnClick_PlayerInfomation);
                obj.m_font_02.text = GetString("button_65");
                break;
            case 1:
                obj.onClick.Add(OnClick_Friend);
                obj.m_font_02.text = GetString("button_66");
                break;
            case 2:
                obj.onClick.Add(OnClick_Tip_Off);
                obj.m_font_02.text = GetString("button_86");
                break;
            case 3:
                obj.onClick.Add(OnClick_Shield);
                obj.m_font_02.text = GetString("button_87");
                break;
            case 4:
                obj.onClick.Add(OnClick_Zhaohui);
                obj.m_font_02.text = GetString("button_68");
                break;
            case 5:
                obj.onClick.Add(OnClick_RemoveFriend);
                obj.m_font_02.text = GetString("button_84");
                break;
            case 6:
                obj.onClick.Add(OnClick_SendEmail);
                obj.m_font_02.text = GetString("button_67");
                break;
            default:

                b = true;
                break;
        }

        if (!b)
        {
            obj.onClick.Add(TriggerCallBack);
        }

        obj.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            OnClosePanel();
        });
    }

    /// <summary>
    /// Codes 2 and 3 break out to the final return true. Codes 1 and 5 exclude each other through
    /// the friendship check.
    /// </summary>
    bool CheckEventOnClick(int data)
    {
        switch (data)
        {
            case 0:
                //查看玩家信息
                return true;
            case 1:
                //加好友
                return !FuiLevelModeManager.isFriend(m_Data.uid);
            case 2:

                break;
            case 3:

                break;
            case 4:
                //找回
                return false;
            case 5:
                //删除好友
                return FuiLevelModeManager.isFriend(m_Data.uid);
            case 6:
                //发送私人邮件
                return true;
            default:
                return true;
        }

        return true;
    }

    void TriggerCallBack()
    {
        if (m_CallBack!=null)
        {
            m_CallBack();

            m_CallBack = null;
        }
    }

    void Open_PlayerInfomation(ZENDENOR.OtherRoleData data)
    {
        FuiController.OpenPlayerInfo(data,m_Chit);
    }

    void OnClick_PlayerInfomation()
    {
        Open_PlayerInfomation(m_Data);
    }

    void OnClick_Friend()
    {
        // The friend request is sent as a MakeFriend email with empty content to the target's
        // uuid.
        ZENDENOR.GameSceneNetManager.GetInstance().SendEmail(m_Data.uuid, string.Empty, (int)EmailType.MakeFriend);
    }

    void OnClick_Tip_Off()
    {

    }

    void OnClick_Shield()
    {

    }

    void OnClick_SendEmail()
    {
        FuiController.OpenSendEmail(m_Data.uuid);
    }

    void OnClick_Zhaohui()
    {

    }

    void OnClick_RemoveFriend()
    {
        // Removal is keyed by uid, whereas the friend request and the mail use uuid.
        ZENDENOR.GameSceneNetManager.GetInstance().DeleteFriend(m_Data.uid);
    }
}
