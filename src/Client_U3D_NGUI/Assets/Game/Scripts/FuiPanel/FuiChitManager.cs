/*
 * Drives the world chat panel: it sends typed messages, shows received ones with a flag, level,
 * name, text and age, and offers an emoticon picker. Init builds the UI and wires every handler.
 * OnReceiveItem then drains the shared GameNetData.worldChatList into the list, and FlushTime
 * rewrites each entry's age. Emoticons travel as "{#id}" tokens inside the message text and become
 * FairyGUI img tags only when shown. The static members expose the same picker to other panels,
 * keeping all picker state in the controller passed in. A long press drags the switch button
 * vertically.
 */
using System.Collections.Generic;
using System;
using FairyGUI;
using UnityEngine;
using Spy.Z_Email;
using ZENDENOR;
using Spy.Z_Loading;
using System.Linq;
using Spy.Z_Ranking;
using Spy.Z_Shop;
using Spy.Z_Task_Chit;
public class FuiChitManager : FuiBaseSingleManager
{
    /// <summary>
    /// 聊天UI显示
    /// </summary>
    SUI_Chit_main m_Main;


    /// <summary>
    /// 切换按钮
    /// </summary>
    SUI_Chit_button_01 m_SwithButton;

    /// <summary>
    /// 切换容器
    /// </summary>
    SUI_NullCompont m_SwithContainer;


    /// <summary>
    /// 切换容器的长度
    /// </summary>
    float m_ContainerHeight;

    /// <summary>
    /// 切换容器Y轴偏移
    /// </summary>
    float m_ContainerY;

    /// <summary>
    /// 切换button高度
    /// </summary>
    float m_ButtonHeight;


    #region 表情

    /// <summary>
    /// 表情UI显示
    /// </summary>
    SUI_Chit_button_Emoticon m_Emoticon;

    /// <summary>
    /// 表情按钮
    /// </summary>
    GButton m_EmoticonButton;

    /// <summary>
    /// 表情列表
    /// </summary>
    GList m_EmoticonGList;

    /// <summary>
    /// 表情开关控制器
    /// </summary>
    Controller m_EmoticonController;

    /// <summary>
    /// 表情list
    /// </summary>
    public static List<string> m_EmoticonList = new List<string>()
    {
        "1","2","3","4","5","6","7","8"
    };

    #endregion


    /// <summary>
    /// 容器的开关控制器
    /// </summary>
    Controller m_SwitchController;


    /// <summary>
    /// 留言list
    /// </summary>
    GList m_ChitList;

    /// <summary>
    ///  发言的文本框
    /// </summary>
    GTextInput m_Text;


    /// <summary>
    /// 当前的留言对象列表
    /// </summary>
    List<SUI_Chit_ban_01> m_ObjList;


    /// <summary>
    /// 当前的留言对象列表
    /// </summary>
    List<WorldChatMesg> m_DataList;

    /// <summary>
    /// Must run before any other member, since every widget field and list is assigned here.
    /// </summary>
    public override void Init()
    {
        m_mainView = this.gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Task_Chit";
        m_mainView.componentName = "Chit_main";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_Main = (SUI_Chit_main)m_mainView.ui;
        SetRoot();

        m_ObjList = new List<SUI_Chit_ban_01>();
        m_DataList = new List<WorldChatMesg>();

        m_SwitchController = m_Main.m_c1;
        m_ChitList = m_Main.m_Chit_main_1.m_list_01;
        m_Text = m_Main.m_Chit_main_1.m_font_02;

        // Align input text to the left.
        m_Text.align = AlignType.Left;
        


        m_Main.m_Chit_main_1.m_Task_button_04.onClick.Add(OnClickSend);

        m_Main.m_Chit_main_1.m_email_button_08.selected = true;



        // Empties the list into the pool so only entries added through AddChitItem are shown.
        m_ChitList.RemoveChildrenToPool();

        //初始化
        m_SwithContainer = m_Main.m_NullCompont;
        m_SwithButton = m_SwithContainer.m_SwitchButton;
        m_ContainerHeight = m_SwithContainer.height;
        m_ContainerY = m_SwithContainer.y;
        m_ButtonHeight = m_SwithButton.height / 2;
        // Starts the switch button halfway down the container.
        m_SwithButton.xy = new Vector2(0, m_ContainerHeight / 2);


        m_Emoticon = m_Main.m_Chit_main_1.m_ranking_ban_06;
        m_EmoticonGList = m_Emoticon.m_Emoticon.m_list_biaoqing;
        m_EmoticonController = m_Emoticon.m_c1;
        m_EmoticonButton = m_Emoticon.m_button;

        m_EmoticonButton.onClick.Add(OnClick_EmoticonButton);


        // Fills the picker once here; the items keep their click handlers for the life of the
        // panel.
        InitEmoticon();


        //长按拖动
        LongPressGesture gesture = new LongPressGesture(m_SwithButton) { once = true, trigger = 0.25f };
        gesture.onBegin.Add(() => { OnBeginDrag(); });
        gesture.onEnd.Add(() => { OnEndDrag(); });

        // Both this button and the close button toggle the same controller, so either one opens or
        // closes the container.
        m_SwithButton.onClick.Add(() => { AudioManager.ButtonClick(); OnClickSwitch(); });

        m_Main.m_Chit_main_1.m_friend_button_close01.onClick.Add(() => { AudioManager.ButtonClick();  OnClickSwitch(); });
    }

