/*
 * Builds the activity panels: daily recommended levels, liveness rewards, the daily login reward,
 * reward videos, the tower ladder, redeem and invite codes, and feedback. Each Init method wires a
 * panel's buttons, and its Flush method redraws the panel from GameData and the NetConfigManager
 * tables. Most redraws end in Flush_Huodong. The red-dot badges on the panel titles are kept in
 * step through m_HuodongTipsCount, using slot 0 for login, 1 for recommend and 2 for the tower.
 * Server work is started through GameGetDataManager and finishes in callbacks. The recommended
 * list loads in three chained steps: fetch level ids, fetch the level data, then build the rows.
 */
using FairyGUI;
using ZENDENOR;
using Spy.Z_Ranking;
using Spy.Z_Huodong;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class FuiLevelModeManager
{
    //------------------------------每日推荐------------------------------------------

    void InitHuodong_Recommend(bool local, CallBack_LevelDataList cb)
    {
        //新增最新推荐---------------------------先获取服务器地图列表
        m_Recommend_InitOverCallBack = cb;
        // The loading overlay opened here is only closed by the LevelData overload, at the end of
        // the chain.
        FuiController.OpenConnectLoading();
        GameGetDataManager.GetInstance().DonwloadLevelRecommend(new CallBack_1_stringList(InitHuodong_Recommend));
    }

    /// <summary>
    /// 获取服务器地图列表回调
    /// </summary>
    /// <param name="_list"></param>
    void InitHuodong_Recommend(List<string> _list)
    {
        // Second step: turns the server's level ids into LevelData and hands it to the overload
        // below. The ids are also saved locally as the recommended list.
        DownloadLevelListClass.StartDownloadLevelData(_list, new CallBack_LevelDataList(this.InitHuodong_Recommend), true);
        GameGetDataManager.GetInstance().m_LocalSaveData.m_LevelData_Recommend = _list;
    }


    void InitHuodong_Recommend(List<LevelData> _list)
    {
        // Unregisters the old row dictionary before the list is rebuilt, then registers the new
        // one under the same key once all rows are added.
        GameGetDataManager.GetInstance().RemoveItemForTemp("Recommend");
        m_Huodong_RecommendList.RemoveChildrenToPool();
        m_RecommendItemDic.Clear();
        for (int i = 0; i < _list.Count; i++)
        {
            // The index is 1-based, so the first level is shown as rank 1.
            this.AddItemForHuodongRecommend(_list[i], i + 1);
        }
        GameGetDataManager.GetInstance().AddItemForTemp("Recommend", m_RecommendItemDic);

        if (m_Recommend_InitOverCallBack != null)
        {
            m_Recommend_InitOverCallBack(_list);
        }

        m_Recommend_InitOverCallBack = null;
        FuiController.CloseConnectLoading();
    }

    /// <summary>
    /// Redraws the liveness reward bar. The config for GameData.recommandlevel_award picks the
    /// state: no config gives state 2; liveness at or above its threshold gives state 1 and lights
    /// the title badge; otherwise state 0.
    /// </summary>
    public void FLushHuodong_RecommendUI()
    {
        Config_recommended _recommendedconfig = NetConfigManager.recommendedManager.GetData(GameData.recommandlevel_award);

        m_HuodongTitleList[1].m_c1.SetSelectedIndex(0);
        m_HuodongTipsCount[1] = 0;

        if (_recommendedconfig != null)
        {
            if (GameData.liveness >= _recommendedconfig.gametask_groupid)
            {
                m_RecommendUIMain.m_c1.SetSelectedIndex(1);
                m_HuodongTitleList[1].m_c1.SetSelectedIndex(1);

                m_HuodongTitleList[1].m_huodong_dian.m_font_02.text = "1";
                m_HuodongTipsCount[1] = 1;
            }
            else
            {
                m_RecommendUIMain.m_c1.SetSelectedIndex(0);
            }
        }
        else
        {
            m_RecommendUIMain.m_c1.SetSelectedIndex(2);
        }

        // The handler is cleared before it is added, so repeated redraws never stack claim
        // handlers.
        m_RecommendUIMain.m_huodong_button_02.onClick.Clear();
        m_RecommendUIMain.m_huodong_button_02.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            GameGetDataManager.tempOldGold = 0;
            GameGetDataManager.tempOldLife = 0;
            GameGetDataManager.GetInstance().GetLivessAward();
            this.Flush_Huodong();
        });

        GComponent _Parent = m_RecommendUIMain.m_List_01;
        _Parent.RemoveChildren();

        var _list = NetConfigManager.recommendedManager.datas;

        // The largest threshold becomes the full length of the bar. Both the marker positions and
        // the fill are scaled by it.
        float max_Num = 0;
        for (int i = 0; i < _list.Count; i++)
        {
            int _num = _list[i].gametask_groupid;
            if (_num > max_Num)
                max_Num = _num;
        }

        for (int i = 0; i < _list.Count; i++)
        {
            Config_recommended _config = _list[i];
            var _item = Spy.Z_Huodong.SUI_huodong_jiangli.CreateInstance();
            _Parent.AddChild(_item);

            var _confitmaxdex = GameGetDataManager.GetInstance().GetConfigItemIndex(_list[i].item_id.ToString());
            var _confitmaxdex2 = GameGetDataManager.GetInstance().GetConfigItemIndex(_list[i].Recommended_nature.ToString());

            _item.m_font_02.text = _list[i].taskitem_num + "";
            // The progress is clamped to the threshold. For example, liveness 55 against a
            // threshold of 40 shows "(40/40)", and liveness 10 shows "(10/40)".
            _item.m_font_01.text = string.Format("({0}/{1})", Mathf.Clamp(GameData.liveness, 0, _list[i].gametask_groupid), _list[i].gametask_groupid);

            _item.m_image.url = GameStringUrl.GetFUIPath(_confitmaxdex.Icon);
            _item.m_groupimage.url = GameStringUrl.GetFUIPath(_confitmaxdex2.Icon);

            // Places each marker at its share of the bar width, moved left by a quarter of its
            // height. With thresholds 20, 40 and 100 on a 500-wide bar, the 40 marker sits at 200
            // minus a quarter of its height.
            float _posX = (((float)_config.gametask_groupid) / max_Num) * _Parent.width - _item.height * 0.25f;
            _item.x = _posX;
            _item.y = -8;
        }

        // The fill is a percentage of the largest threshold, so liveness 50 against a maximum of
        // 100 gives 50. A zero maximum gives 0, which avoids dividing by zero.
        m_RecommendUIMain.m_huodong_tiao.value = max_Num == 0 ? 0 : (GameData.liveness / max_Num) * 100;

        this.Flush_Huodong();
    }

    public void FlushRecommendLog(string ext1, string ext2)
    {
        GameEventLog.TokenInput(GameEventLog.TokenInput_Type.Daily_Activity, ext1, 0, "0");
        GameEventLog.ResInput(GameEventLog.ResInput_Type.Daily_Activity, ext2, 0, "0");
    }

    void AddItemForHuodongRecommend(LevelData data, int index)
    {
        // m_RecommendItemDic is keyed by level id, and Dictionary.Add throws if the same level id
        // appears twice in one list.
        var item = m_Huodong_RecommendList.AddItemFromPool("ui://22m39x7ktung16") as SUI_ranking_ban_paiming_all;
        var levelID = data.level_id;
        m_RecommendItemDic.Add(levelID, item);

        InitLevelData(item, data, index, 3);
        // The tap handler starts an everyday-mode download and play, but only when GamePlayManager
        // allows loading that mode.
        InitLevelData(item, data.level_id, HuodongRecommendOpenItem_CallBack, () =>
        {
            if (GamePlayManager.CanLoad(enPlayMode.every))
            {
                DownloadLevelAndPlay.StartDownloadLevel(data.level_id, 0
                    , enPlayMode_Path.EveryDay);

            }
        });

        int _num = GameGetDataManager.GetInstance().GetPassLevelGoldCount(enPlayMode_Path.EveryDay, data.level_id + "");
        // Controller index is the gold count plus one, so a level with 0 golds selects index 1.
        item.m_ranking_ban_paiming_01.m_ranking_pan.m_c1.SetSelectedIndex(_num + 1);
    }

    /// <summary>
    /// Keeps at most one row open. The previously opened row always plays its transition backwards.
    /// Tapping the open row again closes it and returns false. Any other row becomes the open one,
    /// plays forward and returns true.
    /// </summary>
    bool HuodongRecommendOpenItem_CallBack(SUI_ranking_ban_paiming_all item, int transitionIndex)
    {
        if (m_Recommend_OldSave != null)
        {
            if (transitionIndex == 0)
            {
                m_Recommend_OldSave.m_ranking_ban_paiming_04.m_t0.PlayReverse();
            }
            else
            {
                m_Recommend_OldSave.m_ranking_ban_paiming_04.m_t1.PlayReverse();
            }
        }

        if (m_Recommend_OldSave == item)
        {
            m_Recommend_OldSave = null;
            return false;
        }
        else
        {
            m_Recommend_OldSave = item;
            if (transitionIndex == 0)
            {
                m_Recommend_OldSave.m_ranking_ban_paiming_04.m_t0.Play();
            }
            else
            {
                m_Recommend_OldSave.m_ranking_ban_paiming_04.m_t1.Play();
            }
        }

        return true;
    }

    //------------------------------每日登陆------------------------------------------
    public void InitLoginAward()
    {
        var dailyLogin = NetConfigManager._loginAwardManager.datas;

        this.m_LoginAwardMain = m_HuodongMain.m_huodong_main_01;
        this.m_LoginAwardGList = m_LoginAwardMain.m_list_01;

        // A positive lag means the reward can be claimed. Any lag of zero or below leaves the
        // button disabled.
        var lag = Timestamp.TimeLagWithShortDate(GameData.loginAward_time);

        m_LoginAwardGList.RemoveChildrenToPool();

        int BeginDay = GameData.loginAward_days;
        // Past day 7 the cycle starts again at day 1.
        if (BeginDay > 7) BeginDay = 1;
        for (int i = 0; i < dailyLogin.Count; i++)
        {
            // The raw day count is used here, so at count 8 all seven days show as done even
            // though BeginDay was reset to 1.
            bool fulfill = GameData.loginAward_days > i + 1;
            bool iscanget = BeginDay == i + 1;

            // With zero lag the counter has already moved on, so the highlighted day is the one
            // before it. When the cycle has wrapped (BeginDay 1), day 7 is the highlighted day and
            // every day counts as done.
            if (lag == 0)
            {
                iscanget = BeginDay - 1 == i + 1;
                if (BeginDay == 1)
                {
                    if (i == 6)
                    {
                        iscanget = true;
                    }
                    fulfill = true;
                }
            }

            // Whichever row matches becomes today's item and config. FlushLoginAwardItem relies on
            // both being set here first.
            var item = AddItemForLoginAward(dailyLogin[i], fulfill);
            if (iscanget)
            {
                m_LoginAwardTodayItem = item;
                m_LoginAwardTodayConfig = dailyLogin[i];
                m_LoginAwardTodayItem.m_c2.SetSelectedIndex(1);
            }
            else
            {
                item.m_c2.SetSelectedIndex(0);
            }
        }

        if (lag > 0)
        {
            m_LoginAwardMain.m_huodong_button_01.enabled = true;
            m_LoginAwardMain.m_huodong_button_01.onClick.Clear();
            m_LoginAwardMain.m_huodong_button_01.onClick.Add(() =>
            {
                AudioManager.ButtonClick();
                // Clears its own handler before uploading, so a second tap cannot send the claim
                // twice.
                m_LoginAwardMain.m_huodong_button_01.onClick.Clear();
                GameGetDataManager.tempOldGold = 0;
                GameGetDataManager.tempOldLife = 0;
                GameGetDataManager.GetInstance().UploadLoginAward();
                this.Flush_Huodong();

            });
            m_HuodongTitleList[0].m_c1.SetSelectedIndex(1);
            m_HuodongTitleList[0].m_huodong_dian.m_font_02.text = "1";
            m_HuodongTipsCount[0] = 1;
        }
        else
        {
            m_HuodongTitleList[0].m_c1.SetSelectedIndex(0);
            m_HuodongTipsCount[0] = 0;
            m_LoginAwardMain.m_huodong_button_01.enabled = false;
            m_LoginAwardTodayItem.m_c2.SetSelectedIndex(0);
        }

        m_LoginAwardMain.m_huodong_button_01.m_font_02.text = GetString("button_37");
        m_LoginAwardMain.m_font_02.text = GetString("notice_42");
        this.Flush_Huodong();
    }

    /// <summary>
    /// The old flag picks controller index 1 for an already-passed day and 0 otherwise.
    /// </summary>
    SUI_huodong_ban_01 AddItemForLoginAward(Config_loginAward data, bool old)
    {
        var _item = m_LoginAwardGList.AddItemFromPool("ui://u0fb2q4j105u9s") as SUI_huodong_ban_01;

        ConfigItemIndex _enumData = GameGetDataManager.GetInstance().GetConfigItemIndex(data.awarditem_id + "");

        _item.m_font_02.text = string.Format(GetString("notice_41"), data.login_days);
        _item.m_font_05.text = GetString("button_38");

        _item.m_zzq_tb.url = GameStringUrl.GetFUIPath("Z_Huodong", data.itemicon_id);
        _item.m_font_03.text = "x" + data.award_count;
        _item.m_font_04.text = _enumData.Name;

        if (old)
        {
            _item.m_c1.SetSelectedIndex(1);
        }
        else
        {
            _item.m_c1.SetSelectedIndex(0);
        }

        return _item;
    }

    /// <summary>
    /// Claim follow-up. It must run after InitLoginAward has chosen today's item and config. It
    /// logs the claim, shows the reward tip, clears the login badge, marks today as claimed, plays
    /// the gold animation and disables the button.
    /// </summary>
    public void FlushLoginAwardItem()
    {
        GameEventLog.TokenInput(GameEventLog.TokenInput_Type.Login_rewards, m_LoginAwardTodayConfig.award_id);
        GameEventLog.ResInput(GameEventLog.ResInput_Type.Login_rewards, m_LoginAwardTodayConfig.award_id);
        var reward = GameGetDataManager.GetInstance().GetConfigItemIndex(m_LoginAwardTodayConfig.awarditem_id + "");
        FuiController.TipsPop_Item(m_LoginAwardTodayConfig.awarditem_id, m_LoginAwardTodayConfig.award_count);
        m_HuodongTitleList[0].m_c1.SetSelectedIndex(0);
        m_HuodongTipsCount[0] = 0;
        m_LoginAwardTodayItem.m_c1.SetSelectedIndex(1);
        m_LoginAwardTodayItem.m_c2.SetSelectedIndex(0);
        (m_LoginAwardTodayItem.m_goldAnim as Spy.Z_Jiesuan.SUI_jiesuan_jinbi).m_t0.Play();
        m_LoginAwardMain.m_huodong_button_01.enabled = false;
        this.Flush_Huodong();
    }

    //------------------------------转发分享功能------------------------------------------
    public void InitHuodong_Share()
    {
        this.FlushHuodong_Share();
    }

    public void FlushHuodong_Share()
    {

    }

    //------------------------------看视频功能------------------------------------------
    public void InitHuodong_ViewVideo()
    {
        m_Huodong_ViewVideoMain = m_HuodongMain.m_huodong_main_03 as SUI_huodong_main_04;
        // Clears before adding because the video result callback calls this method again.
        m_Huodong_ViewVideoMain.m_huodong_button_05.onClick.Clear();
        m_Huodong_ViewVideoMain.m_huodong_button_05.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            FuiController.OpenSLoading();
            GameGetDataManager.BindShowRewardVideoCallBack(OnClick_ViewVideoResult, null);
            GameGetDataManager.ShowRewardVideo();
        });
        this.FlushHuodong_ViewVideo();
    }

    //点击视频按钮  
    public static void OnClick_ViewVideoResult()
    {
        // Stops once the daily watch count equals the number of configured video rewards.
        if (NetConfigManager._videoAwardManager.datas.Count == GameData.TaskData.daily_vedioaward_count)
        {
            return;
        }
        GameGetDataManager.tempOldGold = 0;
        GameGetDataManager.GetInstance().GetViewVideoAward((b) =>
        {
            if (b && NetConfigManager._videoAwardManager.datas.Count >= GameData.TaskData.daily_vedioaward_count)
            {
                // Reads the entry for the watch that was just counted, at count minus one. For
                // example, a count of 2 after the reward gives entry 1.
                var reward = NetConfigManager._videoAwardManager.datas[GameData.TaskData.daily_vedioaward_count - 1];
                FuiController.TipsPop_Item(int.Parse(reward.awarditem_id), int.Parse(reward.award_count));
            }

            // Re-runs the panel's initialisation through the shared instance, because this method
            // is static.
            FuiController.ui_LevelMode.InitHuodong_ViewVideo();
            GameEventLog.TokenInput(GameEventLog.TokenInput_Type.Watch_viodeo, GameData.TaskData.daily_vedioaward_count - 1);
            GameEventLog.Video(GameEventLog.Video_Type.ActivityAd, "0");
        });
    }

    public void FlushHuodong_ViewVideo()
    {
        m_Huodong_ViewVideoMain.m_font_02.text = NetConfigManager._videoAwardManager.datas[0].award_count;
        // Shows the remaining watches over the total. With 5 configured and 2 used, it reads
        // "(3/5)".
        m_Huodong_ViewVideoMain.m_count.text = GetString("title_103") + "(" + (NetConfigManager._videoAwardManager.datas.Count - GameData.TaskData.daily_vedioaward_count) + "/" + NetConfigManager._videoAwardManager.datas.Count + ")";
    }

    //------------------------------塔塔塔天梯关卡------------------------------------------
    void InitTTT()
    {
        m_TTTMain = m_HuodongMain.m_Ttt_main as Spy.Z_Ttt.SUI_Ttt_main;

        this.m_TTTBgGList = m_TTTMain.m_list_01;
        this.m_TTTAwardGList = m_TTTMain.m_AwardNull;

        int _num = m_TTTBgGList.numItems;

        // Door order in m_TTTBgItemList sets the floor numbers: the three 16-door groups give
        // doors 1 to 48, and the two doors added next give 49 and 50.
        var bitem = m_TTTBgGList.GetChildAt(0) as Spy.Z_Ttt.SUI_Ttt_main_1;
        GetItemFormTTT(bitem.m_Ttt_main_gk_01_1);
        GetItemFormTTT(bitem.m_Ttt_main_gk_01_2);
        GetItemFormTTT(bitem.m_Ttt_main_gk_01_3);

        m_TTTBgItemList.Add(bitem.m_Ttt_main_gk_02.m_Ttt_main_door);
        m_TTTBgItemList.Add(bitem.m_Ttt_main_gk_02.m_Ttt_main_door1);

        m_TTTBgGList.scrollItemToViewOnClick = false;
        m_TTTBgGList.scrollPane.SetPosY(2300, false);
        m_TTTMain.m_Ttt_ban_01.m_Ttt_button_01.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            TTTStartNextLevel(true);
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_3_3_Enter);
        }
        );

    }

    /// <summary>
    /// Starts the next unfinished tower level. The next index is the number of cleared entries.
    /// Only the first entry (first = true) requires lives; when it does, it logs and uploads the
    /// start, and refreshes on success. It returns false when there are no lives or every level is
    /// done.
    /// </summary>
    public bool TTTStartNextLevel(bool first = false)
    {
        if (first && GameData.babel_life <= 0)
        {
            FuiController.TipsPop("notice_136", null);
            return false;
        }
        int _index = GameData.babelLevelItemStatusDict.Count;
        if (_index >= NetConfigManager.challengeManager.datas.Count)//列表已经全部完成
        {
            return false;
        }

        var d = NetConfigManager.challengeManager.datas[_index];
        Debug.Log(d.challengelevel_id);
        DownloadLevelAndPlay.StartDownloadLevel(long.Parse(d.challengelevel_id), d.challenge_id, enPlayMode_Path.SkyTower);

        if (first)
        {
            LogRequestManager.GetInstace().ResOutputLog(2, GameData.babel_life, 1, (int)enModel.skyTower, d.challengelevel_id);
            GameGetDataManager.GetInstance().UploadBabelLevelStart((b) =>
            {
                if (b)
                {
                    FlushTTTData();
                }
            });
        }

        return true;
    }

    private void GetItemFormTTT(Spy.Z_Ttt.SUI_Ttt_main_gk_01 tempbitem)
    {
        for (int i = 1; i < 17; i++)
        {
            // The D2 format pads to two digits, giving the names Ttt_main_door_01 to
            // Ttt_main_door_16.
            var tempstr = string.Format("Ttt_main_door_{0:D2}", i);
            var tempdoor = tempbitem.GetChild(tempstr) as Spy.Z_Ttt.SUI_Ttt_main_door;
            m_TTTBgItemList.Add(tempdoor);
        }
    }

    public void FlushTTTData()
    {
        m_TTTAwardGList.RemoveChildren();
        m_TTTMain.m_Ttt_ban_01.m_zzq_tx.url = GameStringUrl.HeadByID(int.Parse(RoleData.head));

        var _list = NetConfigManager.challengegiftManager.datas;

        List<Spy.Z_Ttt.SUI_Ttt_libao> _itemList = new List<Spy.Z_Ttt.SUI_Ttt_libao>();
        for (int i = 0; i < _list.Count; i++)
        {
            _itemList.Add(AddItemForTTTData(_list[i]));
        }

        m_TTTMain.m_Ttt_ban_01.m_font_01.text = string.Format(GetString("common_72"), GameData.babelLevelItemStatusDict.Count + 1 + "");
        m_TTTMain.m_Ttt_ban_01.m_font_06.text = GameData.babel_life + "/" + NetConfigManager.config_activityConditionManager.GetData(8005001).activity_count;
        // Two points per cleared level, so 10 cleared levels give 20.
        m_TTTMain.m_Ttt_jdt.value = (float)GameData.babelLevelItemStatusDict.Count * 2;

        int bgcount = GameData.babelLevelItemStatusDict.Count;
        for (int i = 0; i < m_TTTBgItemList.Count; i++)
        {
            // Cleared doors get state 1, the current door state 2, and later doors state 0.
            if (i < bgcount)
            {
                m_TTTBgItemList[i].m_c1.SetSelectedIndex(1);
            }
            else if (i == bgcount)
            {
                m_TTTBgItemList[i].m_c1.SetSelectedIndex(2);
            }
            else
            {
                m_TTTBgItemList[i].m_c1.SetSelectedIndex(0);
            }

            m_TTTBgItemList[i].m_n3.text = (i + 1) + "";
        }


        // The tower badge is reset first and lit again only when a reached gift is still
        // unclaimed.
        m_HuodongTitleList[2].m_c1.SetSelectedIndex(0);
        m_HuodongTipsCount[2] = 0;
        for (int i = 0; i < _itemList.Count; i++)
        {
            // _config is declared inside the loop body, so each click handler keeps its own gift.
            var _config = _list[i];
            var aa = _itemList[i];

            if (_config.gametask_groupid <= GameData.babelLevelItemStatusDict.Count)
            {
                if (GameData.babelAwardDict.ContainsKey(_config.Recommended_id + ""))
                {

                    aa.m_c1.SetSelectedIndex(1);
                }
                else
                {
                    aa.m_c1.SetSelectedIndex(0);
                    m_HuodongTitleList[2].m_c1.SetSelectedIndex(1);
                    m_HuodongTitleList[2].m_huodong_dian.m_font_02.text = "1";
                    m_HuodongTipsCount[2] = 1;

                    aa.onClick.Clear();
                    aa.onClick.Add(() =>
                    {
                        AudioManager.ButtonClick();
                        GameGetDataManager.tempOldGold = 0;
                        GameGetDataManager.tempOldLife = 0;
                        Debug.LogError("-------------->" + GameData.babelAwardDict.ContainsKey(_config.Recommended_id + ""));
                        // Checks again at tap time, so a gift already claimed by an earlier tap is
                        // not uploaded again.
                        if (GameData.babelAwardDict.ContainsKey(_config.Recommended_id + ""))
                            return;

                        GameGetDataManager.GetInstance().UploadBabelAward(_config.Recommended_id, (b) =>
                        {
                            if (b)
                            {
                                FuiController.TipsPop_Item(_config.item_id, _config.taskitem_num);
                            }
                            Flush_Huodong();
                        });
                    });
                }
            }

            // Same height formula as AddItemForTTTData. With a list height of 1000, a gift at
            // floor 10 sits at y 800 and one at floor 50 sits at 0.
            float ss = _config.gametask_groupid / 50f;
            _itemList[i].y = m_TTTAwardGList.height * (1f - ss);
        }

        m_TTTMain.m_Ttt_ban_01.m_font_05.text = (Timestamp.CompareToDate(GameData.activityStatus.babel_start_time) + " " + GetString("common_77"));

        this.Flush_Huodong();
    }

    public void FlushTTTDataLog(int id)
    {
        GameEventLog.TokenInput(GameEventLog.TokenInput_Type.Skyscraper, id);
        GameEventLog.ResInput(GameEventLog.ResInput_Type.Skyscraper, id);
    }

    Spy.Z_Ttt.SUI_Ttt_libao AddItemForTTTData(Config_challengegift _config)
    {
        var _item = Spy.Z_Ttt.SUI_Ttt_libao.CreateInstance();
        _item = m_TTTAwardGList.AddChild(_item) as Spy.Z_Ttt.SUI_Ttt_libao;
        _item.m_font_02.text = "F" + _config.gametask_groupid;

        float ss = _config.gametask_groupid / 50f;
        _item.y = m_TTTAwardGList.height * (1f - ss);

        return _item;
    }

    //------------------------------兑换码------------------------------------------
    public void InitHuodong_Code()
    {
        m_Huodong_CodeMain = m_HuodongMain.m_huodong_main_06;

        // Shows the player's uid in base 62.
        m_Huodong_CodeMain.m_huodong_ban_04.m_font_02.text = ConvertGenericBinary.To62(RoleData.uid);

        m_Huodong_CodeMain.m_n0.m_n1.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            // Only non-empty codes are sent. The loading overlay opens before the request.
            if (m_Huodong_CodeMain.m_n0.m_font_02.text != string.Empty)
            {
                FuiController.OpenSLoading();
                GameGetDataManager.GetInstance().UseRedeemCode(m_Huodong_CodeMain.m_n0.m_font_02.text);
            }
        });

        m_Huodong_CodeMain.m_huodong_ban_05.m_n4.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            if (m_Huodong_CodeMain.m_huodong_ban_05.m_font_02.text != string.Empty)
            {
                FuiController.OpenSLoading();
                GameGetDataManager.GetInstance().UserInviteCode(m_Huodong_CodeMain.m_huodong_ban_05.m_font_02.text);
            }
        });

        m_Huodong_CodeMain.m_huodong_ban_04.m_huodong_button_10.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
        });
    }

    //------------------------------建议反馈------------------------------------------

    public void InitHuodong_Re()
    {
        m_Huodong_ReMain = m_HuodongMain.m_huodong_main_07;
        m_Huodong_ReMain.m_huodong_button_09.onClick.Add(() =>
        {
            GameGetDataManager.GetInstance().WriteFeedback(m_Huodong_ReMain.m_font_03.text);
        });
    }
}
