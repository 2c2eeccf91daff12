/*
 * Shows the result popup for one level. The parameterless Init builds the FairyGUI panel from
 * package Z_Jiesuan and hooks the two bottom buttons. The parameterized Init must run after it to
 * fill the counts, lives, rating buttons and message board for that level. Rating follows the play
 * mode: story mode votes through OperateStoryLevel and every other mode through UploadEvaluation,
 * and each path locks both buttons after one accepted vote. The caller's return and replay
 * callbacks are stored on each Init; the button handlers call them once and then close the panel
 * together with its emoticon list.
 */
using Spy.Z_Jiesuan;
using FairyGUI;
using DG.Tweening;
using ZENDENOR;
using System.Collections.Generic;

/// <summary>
/// 同天塔的结算界面
/// </summary>
public class FuiTTTWinPopManager : FuiBaseSingleManager
{
    private SUI_jiesuan_tongtianta_main m_Main;
    private SUI_jiesuan_tongtianta_main_1 m_AllMain;
    private CallBack_0 m_ReturnCallBack;
    private CallBack_0 m_AgainCallBack;
    private SUI_jiesuan_star[] m_StarList;
    private SUI_jiesuan_jinbi[] m_GoldList;
    private Spy.Z_Ranking.SUI_ranking_ban_paiming_02 m_WordBoard;
    /// <summary>
    /// Kept from the last Init so Flush can rebuild the message board for the same level without
    /// being passed the id again.
    /// </summary>
    private long m_LevelId;

    public FuiTTTWinPopManager() { }