    /// <summary>
    /// 开始拖动
    /// </summary>
    void OnBeginDrag()
    {
        m_DragEnable = true;
    }

    /// <summary>
    /// 拖动结束
    /// </summary>
    void OnEndDrag()
    {
        m_DragEnable = false;
    }

    /// <summary>
    /// 拖动中
    /// </summary>
    void OnDrag()
    {
       
    }

    /// <summary>
    /// 是否可拖动
    /// </summary>
    bool m_DragEnable;

    /// <summary>
    /// Runs every frame but does work only between a long press and its release. Example with
    /// m_ContainerY 100, m_ButtonHeight 20 and m_ContainerHeight 300: pointer y 250 gives 130;
    /// pointer y 50 gives -70, clamped to 0; pointer y 500 gives 380, clamped to 300.
    /// </summary>
    void Update()
    {
        if (m_DragEnable == false)
            return;

        Vector2 mousePosition = GRoot.inst.GlobalToLocal(Input.mousePosition);
        // Unity's mouse y grows upward while FairyGUI's grows downward, so y is flipped against
        // the root height.
        mousePosition = new Vector2(mousePosition.x, GRoot.inst.height - mousePosition.y);

        float _OldHeight = (mousePosition.y - (m_ButtonHeight + m_ContainerY));

        if (_OldHeight < 0f)
        {
            _OldHeight = 0f;
        }
        else if (_OldHeight > m_ContainerHeight)
        {
            _OldHeight = m_ContainerHeight;
        }
        m_SwithButton.y = _OldHeight;
    }

    void OnClickSend()
    {
        AudioManager.ButtonClick();

        // Filtering comes before the empty check, and the filtered text is written back into the
        // input box.
        m_Text.text = GameCommon.NameShield(m_Text.text, "***");

        // Empty input sends nothing and leaves the box unchanged.
        if (m_Text.text == string.Empty)
            return;
        GameSceneNetManager.GetInstance().SendChatMessage(m_Text.text);
        // The box is cleared only after a send.
        m_Text.text = string.Empty;

    }

    public void OnReceiveItem()
    {
        // Reads the shared list filled elsewhere.
        List<WorldChatMesg> _list = GameNetData.worldChatList;
        for (int i = 0; i < _list.Count; i++)
        {
            AddChitItem(_list[i]);
        }
        // Clearing after the loop keeps the next call from adding the same messages again.
        GameNetData.worldChatList.Clear();
        // Recomputes the age of every entry, old and new, against one server time stamp.
        FlushTime();
    }



    /// <summary>
    /// The loop runs over m_DataList and indexes m_ObjList too, so it relies on both lists keeping
    /// the same length.
    /// </summary>
    void FlushTime()
    {
        long time = GameGetDataManager.GetInstance().TimeStamp;
        for (int i = 0; i < m_DataList.Count; i++)
        {
            _FlushTime(i, time);
        }
    }

    void _FlushTime(int i, long time)
    {
        SUI_Chit_ban_01 item = m_ObjList[i];
        WorldChatMesg data = m_DataList[i];
        // Throws if the time field is not a whole number.
        long msgTime = long.Parse(data.time);

        // Divides by 60 * 1000, so the difference is treated as milliseconds. Example: a
        // difference of 7,200,000 gives 120 minutes, which is over 60 and so shows "2 hours ago";
        // 3,600,000 gives 60 and stays "60 minutes ago".
        long timedistance = (time - msgTime) / (60 * 1000);
        string mes = "minutes";
                if (timedistance > 60)
                {
                    // Integer division rounds down, so 119 minutes shows as 1 hour.
                    timedistance = timedistance / 60;
            mes = "hours";
                }
        item.m_font_01.text = string.Format("{0} {1} ago", timedistance, mes);
    }

