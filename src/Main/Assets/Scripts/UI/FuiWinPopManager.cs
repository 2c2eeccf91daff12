/*
 * Runs the level-result popup, and the setup order matters. The parameterless Init builds the
 * FairyGUI panel once, caches the star and coin slots, and wires the buttons. The data Init must
 * then run on every open: it resets the visuals, stores the three callbacks, sets up the
 * like/dislike buttons and the optional level-words board, starts the star animation chain and
 * picks the tutorial highlight. Each button handler runs its stored callback and logs an analytics
 * event, chosen by the tutorial-level checks or else by play mode. It then drops the callback and
 * closes the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;

using ZENDENOR;

using Spy;
using Spy.Z_Jiesuan;
using Spy.Z_Ranking;
using Spy.Z_Task_Chit;


/// <summary>
/// One result panel is built once and reused across opens, so per-open state lives only in the
/// callback and level-id fields below.
/// </summary>
public class FuiWinPopManager : FuiBaseSingleManager
{
    private SUI_jiesuan_main m_Main;
    private SUI_jiesuan_main_1 m_AllMain;

    /// <summary>
    /// Each callback is set by the data Init and nulled after its button fires, so a repeated click
    /// runs it at most once per Init.
    /// </summary>
    private CallBack m_ReturnCallBack;
    private CallBack m_AgainCallBack;
    private CallBack m_NextCallBack;

    /// <summary>
    /// Star slots 0–2 line up with the DiskStatus lists passed to Init. StartPlayAni reads three
    /// entries of both lists, and the restore loop indexes this array by _oldgold position, so
    /// _oldgold needs exactly three entries.
    /// </summary>
    private SUI_jiesuan_star[] m_StarList;
    /// <summary>
    /// This array runs parallel to the stars: index 0 is jiesuan_jinbi_1. A coin plays when the
    /// star with the same index is newly earned.
    /// </summary>
    private SUI_jiesuan_jinbi[] m_GoldList;
    private SUI_ranking_ban_paiming_02 m_WordBoard;
    /// <summary>
    /// Kept so Flush can refill the words board without the caller passing the level id again.
    /// </summary>
    private long m_LevelId;

  
    /// <summary>
    /// One-time construction, which must run before either data Init overload because they read
    /// m_AllMain. Button handlers are added only here, so reopening the popup does not stack them.
    /// </summary>
    public override void Init()
    {
        m_mainView = this.gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Jiesuan";
        m_mainView.componentName = "jiesuan_main";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        // The cast expects the jiesuan_main component created just above; ui is read only after
        // CreateUI has built it.
        m_Main = (SUI_jiesuan_main)m_mainView.ui;
        SetRoot();
        m_AllMain = m_Main.m_jiesuan_main_1;
        m_WordBoard = (SUI_ranking_ban_paiming_02)m_Main.m_jiesuan_main_1.m_ranking_ban_paiming_02;
        // Fixed slot order shared by StartPlayAni and createEffect: star_0..2 pair with jinbi_1..3
        // and loader points 1..3.
        m_StarList = new SUI_jiesuan_star[] { m_AllMain.m_jiesuan_star_0, m_AllMain.m_jiesuan_star_1, m_AllMain.m_jiesuan_star_2 };
        m_GoldList = new SUI_jiesuan_jinbi[] { m_AllMain.m_jiesuan_jinbi_1, m_AllMain.m_jiesuan_jinbi_2, m_AllMain.m_jiesuan_jinbi_3 };
        m_AllMain.m_jiesuan_button_01.onClick.Add(ReturnCallBack);
        m_AllMain.m_jiesuan_button_02.onClick.Add(AgainCallBack);
        m_AllMain.m_jiesuan_button_03.onClick.Add(NextCallBack);
        m_AllMain.m_share.onClick.Add(ShareCallBack);
    }

    /// <summary>
    /// Forwards the LevelData's id and its praise/trample counts to the full overload.
    /// </summary>
    public void Init(LevelData data, List<DiskStatus> _oldgold, List<DiskStatus> gold, CallBack returncb, CallBack againcb, CallBack nextcb)
    {
        Init(data.level_id, data.praise_count, data.trample_count, _oldgold, gold, returncb, againcb, nextcb);
    }

    /// <summary>
    /// Per-open setup. Stars and coins are hidden first, then StartPlayAni starts, then stars
    /// already earned before this play are shown at once. The result is that only newly earned
    /// stars wait for their animation.
    /// </summary>
    public void Init(long levelid, int praise_count, int trample_count, List<DiskStatus> _oldgold, List<DiskStatus> gold, CallBack returncb, CallBack againcb, CallBack nextcb)
    {
        //star.
        m_AllMain.m_jiesuan_star_0.m_n1.alpha = 0;
        m_AllMain.m_jiesuan_star_1.m_n1.alpha = 0;
        m_AllMain.m_jiesuan_star_2.m_n1.alpha = 0;

        m_AllMain.m_jiesuan_jinbi_1.alpha = 0;
        m_AllMain.m_jiesuan_jinbi_2.alpha = 0;
        m_AllMain.m_jiesuan_jinbi_3.alpha = 0;

        m_LevelId = levelid;
        // Clears the words board text field before this level's content arrives.
        m_WordBoard.m_ranking_ban_paiming_03.m_font_06.text = String.Empty;
        m_ReturnCallBack = returncb;
        m_AgainCallBack = againcb;
        m_NextCallBack = nextcb;

        m_AllMain.m_clword.SetSelectedIndex(1);

        // Story levels are rated through OperateStoryLevel with an int id; every other mode goes
        // through UploadEvaluation.
        if (GamePlayManager.playMode == enPlayMode.story)
        {
            FlushEvalution_Story((int)levelid, (SUI_ranking_button2_zan)m_AllMain.m_ranking_button2_zan, (SUI_ranking_button2_cai)m_AllMain.m_ranking_button2_cai, praise_count, trample_count);
        }
        else
        {
            FlushEvaluation(levelid, (SUI_ranking_button2_zan)m_AllMain.m_ranking_button2_zan, (SUI_ranking_button2_cai)m_AllMain.m_ranking_button2_cai, praise_count, trample_count);
        }

        // The words board appears only when the server switch equals 1; otherwise it is hidden and
        // nothing is downloaded. The download callback fills the board with the level id captured
        // from this call.
        if (ServerConfig.levelWords_switch == 1)
        {
            m_AllMain.m_ranking_ban_paiming_02.visible = true;
            GameGetDataManager.GetInstance().DownloadLevelWords(levelid, delegate (List<LevelWordsData> _wd)
            {
                FuiLevelModeManager.InitLevelData_Words(m_WordBoard, _wd, levelid);
                AudioManager.ItemDown();
            }, true);
        }
        else
        {
            m_AllMain.m_ranking_ban_paiming_02.visible = false;
        }

        // Slot 0 starts the chain; later slots are reached through completion callbacks.
        StartPlayAni(0, _oldgold, gold);

        // A status of 1 in _oldgold marks a star earned earlier, which is shown immediately with
        // no animation.
        for (int si = 0; si < _oldgold.Count; si++)
        {
            if (_oldgold[si].status == 1)
            {
                m_StarList[si].m_n1.alpha = 100;
            }
        }


        //表情.
        FuiChitManager.InitEmoticon_(((m_AllMain.m_ranking_ban_paiming_02 as SUI_ranking_ban_paiming_02).m_ranking_ban_paiming_03.m_ranking_ban_06 as SUI_Chit_button_Emoticon), (m_AllMain.m_ranking_ban_paiming_02 as SUI_ranking_ban_paiming_02).m_ranking_ban_paiming_03.m_font_06);

        // teach
        var is_teach = false;
        // A tutorial highlight shows only on the first result screen of four fixed level ids. The
        // first time, for example, key "_teach3002001" is absent, so it is written and is_teach
        // becomes true. Later opens find the key and get false. Only the key's presence matters,
        // not its "0" value. Other ids, or null level data, give false.
        if (GameStoryData.m_Level_Data != null)
        {
            string key = "_teach" + GameStoryData.m_Level_Data.level_id;

            if (GameStoryData.m_Level_Data.level_id == 3002001)
            {
                if (PlayerPrefs.HasKey(key))
                {
                    is_teach = false;
                }
                else
                {
                    PlayerPrefs.SetString(key, "0");
                    is_teach = true;
                }
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002002)
            {
                if (PlayerPrefs.HasKey(key))
                {
                    is_teach = false;
                }
                else
                {
                    PlayerPrefs.SetString(key, "0");
                    is_teach = true;
                }
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002003)
            {
                if (PlayerPrefs.HasKey(key))
                {
                    is_teach = false;
                }
                else
                {
                    PlayerPrefs.SetString(key, "0");
                    is_teach = true;
                }
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002004)
            {
                if (PlayerPrefs.HasKey(key))
                {
                    is_teach = false;
                }
                else
                {
                    PlayerPrefs.SetString(key, "0");
                    is_teach = true;
                }
            }
        }

        // The same flag drives the tutorial controller and the colour controller of the retry
        // button.
        m_AllMain.m_c_teach.SetSelectedIndex(is_teach ? 1 : 0);
        (m_AllMain.m_jiesuan_button_02 as SUI_jiesuan_button_02).m_c1_color.SetSelectedIndex(is_teach ? 1 : 0);
        // Opens the panel only after every widget has been set for this level.
        OnOpenPanel();
    }

    /// <summary>
    /// Refreshes the words board with new data for the level stored by the last data Init; call it
    /// only after that Init.
    /// </summary>
    public void Flush(List<LevelWordsData> _wd)
    { 
         FuiLevelModeManager.InitLevelData_Words(m_WordBoard, _wd, m_LevelId); 
    }

    /// <summary>点赞踩.</summary>
    private void FlushEvaluation(long levelid, SUI_ranking_button2_zan _ZanButton, SUI_ranking_button2_cai _CaiButton, int praise_count, int trample_count)
    {
        // Shows the passed counts. Each button's name acts as a flag: "0" means the player may
        // still vote, "1" means voting is closed. If the player already rated the level,
        // IntOperateLevel returning 1 lights like and -1 lights dislike, and both flags become
        // "1".
        _ZanButton.m_font_02.text = praise_count + "";
        _CaiButton.m_font_02.text = trample_count + "";

        bool islevelid = GameGetDataManager.GetInstance().isOperateLevel(levelid + "");
        if (islevelid)
        {
            int intislevel = GameGetDataManager.GetInstance().IntOperateLevel(levelid + "");
            _ZanButton.m_c1.SetSelectedIndex(intislevel == 1 ? 1 : 0);
            _CaiButton.m_c1.SetSelectedIndex(intislevel == -1 ? 1 : 0);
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

        // Handlers are cleared before adding because this runs on every open and the buttons are
        // reused.
        _ZanButton.onClick.Clear();
        _ZanButton.onClick.Add(delegate ()
        {
            // Voting is allowed only while the flag is "0". On success both buttons are locked:
            // handlers removed, flags set to "1". The display shows the count passed in plus one,
            // so 12 likes reads 13. A failed upload changes nothing, so the player can try again.
            if (_ZanButton.name == "0")
            { 
                 GameGetDataManager.GetInstance().UploadEvaluation(true, levelid + "", delegate (bool b)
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
                        _ZanButton.m_font_02.text = praise_count + 1 + "";
                        _CaiButton.m_font_02.text = trample_count + "";    
                  }
               });
            }
        });

        _CaiButton.onClick.Clear();
        // Mirrors the like handler: success lights dislike and shows trample_count plus one.
        _CaiButton.onClick.Add(delegate ()
        {
            if (_CaiButton.name == "0")
            {
                 GameGetDataManager.GetInstance().UploadEvaluation(false, levelid + "", delegate (bool b)
                {
                    if (b)
                    {
                        AudioManager.Instance.Play("item_Trample");
                        _ZanButton.m_c1.SetSelectedIndex(0);
                        _CaiButton.m_c1.SetSelectedIndex(1);
                        _ZanButton.onClick.Clear();
                        _CaiButton.onClick.Clear();
                        _ZanButton.name = "1";
                        _CaiButton.name = "1";
                        _ZanButton.m_font_02.text = praise_count + "";
                        _CaiButton.m_font_02.text = trample_count + 1 + "";
                  
                    }
                });
            }
        });
    }


    /// <summary>点赞踩.</summary>
    private void FlushEvalution_Story(int levelid, SUI_ranking_button2_zan _ZanButton, SUI_ranking_button2_cai _CaiButton, int praise_count, int trample_count)
    {
        _ZanButton.m_font_02.text = praise_count + "";
        _CaiButton.m_font_02.text = trample_count + "";

        // Works like FlushEvaluation, but the story endpoint reports an int. A like counts only
        // when the callback gives 1, and a dislike only when it gives -1. Any other value leaves
        // both buttons untouched.
        bool islevelid = GameGetDataManager.GetInstance().isOperateLevel(levelid + "");
        if (islevelid)
        {
            int intislevel = GameGetDataManager.GetInstance().IntOperateLevel(levelid + "");
            Debug.Log("?" + intislevel);
            _ZanButton.m_c1.SetSelectedIndex(intislevel == 1 ? 1 : 0);
            _CaiButton.m_c1.SetSelectedIndex(intislevel == -1 ? 1 : 0);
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
        _ZanButton.onClick.Add(delegate ()
        {
            if (_ZanButton.name == "0")
            {
                GameGetDataManager.GetInstance().OperateStoryLevel(true, levelid, delegate (int b)
                {
                    if (b == 1)
                    {
                        AudioManager.Instance.Play("item_pt");
                        _ZanButton.m_c1.SetSelectedIndex(1);
                        _CaiButton.m_c1.SetSelectedIndex(0);
                        _ZanButton.onClick.Clear();
                        _CaiButton.onClick.Clear();
                        _ZanButton.name = "1";
                        _CaiButton.name = "1";
                        _ZanButton.m_font_02.text = praise_count + 1 + "";
                        _CaiButton.m_font_02.text = trample_count + "";
                    }
                });
            }
        });

        _CaiButton.onClick.Clear();
        _CaiButton.onClick.Add(delegate ()
        {
            if (_CaiButton.name == "0")
            {
                GameGetDataManager.GetInstance().OperateStoryLevel(false, levelid, delegate (int b)
                {
                    Debug.Log("?" + b);
                    if (b == -1)
                    {
                        AudioManager.Instance.Play("item_pt");
                        _ZanButton.m_c1.SetSelectedIndex(0);
                        _CaiButton.m_c1.SetSelectedIndex(1);
                        _ZanButton.onClick.Clear();
                        _CaiButton.onClick.Clear();
                        _ZanButton.name = "1";
                        _CaiButton.name = "1";
                        _ZanButton.m_font_02.text = praise_count + "";
                        _CaiButton.m_font_02.text = trample_count + 1 + "";
                    }
                });   
            }
        });



    }

    /// <summary>
    /// The callback runs before the event is logged and the panel closes. The event uses the
    /// current map's SpeName and is logged only in story or world mode. Return and Next raise
    /// InsertADCount; Again does not.
    /// </summary>
    private void ReturnCallBack()
    {
        AudioManager.ButtonClick();
        if (m_ReturnCallBack != null)
        {
            m_ReturnCallBack();
        }
        if (GamePlayManager.playMode == enPlayMode.story)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Story_Success_Quit, GameSceneData._MapData.SpeName, 0, "0");
        }
        else if (GamePlayManager.playMode == enPlayMode.world)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.World_Success_Quit, GameSceneData._MapData.SpeName, 0, "0");
        }
        m_ReturnCallBack = null;
        OnClosePanel();
        GameStaticSign.InsertADCount++;
    }
    /// <summary>
    /// A tutorial-level event, when logged, takes the place of the mode-based event; the empty
    /// branch exists so the mode checks are skipped.
    /// </summary>
    private void AgainCallBack()
    {
        AudioManager.ButtonClick();
        if (m_AgainCallBack != null)
        {
            m_AgainCallBack();
        }
        if (OnClickResetLogForTeach())
        {

        }
        else if (GamePlayManager.playMode == enPlayMode.story)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Story_Success_Reset, GameSceneData._MapData.SpeName, 0, "0");
        }
        else if (GamePlayManager.playMode == enPlayMode.world)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.World_Success_Reset, GameSceneData._MapData.SpeName, 0, "0");
        }
   
        m_AgainCallBack = null;
        OnClosePanel();
    }
    /// <summary>
    /// Unlike Return and Again, logging happens here before the callback runs, so it reads
    /// GameSceneData before the callback can act.
    /// </summary>
    private void NextCallBack()
    {
        AudioManager.ButtonClick();
        if (OnClickNextLogForTeach())
        {

        }
        else if (GamePlayManager.playMode == enPlayMode.story)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Story_Success_Next, GameSceneData._MapData.SpeName, 0, "0");
        }
        else if (GamePlayManager.playMode == enPlayMode.world)
        {
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.World_Success_Next, GameSceneData._MapData.SpeName, 0, "0");
        }
            if (m_NextCallBack != null)
        {
            m_NextCallBack();
        }
        m_NextCallBack = null;
        OnClosePanel();
        GameStaticSign.InsertADCount++;
    }

    private void ShareCallBack()
    { 
    
    }

    /// <summary>
    /// Animates newly earned stars one at a time. The break makes the loop body run once per call,
    /// so it acts as a single check on slot si. Example: old {1,0,0} and new {1,1,1}. Slot 0 is
    /// already earned, so the call moves on to 1. Slot 1 plays star_1, and its completion spawns
    /// the effect, plays jinbi_2, then continues to slot 2. The chain ends at si 3.
    /// </summary>
    void StartPlayAni(int si,List<DiskStatus> _oldgold, List<DiskStatus> gold)
    {
        if (si >= 3)
        {
            return;
        }
        for (int i = si; i < 3; i++)
        {
            if (gold[i].status == 1 && _oldgold[i].status != 1)
            {
                m_StarList[i].m_t0.Play(delegate ()
                {
                    // Because break exits right after Play, i still holds this slot when the
                    // completion callback runs.
                    int index = i;
                    createEffect(index);
                    // Coin animations play only in world or story mode.
                    if (CanPlayGoldAnim())
                    {
                        m_GoldList[index].m_t0.Play();
                    }
                    StartPlayAni(index + 1, _oldgold, gold);
                });
                break;
            }
            else
            {
                StartPlayAni(i + 1, _oldgold, gold);
                break;
            }
        }
    }

    private bool CanPlayGoldAnim()
    {
        return GamePlayManager.playMode == enPlayMode.world || GamePlayManager.playMode == enPlayMode.story ;
    }

    /// <summary>
    /// Closes the emoticon list tied to the words board before the base close.
    /// </summary>
    public override void OnClosePanel()
    {
        FuiChitManager.CloseEmoticonList_((m_AllMain.m_ranking_ban_paiming_02 as SUI_ranking_ban_paiming_02).m_ranking_ban_paiming_03.m_ranking_ban_06 as SUI_Chit_button_Emoticon);
        base.OnClosePanel();
    }

    /// <summary>
    /// Spawns the effect, schedules its destruction after one second, and attaches it to loader
    /// point index+1. Indices outside 0–2 leave it unattached until that timed destroy.
    /// </summary>
    void createEffect(int index)
    {
        GameEffectSingleManager effect = GameEffectController.CreateEffectById(GameEffectController.Tag.effect_cipan);
        effect.DestoryDelay(1f);
        switch (index)
        {
            case 0:
                m_Main.m_jiesuan_main_1.m_LoaderPoint_1.SetNativeObject(new GoWrapper(effect.gameObject));
                break;
            case 1:
                m_Main.m_jiesuan_main_1.m_LoaderPoint_2.SetNativeObject(new GoWrapper(effect.gameObject));
                break;
            case 2:
                m_Main.m_jiesuan_main_1.m_LoaderPoint_3.SetNativeObject(new GoWrapper(effect.gameObject));
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Sets the localised captions by key; call it again after a language change.
    /// </summary>
    public override void FlushString()
    {
        (m_AllMain.m_jiesuan_button_01 as SUI_jiesuan_button_01).m_title.text = GetString("button_80");
        (m_AllMain.m_jiesuan_button_02 as SUI_jiesuan_button_02).m_title.text = GetString("button_3");
        (m_AllMain.m_jiesuan_button_03 as SUI_jiesuan_button_02).m_title.text = GetString("button_4");
        (m_AllMain.m_ranking_ban_paiming_02 as SUI_ranking_ban_paiming_02).m_ranking_ban_paiming_03.m_ranking_button2_liuyan.m_font_02.text = GetString("button_40");
        m_AllMain.m_font_01.text= GetString("title_105");
        base.FlushString();
    }

	/// <summary>
	/// Returns true only when it logged a tutorial event, meaning story mode and one of four fixed
	/// level ids, so the caller skips the generic event.
	/// </summary>
	bool OnClickNextLogForTeach ()
    {
        if (GameStoryData.m_Level_Data != null &&
            GamePlayManager.playMode == enPlayMode.story )
        {
            if (GameStoryData.m_Level_Data.level_id == 3002001)
            {
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Success_Next_1, "0", 0, "0");
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002002)
            { 
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Success_Next_2, "0", 0, "0");
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002003)
            {
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Success_Next_3, "0", 0, "0");
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002004)
            {
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Success_Next_4, "0", 0, "0");
            }
            else
            {
                return false;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same rule as OnClickNextLogForTeach, but it logs the reset events used by AgainCallBack.
    /// </summary>
    bool OnClickResetLogForTeach()
    {
        if (GameStoryData.m_Level_Data != null &&
            GamePlayManager.playMode == enPlayMode.story)
        {
            if (GameStoryData.m_Level_Data.level_id == 3002001)
            {
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Success_Reset_1, "0", 0, "0");
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002002)
            {
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Success_Reset_2, "0", 0, "0");
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002003)
            {
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Success_Reset_3, "0", 0, "0");
            }
            else if (GameStoryData.m_Level_Data.level_id == 3002004)
            {
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Teach_Story_Success_Reset_4, "0", 0, "0");
            }
            else                 
            {
                return false;
            }
            return true;
        }
        return false;
    }
}