    public override void Init()
    {
        m_mainView = gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Jiesuan";
        m_mainView.componentName = "jiesuan_tongtianta_main";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        // The child widgets cached below are all read through m_Main, so they depend on CreateUI
        // having produced the ui object first.
        m_Main = (SUI_jiesuan_tongtianta_main)m_mainView.ui;
        SetRoot();
        m_AllMain = m_Main.m_jiesuan_tongtianta_main_1;
        m_WordBoard = (Spy.Z_Ranking.SUI_ranking_ban_paiming_02)m_Main.m_jiesuan_tongtianta_main_1.m_ranking_ban_paiming_02;
        // These handlers are added once, while the callbacks they invoke are replaced on every
        // parameterized Init, so showing the popup again does not stack handlers.
        m_AllMain.m_jiesuan_button_03.onClick.Add(ReturnCallBack);
        m_AllMain.m_jiesuan_button_04.onClick.Add(AgainCallBack);
    }
    public void Init(LevelData data, CallBack_0 returncb, CallBack_0 againcb)
    {
        // Convenience overload that unpacks the level record's id and its praise and trample
        // counts.
        Init(data.level_id, data.praise_count, data.trample_count, returncb, againcb);
    }
    /// <summary>
    /// 初始化结算界面，
    /// </summary>
    /// <param name="levelid"></param>
    /// <param name="praise_count"></param>
    /// <param name="trample_count"></param>
    /// <param name="returncb">返回地图回调函数</param>
    /// <param name="againcb">重玩按钮回调函数</param>
    public void Init(long levelid, int praise_count, int trample_count, CallBack_0 returncb, CallBack_0 againcb)
    {
        m_LevelId = levelid;
        // Clears the text field that is later handed to the emoticon setup, so text from an
        // earlier showing does not carry over.
        m_WordBoard.m_ranking_ban_paiming_03.m_font_06.text = string.Empty;
        m_ReturnCallBack = returncb;
        m_AgainCallBack = againcb;
        m_AllMain.m_clword.SetSelectedIndex(1);
        m_AllMain.m_font_03.text = GameData.babel_disk + string.Empty;
        m_AllMain.m_font_02.text = GameData.babelLevelItemStatusDict.Count + string.Empty;
        // Replay needs at least one remaining life. With babel_life 0 the button is disabled,
        // although its label below still reads "(0)".
        if (GameData.babel_life < 1)
        {
            m_AllMain.m_jiesuan_button_04.enabled = false;
        }
        else
        {
            m_AllMain.m_jiesuan_button_04.enabled = true;
        }
        ((Spy.Z_Ranking.SUI_jiesuan_button_04)m_AllMain.m_jiesuan_button_04).m_font_02.text = GetString("button_81");
        ((Spy.Z_Ranking.SUI_jiesuan_button_04)m_AllMain.m_jiesuan_button_04).m_font_01.text = string.Format("({0})", GameData.babel_life);
        // Story-mode levels take the world rating path, which narrows the id to int. Every other
        // mode rates with the full long id.
        if (GamePlayManager.playMode == enPlayMode.story)
        {
            //世界关卡评价
            FlushEvalution_World((int)levelid, (Spy.Z_Ranking.SUI_ranking_button2_zan)m_AllMain.m_ranking_button2_zan, (Spy.Z_Ranking.SUI_ranking_button2_cai)m_AllMain.m_ranking_button2_cai, praise_count, trample_count);
        }
        else
        {
            //关卡评价
            FlushEvaluation(levelid, (Spy.Z_Ranking.SUI_ranking_button2_zan)m_AllMain.m_ranking_button2_zan, (Spy.Z_Ranking.SUI_ranking_button2_cai)m_AllMain.m_ranking_button2_cai, praise_count, trample_count);
        }
        // When the server switch is 1, the board is shown and the words are downloaded
        // asynchronously. OnOpenPanel is called only inside that callback, so in this branch the
        // panel opens after the data arrives, not during this method. The else branch does not
        // open the panel here.
        if (ServerConfig.levelWords_switch == 1)
        {
            m_AllMain.m_ranking_ban_paiming_02.visible = true;
            GameGetDataManager.GetInstance().DownloadLevelWords(levelid, (List<LevelWordsData> _wd) =>
            {
                FuiLevelModeManager.InitLevelData_Words(m_WordBoard, _wd, levelid);
                OnOpenPanel();    //异步问题，得到关卡留言后再打开面板
            }, true);
        }
        else
        {
            m_AllMain.m_ranking_ban_paiming_02.visible = false;
        }
        //当前界面确定后的表情初始化
        FuiChitManager.InitEmoticon_((m_AllMain.m_ranking_ban_paiming_02 as Spy.Z_Ranking.SUI_ranking_ban_paiming_02).m_ranking_ban_paiming_03.m_ranking_ban_06 as Spy.Z_Task_Chit.SUI_Chit_button_Emoticon, (m_AllMain.m_ranking_ban_paiming_02 as Spy.Z_Ranking.SUI_ranking_ban_paiming_02).m_ranking_ban_paiming_03.m_font_06);
    }
    /// <summary>
    /// 刷新关卡留言
    /// </summary>
    /// <param name="_wd">留言数据存储</param>
    public void Flush(List<LevelWordsData> _wd)
    {
        // Uses the id stored by Init, so calling this before any Init passes the default 0.
        FuiLevelModeManager.InitLevelData_Words(m_WordBoard, _wd, m_LevelId);
    }