    /// <summary>
    /// Toggles the container controller between index 0 and index 1; any other index counts as "not
    /// 0" and goes to 0.
    /// </summary>
    void OnClickSwitch()
    {


        int _index;
        if (m_SwitchController.selectedIndex == 0)
        {
            _index = 1;
        }
        else
        {
            _index = 0;
        }

        m_SwitchController.SetSelectedIndex(_index);
    }


    void InitChitData(SUI_Chit_ban_01 databoard, WorldChatMesg data)
    {
        // int.Parse throws if the country field is not numeric.
        databoard.m_zzq_flag.url = GameStringUrl.CountryByID(int.Parse(data.source_country));
        // Raw time value; FlushTime replaces it with a relative age right after the messages
        // arrive.
        databoard.m_font_01.text = "" + data.time;
        databoard.m_font_03.text = "" + data.source_lv;
        databoard.m_font_04.text = "" + data.source_nickname;
        // Passes false, so the emoticons are shown as img tags with no forced size.
        databoard.m_font_05.text = "" + ReplaceEmoticon(data.message, false);
        databoard.m_c1.SetSelectedIndex(0);

        databoard.onClick.Add(()=> {
            // Fetches the sender's data before the popup opens. The item's c1 controller shows 1
            // while the popup is open and goes back to 0 through the popup's close callback.
            GameGetDataManager.GetInstance().GetPlayerData(data.source_uid, (_rdata) => {
                databoard.m_c1.SetSelectedIndex(1);
                FuiController.OpenInfoPop(FuiInfoPopManager.m_Tag.chit,_rdata,true,()=> {
                    databoard.m_c1.SetSelectedIndex(0);
                });
            }, null);
        });
    }



    /// <summary>
    /// 添加留言
    /// </summary>
    void AddChitItem(WorldChatMesg data)
    {
        SUI_Chit_ban_01 databoard = (SUI_Chit_ban_01)m_ChitList.AddItemFromPool("ui://dpmuoivygq0qs");
        databoard.m_c2.SetSelectedIndex(1);
        InitChitData(databoard, data);
        
        // Scrolls to the newest entry after each add, so a batch from OnReceiveItem ends at the
        // bottom of the list.
        m_ChitList.ScrollToView(m_ChitList.numItems - 1, true);

        m_ObjList.Add(databoard);
        m_DataList.Add(data);
    }
#region 表情的内部开闭

    /// <summary>
    /// 表情按钮点击
    /// </summary>
    void OnClick_EmoticonButton()
    {
        AudioManager.ButtonClick();
        if (m_EmoticonController.selectedIndex == 0)
        {
            OpenEmoticonList();
        }
        else
        {
            CloseEmoticonList();
        }
    }



    /// <summary>
    /// 关闭表情list
    /// </summary>
    void CloseEmoticonList()
    {
        m_EmoticonController.SetSelectedIndex(0);
    }

