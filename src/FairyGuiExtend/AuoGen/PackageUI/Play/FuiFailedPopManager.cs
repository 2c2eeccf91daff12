/*
 * Shows the level-failed result panel. The parameterless Init builds the view and binds the
 * return, retry and share buttons. A public Init overload then resets the star and coin visuals,
 * stores the callbacks and level id, sets up the like and dislike buttons for the current play
 * mode, and opens the panel. Flush fills the comment board using the stored level id, so it relies
 * on an earlier Init. The rating handlers use each button's name as a "0"/"1" flag for whether the
 * level is already rated; the initial state check and the upload callbacks share that flag.
 */
using FairyGUI;
using UnityEngine;
using System.Collections.Generic;
using ZENDENOR;
/// <summary>
/// 关卡结算界面创建类
/// </summary>
public  class FuiFailedPopManager : FuiBaseSingleManager
{
    Spy.Z_Jiesuan.SUI_jiesuan_main_f m_Main;
    Spy.Z_Jiesuan.SUI_jiesuan_main_f1 m_AllMain;
    /// <summary>
    /// Return, retry and next actions are each invoked once per click, then set to null before the
    /// panel closes.
    /// </summary>
    CallBack_0 m_ReturnCallBack;
    CallBack_0 m_AgainCallBack;
    CallBack_0 m_NextCallBack;
    /// <summary>
    /// Both arrays are indexed 0 to 2, matching the cases in createEffect.
    /// </summary>
    Spy.Z_Jiesuan.SUI_jiesuan_star[] m_StarList;
    Spy.Z_Jiesuan.SUI_jiesuan_jinbi[] m_GoldList;
    Spy.Z_Ranking.SUI_ranking_ban_paiming_02 m_WordBoard;

    /// <summary>
    /// Kept so Flush can pass the level id to the comment board.
    /// </summary>
    long m_LevelId = 0;

    public FuiFailedPopManager()
    {
    }


    public override void Init()
    {
        //初始化界面
        m_mainView = this.gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Jiesuan";
        m_mainView.componentName = "jiesuan_main_f";
        m_mainView.fitScreen = FairyGUI.FitScreen.FitSize;
        m_mainView.CreateUI();

        m_Main = (Spy.Z_Jiesuan.SUI_jiesuan_main_f)m_mainView.ui;

        SetRoot();

        m_AllMain = m_Main.m_jiesuan_main_1;

        m_WordBoard = (Spy.Z_Ranking.SUI_ranking_ban_paiming_02)m_Main.m_jiesuan_main_1.m_ranking_ban_paiming_02;

        m_StarList = new Spy.Z_Jiesuan.SUI_jiesuan_star[] { m_AllMain.m_jiesuan_star_0, m_AllMain.m_jiesuan_star_1, m_AllMain.m_jiesuan_star_2 };
        m_GoldList = new Spy.Z_Jiesuan.SUI_jiesuan_jinbi[] { m_AllMain.m_jiesuan_jinbi_1,m_AllMain.m_jiesuan_jinbi_2, m_AllMain.m_jiesuan_jinbi_3 };


        (m_AllMain.m_jiesuan_button_01).onClick.Add(ReturnCallBack);
        (m_AllMain.m_jiesuan_button_02).onClick.Add(AgainCallBack);
        (m_AllMain.m_share).onClick.Add(ShareCallBack);
    }

    /// <summary>
    /// Passes one list, with every status 0, as both the old and the new coin status, so no entry
    /// counts as newly earned. No next callback is given.
    /// </summary>
    public void Init(LevelData data, CallBack_0 returncb, CallBack_0 againcb)
    {
        List<DiskStatus> _diskstatus;
        // The assignment inside the argument list is what lets the same list object serve as both
        // status arguments.
        Init(data.level_id, data.praise_count, data.trample_count, _diskstatus = new List<DiskStatus>()
                                                                                                                        { new DiskStatus{name = "0", status = 0 }
                                                                                                                         ,new DiskStatus{name = "1", status = 0 },
                                                                                                                         new DiskStatus{name = "2", status = 0 }
                                                                                                                        }, _diskstatus, returncb, againcb, null);
    }

    /// <summary>
    /// Same as the LevelData overload, but takes the id and counts directly.
    /// </summary>
    public void Init(long levelid, int praise_count, int trample_count, CallBack_0 returncb, CallBack_0 againcb)
    {
        List<DiskStatus> _diskstatus;
        Init(levelid, praise_count, trample_count, _diskstatus = new List<DiskStatus>()
                                                                                                                        { new DiskStatus{name = "0", status = 0 }
                                                                                                                         ,new DiskStatus{name = "1", status = 0 },
                                                                                                                         new DiskStatus{name = "2", status = 0 }
                                                                                                                        }, _diskstatus, returncb, againcb, null);
    }