    /// <summary>
    /// 普通关卡评分
    /// </summary>
    private void FlushEvaluation(long levelid, Spy.Z_Ranking.SUI_ranking_button2_zan _ZanButton, Spy.Z_Ranking.SUI_ranking_button2_cai _CaiButton, int praise_count, int trample_count)
    {
        // Each button's name doubles as a vote flag: "0" means the player may still vote and "1"
        // means a vote is recorded. The click handlers check this flag before uploading.
        _ZanButton.m_font_02.text = praise_count + string.Empty;
        _CaiButton.m_font_02.text = trample_count + string.Empty;
        // A stored vote of 1 highlights praise and -1 highlights trample. Any other stored value
        // highlights neither button but still locks both.
        bool operate = GameGetDataManager.GetInstance().isOperateLevel(levelid + string.Empty);
        if (operate)
        {
            int b = GameGetDataManager.GetInstance().IntOperateLevel(levelid + string.Empty);
            _ZanButton.m_c1.SetSelectedIndex(b == 1 ? 1 : 0);
            _CaiButton.m_c1.SetSelectedIndex(b == -1 ? 1 : 0);
            _ZanButton.name = "1";
            _CaiButton.name = "1";
        }
        else
        {
            _ZanButton.m_c1.SetSelectedIndex(0);
            _CaiButton.m_c1.SetSelectedIndex(0);
            _ZanButton.name = "0";
            _CaiButton.name = "0";
        }
        // Clearing before adding keeps repeated Init calls from stacking handlers on these shared
        // buttons.
        _ZanButton.onClick.Clear();
        _ZanButton.onClick.Add(() =>
        {
            if (_ZanButton.name == "0")
            {
                // The result is applied only when the upload reports success. On failure the names
                // stay "0", so the player can click again.
                GameGetDataManager.GetInstance().UploadEvaluation(true, levelid + string.Empty, (b) =>
                {
                    if (b)
                    {
                        AudioManager.Instance.Play("item_Praise");
                        _ZanButton.m_c1.SetSelectedIndex(1);
                        _CaiButton.m_c1.SetSelectedIndex(0);
                        _ZanButton.onClick.Clear();
                        _CaiButton.onClick.Clear();
                        _ZanButton.name = "1";
                        _CaiButton.name = "1";
                        // Counts are rebuilt from the values passed in plus one for the new vote.
                        // With praise_count 5 and trample_count 2, a successful praise shows 6 and
                        // 2.
                        _ZanButton.m_font_02.text = (praise_count + 1) + string.Empty;
                        _CaiButton.m_font_02.text = trample_count + string.Empty;
                    }
                });
            }
        });
        _CaiButton.onClick.Clear();
        _CaiButton.onClick.Add(() =>
        {
            if (_CaiButton.name == "0")
            {
                GameGetDataManager.GetInstance().UploadEvaluation(false, levelid + string.Empty, (b) =>
                {
                    if (b)
                    {
                        AudioManager.Instance.Play("item_Trample");
                        _ZanButton.m_c1.SetSelectedIndex(0);
                        _CaiButton.m_c1.SetSelectedIndex(1);
                        // Both buttons lose their handlers, so no second vote in either direction
                        // can be sent from this showing.
                        _ZanButton.onClick.Clear();
                        _CaiButton.onClick.Clear();
                        _ZanButton.name = "1";
                        _CaiButton.name = "1";
                        _ZanButton.m_font_02.text = (praise_count) + string.Empty;
                        _CaiButton.m_font_02.text = (trample_count + 1) + string.Empty;
                    }
                });
            }
        });
    }
    /// <summary>
    /// 世界关卡评分
    /// </summary>
    private void FlushEvalution_World(int levelid, Spy.Z_Ranking.SUI_ranking_button2_zan _ZanButton, Spy.Z_Ranking.SUI_ranking_button2_cai _CaiButton, int praise_count, int trample_count)
    {
        // Follows the same flow as FlushEvaluation, but votes go through OperateStoryLevel, whose
        // callback yields an int rather than a bool.
        _ZanButton.m_font_02.text = praise_count + string.Empty;
        _CaiButton.m_font_02.text = trample_count + string.Empty;
        bool operate = GameGetDataManager.GetInstance().isOperateLevel(levelid + string.Empty);
        if (operate)
        {
            int b = GameGetDataManager.GetInstance().IntOperateLevel(levelid + string.Empty);
            UnityEngine.Debug.Log("?" + b);
            _ZanButton.m_c1.SetSelectedIndex(b == 1 ? 1 : 0);
            _CaiButton.m_c1.SetSelectedIndex(b == -1 ? 1 : 0);
            _ZanButton.name = "1";
            _CaiButton.name = "1";
        }
        else
        {
            _ZanButton.m_c1.SetSelectedIndex(0);
            _CaiButton.m_c1.SetSelectedIndex(0);
            _ZanButton.name = "0";
            _CaiButton.name = "0";
        }
        _ZanButton.onClick.Clear();
        _ZanButton.onClick.Add(() =>
        {
            if (_ZanButton.name == "0")
            {
                GameGetDataManager.GetInstance().OperateStoryLevel(true, levelid, (b) =>
                {
                    // Praise counts as accepted only when the result is 1. Any other value leaves
                    // both buttons unlocked with the name "0".
                    if (b == 1)
                    {
                        _ZanButton.m_c1.SetSelectedIndex(1);
                        _CaiButton.m_c1.SetSelectedIndex(0);
                        _ZanButton.onClick.Clear();
                        _CaiButton.onClick.Clear();
                        _ZanButton.name = "1";
                        _CaiButton.name = "1";
                        _ZanButton.m_font_02.text = (praise_count + 1) + string.Empty;
                        _CaiButton.m_font_02.text = trample_count + string.Empty;
                    }
                });
            }
        });
        _CaiButton.onClick.Clear();
        _CaiButton.onClick.Add(() =>
        {
            if (_CaiButton.name == "0")
            {
                GameGetDataManager.GetInstance().OperateStoryLevel(false, levelid, (b) =>
                {
                    UnityEngine.Debug.Log("?" + b);
                    // Trample is accepted only on -1, matching the convention used when reading
                    // the stored vote above.
                    if (b == -1)
                    {
                        _ZanButton.m_c1.SetSelectedIndex(0);
                        _CaiButton.m_c1.SetSelectedIndex(1);
                        _ZanButton.onClick.Clear();
                        _CaiButton.onClick.Clear();
                        _ZanButton.name = "1";
                        _CaiButton.name = "1";
                        _ZanButton.m_font_02.text = (praise_count) + string.Empty;
                        _CaiButton.m_font_02.text = (trample_count + 1) + string.Empty;
                    }
                });
            }
        });
    }