    /// <summary>
    /// 打开表情list
    /// </summary>
    void OpenEmoticonList()
    {
        m_EmoticonController.SetSelectedIndex(1);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    void InitEmoticon()
    {
        m_EmoticonGList.RemoveChildrenToPool();
        for (int i = 0; i < m_EmoticonList.Count; i++)
        {
            AddItemForEmoticon(m_EmoticonList[i]);
        }
        // Resizes the list to fit exactly the number of emoticon items.
        m_EmoticonGList.ResizeToFit(m_EmoticonList.Count);
    }

    /// <summary>
    /// 添加表情
    /// </summary>
    /// <param name="id"></param>
    void AddItemForEmoticon(string id)
    {
        SUI_biaoqing _item = (SUI_biaoqing)m_EmoticonGList.AddItemFromPool("ui://dpmuoivyn4k418");
        _item.m_biaoqing.url = GameStringUrl.EmoticonByID(id);
        _item.name = id;

        _item.onClick.Add(() =>
        {
            // Appends the "{#id}" token rather than an image; ReplaceEmoticon turns it into one
            // when the message is shown.
            m_Text.text += ToString_Sign(id);
            CloseEmoticonList();
        });
    }
#endregion

#region 表情的外部接口

    /// <summary>
    /// Attaches the picker to another panel's emoticon widget and input box. The open state lives
    /// only in that widget's c1 controller, so each caller's picker works on its own.
    /// </summary>
    public static void InitEmoticon_(SUI_Chit_button_Emoticon _item, GTextInput _text)
    {
        _item.m_button.onClick.Add(() => { OnClick_EmoticonButton_(_item.m_c1); });
        // Empties the list first, so calling this again rebuilds the items instead of adding
        // duplicates.
        _item.m_Emoticon.m_list_biaoqing.RemoveChildrenToPool();
        for (int i = 0; i < m_EmoticonList.Count; i++)
        {
            AddItemForEmoticon_(_item, m_EmoticonList[i], _text);
        }
        _item.m_Emoticon.m_list_biaoqing.ResizeToFit(m_EmoticonList.Count);
    }


    /// <summary>
    /// 添加表情
    /// </summary>
    /// <param name="id"></param>
    
    public static void AddItemForEmoticon_(SUI_Chit_button_Emoticon _item, string id, GTextInput _text)
    {
        SUI_biaoqing _item2 = (SUI_biaoqing)_item.m_Emoticon.m_list_biaoqing.AddItemFromPool("ui://dpmuoivyn4k418");
        _item2.m_biaoqing.url = GameStringUrl.EmoticonByID(id);
        _item2.name = id;

        _item2.onClick.Add(() =>
        {
            _text.text += ToString_Sign(id);
            CloseEmoticonList_(_item.m_c1);
        });
    }


    public  static void CloseEmoticonList_(SUI_Chit_button_Emoticon _item)
    {
        CloseEmoticonList_(_item.m_c1);
    }


    /// <summary>
    /// 关闭表情list
    /// </summary>
    public  static void CloseEmoticonList_(Controller _controller)
    {
        _controller.SetSelectedIndex(0);
    }

    /// <summary>
    /// 打开表情list
    /// </summary>
    public  static void OpenEmoticonList_(Controller _controller)
    {
        _controller.SetSelectedIndex(1);
    }

    /// <summary>
    /// 表情按钮点击
    /// </summary>
    public static void OnClick_EmoticonButton_(Controller _controller)
    {
        AudioManager.ButtonClick();
        if (_controller.selectedIndex == 0)
        {
            OpenEmoticonList_(_controller);
        }
        else
        {
            CloseEmoticonList_(_controller);
        }
    }

    #endregion


    /// <summary>
    /// Doubled braces are literal braces, so id "3" gives "{#3}".
    /// </summary>
    public static string ToString_Sign(string id)
    {
        return string.Format("{{#{0}}}", id);
    }


    /// <summary>
    /// 表情文本替换
    /// </summary>
    /// <param name="message"></param>
    public static string ReplaceEmoticon(string message, bool scale = true)
    {
        string _result = message;
        for (int i = 0; i < m_EmoticonList.Count; i++)
        {
            string str = m_EmoticonList[i];
            _result = _result.Replace(ToString_Sign(str), ToString_Url(str, scale));
        }
        return _result;
    }

    /// <summary>
    /// The default here is false, unlike ReplaceEmoticon's true, so calling this directly gives the
    /// unsized tag.
    /// </summary>
    public static string ToString_Url(string id,bool scale =false)
    {
        if (scale)
        {
            return string.Format("<img src='ui://Z_flag_tx/biaoqing_{0}' height='30' width='30'/>", id);
        }
        else
        {
            return string.Format("<img src='ui://Z_flag_tx/biaoqing_{0}'/>", id);        
        }
    }


    public override void FlushString()
    {
        (m_Main.m_Chit_main_1.m_email_button_08 as Spy.Z_Email.SUI_email_button_08).m_font_01.text = GetString("button_44");
        (m_Main.m_Chit_main_1.m_email_button_08 as Spy.Z_Email.SUI_email_button_08).m_font_02.text = GetString("button_44");
        m_Main.m_Chit_main_1.m_Task_button_04.m_font_02.text = GetString("button_40");
        m_Main.m_Chit_main_1.m_font_01.text = GetString("common_33");
        base.FlushString();
    }

    public override void OnClosePanel()
    {
        // Resets the picker so it starts closed the next time the panel opens.
        CloseEmoticonList();
        base.OnClosePanel();
    }
    public override void OnOpenPanel()
    {
        // When the server config does not turn chat on, the base open step is skipped.
        if (ServerConfig.chat_switch != 1)
        {
            return;
        }
        base.OnOpenPanel();

    }
}