    void Init(long levelid, int praise_count, int trample_count, List<DiskStatus> _oldgold, List<DiskStatus> gold, CallBack_0 returncb, CallBack_0 againcb, CallBack_0 nextcb)
    {
        // Hides the star highlights and coins so a previous result does not show when the panel is
        // reopened.
        m_AllMain.m_jiesuan_star_0.m_n1.alpha = 0;
        m_AllMain.m_jiesuan_star_1.m_n1.alpha = 0;
        m_AllMain.m_jiesuan_star_2.m_n1.alpha = 0;
        m_AllMain.m_jiesuan_jinbi_1.alpha = 0;
        m_AllMain.m_jiesuan_jinbi_2.alpha = 0;
        m_AllMain.m_jiesuan_jinbi_3.alpha = 0;

        m_LevelId = levelid;

        //重置层，避免重复进入之前结果残留
        m_WordBoard.m_ranking_ban_paiming_03.m_font_06.text = string.Empty;

        //置回调
        this.m_ReturnCallBack = returncb;
        this.m_AgainCallBack = againcb;
        this.m_NextCallBack = nextcb;

        //隐藏成功文字，再刷新好文字后会显示
        m_AllMain.m_clword.SetSelectedIndex(1);

        // Story mode rates through the story-level path with an int id. Every other mode except
        // spetest uses FlushEvaluation. Spetest sets up neither.
        if(GamePlayManager.playMode == enPlayMode.story)
        {
            //刷新是否已赞过踩过 赞踩状态
            FlushEvalution_Story((int)levelid, (Spy.Z_Ranking.SUI_ranking_button2_zan)m_AllMain.m_ranking_button2_zan, (Spy.Z_Ranking.SUI_ranking_button2_cai)m_AllMain.m_ranking_button2_cai,praise_count, trample_count);
        }
        else if (GamePlayManager.playMode != enPlayMode.spetest)
        {
            //刷新是否已赞过踩过 赞踩状态
            FlushEvaluation(levelid, (Spy.Z_Ranking.SUI_ranking_button2_zan)m_AllMain.m_ranking_button2_zan, (Spy.Z_Ranking.SUI_ranking_button2_cai)m_AllMain.m_ranking_button2_cai, praise_count, trample_count);
        }

        //显示成功文字
        m_AllMain.m_clword.SetSelectedIndex(0);

        //刷新界面
        OnOpenPanel();
    }

    public void Flush(List<LevelWordsData> _wd)
    {
        FuiLevelModeManager.InitLevelData_Words(m_WordBoard, _wd, m_LevelId);
    }