    private void ReturnCallBack()
    {
        AudioManager.ButtonClick();
        // The callback is nulled after one call, so a repeated click before the panel closes does
        // not invoke it again.
        if (m_ReturnCallBack != null) m_ReturnCallBack();
        m_ReturnCallBack = null;
        OnClosePanel();
    }

    private void AgainCallBack()
    {
        AudioManager.ButtonClick();
        if (m_AgainCallBack != null) m_AgainCallBack();
        m_AgainCallBack = null;
        OnClosePanel();
    }

    public override void OnClosePanel()
    {
        // Closes the emoticon list tied to the board's emoticon button before the base class
        // closes the panel.
        FuiChitManager.CloseEmoticonList_((m_AllMain.m_ranking_ban_paiming_02 as Spy.Z_Ranking.SUI_ranking_ban_paiming_02).m_ranking_ban_paiming_03.m_ranking_ban_06 as Spy.Z_Task_Chit.SUI_Chit_button_Emoticon);
        base.OnClosePanel();
    }

    public override void FlushString()
    {
        // Fills the fixed labels from string keys. This runs separately from Init, so these texts
        // do not depend on level data.
        m_AllMain.m_font_04.text = GetString("common_69");
        ((Spy.Z_Ranking.SUI_jiesuan_button_03)m_AllMain.m_jiesuan_button_03).m_font_02.text = GetString("button_80");
        ((Spy.Z_Ranking.SUI_ranking_ban_paiming_02)m_AllMain.m_ranking_ban_paiming_02).m_ranking_ban_paiming_03.m_ranking_button2_liuyan.m_font_02.text = GetString("button_40");
        m_AllMain.m_font_01.text = GetString("common_78");
        base.FlushString();
    }
}