    void FlushEvaluation(long levelid, Spy.Z_Ranking.SUI_ranking_button2_zan _ZanButton, Spy.Z_Ranking.SUI_ranking_button2_cai _CaiButton, int praise_count, int trample_count)
    {
        _ZanButton.m_font_02.text = praise_count + string.Empty;
        _CaiButton.m_font_02.text = trample_count + string.Empty;

        // Example: if the level is already rated and d is -1, like shows index 0 and dislike shows
        // index 1. Neither click handler will act, because both names become "1".
        bool isD = GameGetDataManager.GetInstance().isOperateLevel(levelid + string.Empty);

        if (isD)
        {
            int d = GameGetDataManager.GetInstance().IntOperateLevel(levelid + string.Empty);

            _ZanButton.m_c1.SetSelectedIndex(d == 1 ?1:0);
            _CaiButton.m_c1.SetSelectedIndex(d == -1 ? 1 : 0);

            // A name of "1" makes the click handlers below do nothing.
            _ZanButton.name = "1";//长度标记
            _CaiButton.name = "1";
            //已经操作直接设置状态
        }
        else
        {
            Debug.Log("?");
            _ZanButton.m_c1.SetSelectedIndex(0);
            _CaiButton.m_c1.SetSelectedIndex(0);
            _ZanButton.name = "0";
            _CaiButton.name = "0";
        }

        // Clearing first stops handlers from an earlier level from stacking on a reused button.
        _ZanButton.onClick.Clear();
        _ZanButton.onClick.Add(() =>
        {
            if (_ZanButton.name == "0")
            {
                // Only on success does the UI change: like is highlighted, both handlers are
                // removed and the like count shows one more, e.g. 10 becomes 11. On failure the
                // name stays "0", so the user can click again.
                GameGetDataManager.GetInstance().UploadEvaluation(true, levelid + string.Empty, (b) =>
                {
                    if (b)
                    {
                        AudioManager.Instance.Play("item_Praise");
                        _ZanButton.m_c1.SetSelectedIndex(1);
                        _CaiButton.m_c1.SetSelectedIndex(0);
                        _ZanButton.onClick.Clear();
                        _CaiButton.onClick.Clear();

                        _ZanButton.name = "1";//长度标记
                        _CaiButton.name = "1";

                        _ZanButton.m_font_02.text = (praise_count + 1) + string.Empty;
                        _CaiButton.m_font_02.text = trample_count + string.Empty;
                    }
                }
                );
            }
        });
        // Mirror of the like handler: on success the dislike count goes up by one and further
        // clicks on either button are blocked.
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
                        _ZanButton.onClick.Clear();
                        _CaiButton.onClick.Clear();

                        _ZanButton.name = "1";//长度标记
                        _CaiButton.name = "1";

                        _ZanButton.m_font_02.text = praise_count + string.Empty;
                        _CaiButton.m_font_02.text = (trample_count + 1) + string.Empty;
                    }
                }
                );
            }
        });

    }

    /// <summary>
    /// Same flow as FlushEvaluation, except the story upload reports an int. A like counts only
    /// when it returns 1 and a dislike only when it returns -1.
    /// </summary>
    void FlushEvalution_Story(int levelid, Spy.Z_Ranking.SUI_ranking_button2_zan _ZanButton, Spy.Z_Ranking.SUI_ranking_button2_cai _CaiButton, int praise_count, int trample_count)
    {
        _ZanButton.m_font_02.text = praise_count + string.Empty;
        _CaiButton.m_font_02.text = trample_count + string.Empty;

        bool isD = GameGetDataManager.GetInstance().isOperateLevel(levelid + string.Empty);

        if (isD)
        {
            int d = GameGetDataManager.GetInstance().IntOperateLevel(levelid + string.Empty);
            Debug.Log("?"+d);
            _ZanButton.m_c1.SetSelectedIndex(d == 1 ? 1 : 0);
            _CaiButton.m_c1.SetSelectedIndex(d == -1 ? 1 : 0);

            _ZanButton.name = "1";//长度标记
            _CaiButton.name = "1";
            //已经操作直接设置状态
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
                    // Any other result leaves the buttons unrated and clickable.
                    if (b == 1)
                    {
                        AudioManager.Instance.Play("item_pt");
                        _ZanButton.m_c1.SetSelectedIndex(1);
                        _CaiButton.m_c1.SetSelectedIndex(0);
                        _ZanButton.onClick.Clear();
                        _CaiButton.onClick.Clear();

                        _ZanButton.name = "1";//长度标记
                        _CaiButton.name = "1";

                        _ZanButton.m_font_02.text = (praise_count + 1) + string.Empty;
                        _CaiButton.m_font_02.text = trample_count + string.Empty;
                    }
                }
                ); 
            }
        });
        _CaiButton.onClick.Clear();
        _CaiButton.onClick.Add(() =>
        {
            if (_CaiButton.name == "0")
            {
                GameGetDataManager.GetInstance().OperateStoryLevel(false, levelid, (b) =>
                {
                    Debug.Log("?" + b);
                    if (b == -1)
                    {
                        AudioManager.Instance.Play("item_pt");
                        _ZanButton.m_c1.SetSelectedIndex(0);
                        _CaiButton.m_c1.SetSelectedIndex(1);
                        _ZanButton.onClick.Clear();
                        _CaiButton.onClick.Clear();

                        _ZanButton.name = "1";//长度标记
                        _CaiButton.name = "1";

                        _ZanButton.m_font_02.text = praise_count + string.Empty;
                        _CaiButton.m_font_02.text = (trample_count + 1) + string.Empty;
                    }
                }
                ); 
            }
        });
    }
    /// <summary>
    /// 返回按钮回调
    /// </summary>
    void ReturnCallBack()
    {
        // The stored callback runs before the event log and the panel close.
        AudioManager.ButtonClick();

        if (m_ReturnCallBack != null)
        {
            m_ReturnCallBack();
        }

        if(GamePlayManager.playMode == enPlayMode.story)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Story_Fail_Quit, GameSceneData._MapData.SpeName, 0, "0");
        }
        else if (GamePlayManager.playMode == enPlayMode.world)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.World_Fail_Quit, GameSceneData._MapData.SpeName, 0, "0");
        }

        // Set to null so a later click cannot run the same action again.
        m_ReturnCallBack = null;
        OnClosePanel();

        // Return and next add to this counter; retry does not.
        GameStaticSign.InsertADCount++;
    }
    /// <summary>
    /// 重试按钮回调
    /// </summary>
    void AgainCallBack()
    {
        AudioManager.ButtonClick();

        if (m_AgainCallBack != null)
        {
            m_AgainCallBack();
        }

        // Only story and world modes log a retry event.
        if (GamePlayManager.playMode == enPlayMode.story)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Story_Fail_Reset, GameSceneData._MapData.SpeName, 0, "0");
        }
        else if (GamePlayManager.playMode == enPlayMode.world)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.World_Fail_Reset, GameSceneData._MapData.SpeName, 0, "0");
        }

        m_AgainCallBack = null;
        OnClosePanel();
    }
    /// <summary>
    /// 下一关按钮回调
    /// </summary>
    void NextCallBack()
    {
        AudioManager.ButtonClick();

        if (m_NextCallBack != null)
        {
            m_NextCallBack();
        }
        m_NextCallBack = null;
        OnClosePanel();

        GameStaticSign.InsertADCount++;
    }
    void ShareCallBack()
    {

    }

    /// <summary>
    /// Starts the star animation for the first index from si whose new status is 1 and old status
    /// is not. When that animation ends, it adds the effect, plays the coin animation if allowed,
    /// and recurses from the next index, so the stars play one after another.
    /// </summary>
    void StartPlayAni(int si, List<DiskStatus> _oldgold, List<DiskStatus> gold)
    {
        if (si >= 3)
            return;

        for (int i = si; i < 3; i++)
        {
            if (gold[i].status == 1 && _oldgold[i].status != 1)
            {
                // The break right after Play leaves i unchanged, so the captured i equals this
                // star's index when the lambda runs.
                m_StarList[i].m_t0.Play(() =>
                {
                    int index = i;
                    createEffect(index);
                    if (CanPlayGoldAnim())
                        m_GoldList[index].m_t0.Play();
                    StartPlayAni(index + 1, _oldgold, gold);
                });
                break;
            }
            else
            {
                StartPlayAni(i + 1, _oldgold, gold);
                continue;
            }
        }
    }

    /// <summary>
    /// Coin animations play only in world and story modes.
    /// </summary>
    bool CanPlayGoldAnim()
    {
        return ((GamePlayManager.playMode == enPlayMode.world) || GamePlayManager.playMode == enPlayMode.story);
    }

    public override void OnClosePanel()
    {
        base.OnClosePanel();
    }

    /// <summary>
    /// Indices 0 to 2 attach the effect to loader points 1 to 3. Any other index still creates the
    /// effect but attaches it nowhere. DestoryDelay(1) schedules its removal either way.
    /// </summary>
    void createEffect(int index)
    {
        GameEffectSingleManager _m = GameEffectController.CreateEffectById(GameEffectController.Tag.effect_cipan);
        _m.DestoryDelay(1);
        switch (index)
        {
            case 0:
                m_Main.m_jiesuan_main_1.m_LoaderPoint_1.SetNativeObject(new GoWrapper(_m.gameObject));
                break;
            case 1:
                m_Main.m_jiesuan_main_1.m_LoaderPoint_2.SetNativeObject(new GoWrapper(_m.gameObject));
                break;
            case 2:
                m_Main.m_jiesuan_main_1.m_LoaderPoint_3.SetNativeObject(new GoWrapper(_m.gameObject));
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 刷新文本
    /// </summary>
    public override void FlushString()
    {
        //全部在Ranking包设置
        (m_AllMain.m_jiesuan_button_01 as Spy.Z_Ranking.SUI_jiesuan_button_01).m_title.text = GetString("button_80");
        (m_AllMain.m_jiesuan_button_02 as Spy.Z_Ranking.SUI_jiesuan_button_02).m_title.text = GetString("button_3");
        (m_AllMain.m_ranking_ban_paiming_02 as Spy.Z_Ranking.SUI_ranking_ban_paiming_02).m_ranking_ban_paiming_03.m_ranking_button2_liuyan.m_font_02.text = GetString("button_40");
        // Runs after the button texts are set, passing on to the base class's text refresh.
        base.FlushString();
    }
}
