/*
 * Runs the friend search, the task lists and the story-mode chapter and level screens of the main
 * level panel, filling FairyGUI lists from config managers and saved player progress. Friend
 * search turns the typed text into an id, asks GameGetDataManager for that player, and sets an
 * error controller from the reply. FlushTask rebuilds three task lists from config and saved
 * status, with finished tasks first, and then updates badge counts; it does nothing until InitTask
 * or a call with init true sets its flag, and it uses the list InitTask caches. Story mode runs
 * InitStoryMode, then Init_Chapter; a chapter click or EnterChapter sets
 * GameStoryData.m_Chapter_Data, which Init_Level and EnterLevel then read.
 */
using FairyGUI;
using ZENDENOR;
using Spy.Z_Guanqia;
using Spy.Z_Huodong;
using Spy.Z_Main;
using Spy.Z_Ranking;
using Spy.Z_Task_Chit;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class FuiLevelModeManager : FuiBaseSingleManager
{

    #region 好友界面

    /// <summary>
    /// Caches the search panel's text field and error controller so the search callbacks can reach
    /// them, and hooks the search button; calling it twice would add a second click handler.
    /// </summary>
    public void InitFriend()
    {
        // The friend panel is held under a general type, so it is cast to SUI_friend_ban_main to
        // reach its search sub-panel.
        m_Friend_Search = ((SUI_friend_ban_main)m_Main.m_friend_ban_main).m_friend_ban_sousuo;
        m_Friend_Search_Text = m_Friend_Search.m_font_02;
        m_Friend_Search_ErrorController = m_Friend_Search.m_c1;
        m_Friend_Search.m_ranking_button2_sousuo.onClick.Add(OnClick_Friend_Search);
    }
    /// <summary>
    /// Passes the request list straight on to InitSaveData_List_Friends_request, which does the
    /// work.
    /// </summary>
    public void FlushFriendList_Request(List<MsgEmail> datalist)
    {
        InitSaveData_List_Friends_request(datalist);
    }
    #endregion
    #region 主面板ButtonEventFunction

    /// <summary>
    /// Asynchronous: the result comes back through one of the two callbacks below, never through a
    /// return value.
    /// </summary>
    void OnClick_Friend_Search()//搜索
    {
        AudioManager.ButtonClick();
        Debug.Log("OnClick_Friend_Search");
        // ConvertGenericBinary.To10 turns the typed text into the numeric player id that
        // GetPlayerData expects.
        long _id = ConvertGenericBinary.To10(m_Friend_Search_Text.text);

        GameGetDataManager.GetInstance().GetPlayerData(_id, OnClick_Friend_Search_Success, OnClick_Friend_Search_Failed);
    }

    /// <summary>
    /// Opens that player's info screen and resets the error controller to page 0, so an earlier
    /// failure message no longer shows.
    /// </summary>
    void OnClick_Friend_Search_Success(OtherRoleData data)
    {
        FuiController.OpenPlayerInfo(data, false);
        m_Friend_Search_ErrorController.SetSelectedIndex(0);
    }

    /// <summary>
    /// Page 1 of the search panel's controller shows the not-found state; a later success switches
    /// it back.
    /// </summary>
    void OnClick_Friend_Search_Failed()
    {
        m_Friend_Search_ErrorController.SetSelectedIndex(1);
    }


    #endregion


    #region 主面板
    #region 任务
    /// <summary>
    /// Must run before FlushTask can draw anything, because it caches the first list and sets the
    /// flag that FlushTask checks.
    /// </summary>
    public void InitTask()
    {
        m_Task_Glist = m_TaskMain.m_list_01;
        m_TaskInit_Bool = true;

        // Each task event rebuilds every task list, whatever its int argument; the anonymous
        // delegate has no handle kept, so the subscription is never removed here.
        JudgeTask.TaskEvent += delegate (int i)
        {
            FlushTask(false);
        };

        // The three title tabs only play a sound and log a UserOpt event (Level_2_1, Level_2_2,
        // Level_2_3); showing the matching list is left to the tab component itself.
        m_TaskMain.m_title_1.onClick.Add(
            delegate ()
            {
                AudioManager.ButtonClick();
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_2_1,"0",0,"0");
            }
            );

        m_TaskMain.m_title_2.onClick.Add(
            delegate ()
            {
                AudioManager.ButtonClick();
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_2_2, "0", 0, "0");
            }
           );
        m_TaskMain.m_title_3.onClick.Add(
            delegate ()
            {
                AudioManager.ButtonClick();
                GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Level_2_3, "0", 0, "0");
            }
            );
    }

    /// <summary>
    /// Rebuilds all three task lists from scratch on each call, so it is safe to call again after
    /// any task change; with init true it also sets the flag that lets it run.
    /// </summary>
    public void FlushTask(bool init = false)
    {
        if (init)
        {
            m_TaskInit_Bool = true;
        }
        if (!m_TaskInit_Bool)
        {
            return;
        }
        // Returns the old rows to the pool first, since AddItemForTask only appends rows.
        m_Task_Glist.RemoveChildrenToPool();
        m_TaskMain.m_list_02.RemoveChildrenToPool();
        m_TaskMain.m_list_03.RemoveChildrenToPool();
        // Outer key is a task group; the inner dictionary maps a schedule step to the config row
        // for that step.
        Dictionary<int, Dictionary<int, Config_taskone>> _dic = NetConfigManager.taskoneManager.m_ItemDic;

        List<tempStructTask> lsit = new List<tempStructTask>();

        foreach (var item in _dic)
        {
            // A group with no saved status counts as not finished at schedule 1, so its first step
            // is shown.
            TaskStatus _status =
                new TaskStatus()
                {
                    schedule = 1,
                    isFinish = false,
                };
            if (GameData.taskStatusDict.ContainsKey(item.Key))
            {
                _status = GameData.taskStatusDict[item.Key];
            }
            // Groups whose id from JudgeTask.GetTaskID is not in the dic table are skipped
            // entirely.
            if (NetConfigManager.taskoneManager.dic.ContainsKey(JudgeTask.GetTaskID(item.Key)))
            {
                // The indexer throws KeyNotFoundException if the saved schedule has no row in this
                // group.
                Config_taskone _config = item.Value[_status.schedule];
                lsit.Add(
                    new tempStructTask()
                    {
                        t_config = _config,
                        t_index = _status
                    });

            }
        }
        List<tempStructTask> tlist = new List<tempStructTask>();
        List<tempStructTask> flist = new List<tempStructTask>();
        int tt1 = 0;
        int tt2 = 0;
        int tt3 = 0;
        // Splits tasks into finished (tlist) and unfinished (flist); adding tlist first puts
        // finished tasks at the top of every list.
        for (int i = 0; i < lsit.Count; i++)
        {
            tempStructTask _task = lsit[i];
            if (_task.t_index.isFinish)
            {
                tlist.Add(_task);
            }
            else
            {
                flist.Add(_task);
            }
        }
        for (int i = 0; i < tlist.Count; i++)
        {
            Config_taskone _config = tlist[i].t_config;
            tempStructTask _index = tlist[i];
            AddItemForTask(_config, _index.t_index.isFinish);

            // Counts finished tasks per nature for the tab badges; for example two finished
            // nature-1 tasks and one finished nature-3 task give FlushTaskDownButton(3, 2, 0, 1).
            if (tlist[i].t_config.gametask_nature == 1)
            {
                tt1++;
            }
            else if (tlist[i].t_config.gametask_nature == 2)
            {
                tt2++;
            }
            else if (tlist[i].t_config.gametask_nature == 3)
            {
                tt3++;
            }
        }
        for (int i = 0; i < flist.Count; i++)
        {
            Config_taskone _config = flist[i].t_config;
            tempStructTask _index = flist[i];
            AddItemForTask(_config, _index.t_index.isFinish);
        }


        // Badges and resource displays are refreshed after the lists, on this panel and on the
        // create-mode panel.
        FlushTaskDownButton(tlist.Count, tt1, tt2, tt3);
        FuiController.ui_CreateMode.FlushRes();
        FlushRes();
    }

    /// <summary>
    /// i is the total number of finished tasks and i1 to i3 the finished counts per nature; a count
    /// of 0 or less hides the badge and a positive count shows it with the number.
    /// </summary>
    void FlushTaskDownButton(int i, int i1, int i2, int i3)
    {
        if (i <= 0)
        {
            // Bottom button 1 is the one that carries the finished-task badge.
            m_DownButton[1].m_c1.SetSelectedIndex(0);
        }
        else
        {
            m_DownButton[1].m_c1.SetSelectedIndex(1);
            m_DownButton[1].m_main_hongdou.m_font_01.text = "" + i;
        }
        if (i1 > 0)
        {
            m_TaskMain.m_title_1.m_c1.SetSelectedIndex(1);
            (m_TaskMain.m_title_1.m_huodong_dian as SUI_huodong_dian).m_font_02.text = i1 + "";
        }
        else
        {
            m_TaskMain.m_title_1.m_c1.SetSelectedIndex(0);
        }
        if (i2 > 0)
        {
            m_TaskMain.m_title_2.m_c1.SetSelectedIndex(1);
            (m_TaskMain.m_title_2.m_huodong_dian as SUI_huodong_dian).m_font_02.text = i2 + "";
        }
        else
        {
            m_TaskMain.m_title_2.m_c1.SetSelectedIndex(0);
        }
        if (i3 > 0)
        {
            m_TaskMain.m_title_3.m_c1.SetSelectedIndex(1);
            (m_TaskMain.m_title_3.m_huodong_dian as SUI_huodong_dian).m_font_02.text = i3 + "";
        }
        else
        {
            m_TaskMain.m_title_3.m_c1.SetSelectedIndex(0);
        }
    }

    /// <summary>
    /// Works out the progress pair shown as "count/need" for one task row, writing to the ref
    /// values only for known cases; any other condition or nature leaves the caller's zeros, so the
    /// row shows "0/0".
    /// </summary>
    private void AddItemForTaskCount(Config_taskone config, bool finish, ref int tItemCount, ref int tItemNeed)
    {
        // Natures 1 and 2 read lifetime counters from GameData and RoleData, while nature 3 reads
        // the daily counters in GameData.TaskData.
        if (config.gametask_nature == 1 || config.gametask_nature == 2)
        {
            switch (config.task_condition)
            {
                //1	通关x个关卡
                case 1:
                    tItemCount = GameData.story_perfect;
                    tItemNeed = config.task_need;
                    break;
                //2	闯控成功击败兰特将军
                case 2:
                    // One-off goals have no counter, so the finish flag alone gives 1/1 or 0/1.
                    if (finish)
                    {
                        tItemCount = 1;
                    }
                    else
                    {
                        tItemCount = 0;
                    }
                    tItemNeed = 1;
                    break;
                //3	过x个世界关卡
                case 3:
                    tItemCount = GameData.world_perfect;
                    tItemNeed = config.task_need;
                    break;
                //4	通关达玛将军
                case 4:
                    if (finish)
                    {
                        tItemCount = 1;
                    }
                    else
                    {
                        tItemCount = 0;
                    }
                    tItemNeed = 1;
                    break;
                //5	分享x次
                case 5:
                    tItemCount = GameData.share_count;
                    tItemNeed = config.task_need;
                    break;
                //6	建议x次
                case 6:
                    tItemCount = GameData.suggest_count;
                    tItemNeed = config.task_need;
                    break;
                //7	连续登陆x天
                case 7:
                    // One less than loginAward_days; for example 5 recorded days shows 4 against
                    // the target.
                    tItemCount = GameData.loginAward_days - 1;
                    tItemNeed = config.task_need;
                    break;

                //8	点赞关卡x次
                case 8:
                    tItemCount = RoleData.rolePraiseCount;
                    tItemNeed = config.task_need;
                    break;
                //9	踩关卡x次
                case 9:
                    tItemCount = RoleData.roleTrampleCount;
                    tItemNeed = config.task_need;
                    break;
                //10	公开关卡x个
                case 10:
                    tItemCount = RoleData.publicLevelCount;
                    tItemNeed = config.task_need;
                    break;
                //11	获得活跃度x点
                case 11:
                    tItemCount = GameData.liveness;
                    tItemNeed = config.task_need;
                    break;
                //12	通过观看视频x次
                case 12:
                    tItemCount = GameData.viewvideo_count;
                    tItemNeed = config.task_need;
                    break;
                //13	发送爱心x次
                case 13:
                    tItemCount = GameData.sendheart_count;
                    tItemNeed = config.task_need;
                    break;
                //14	发现x个巴别塔关卡
                case 14:
                    // Progress is the number of entries in babelLevelItemStatusDict, not a stored
                    // counter.
                    tItemCount = GameData.babelLevelItemStatusDict.Count;
                    tItemNeed = config.task_need;
                    break;
                //15	累积上传x个关卡
                case 15:
                    tItemCount = RoleData.uploadLevelCount;
                    tItemNeed = config.task_need;
                    break;
                //16	累积通过分享视频x个关卡
                case 16:
                    tItemCount = GameData.sharelevel_count;
                    tItemNeed = config.task_need;
                    break;
                //17	通过初级心流
                case 17:
                    if (finish)
                    {
                        tItemCount = 1;
                    }
                    else
                    {
                        tItemCount = 0;
                    }
                    tItemNeed = 1;
                    break;
                //18	通过中级心流
                case 18:
                    if (finish)
                    {
                        tItemCount = 1;
                    }
                    else
                    {
                        tItemCount = 0;
                    }
                    tItemNeed = 1;
                    break;
                //19	通过高级心流	
                case 19:
                    if (finish)
                    {
                        tItemCount = 1;
                    }
                    else
                    {
                        tItemCount = 0;
                    }
                    tItemNeed = 1;
                    break;
                default:
                    break;
            }
        }
        else if (config.gametask_nature == 3)
        {
            switch (config.task_condition)
            {
                //11	獲得活躍度x點
                case 11:
                    // Same condition number 11 as in the lifetime branch, but it reads the daily
                    // liveness value.
                    tItemCount = GameData.TaskData.liveness;
                    tItemNeed = config.task_need;
                    break;

                //20	當天分享x個關卡視頻
                case 20:
                    tItemCount = GameData.TaskData.daily_sharelevel_count;
                    tItemNeed = config.task_need;
                    break;

                //24	當天發送x次愛心
                case 24:
                    tItemCount = GameData.TaskData.daily_sendheart_count;
                    tItemNeed = config.task_need;
                    break;
                //21	当天闯关成功x个世界关卡
                case 21:
                    tItemCount = GameData.TaskData.daily_worldperfect_count;
                    tItemNeed = config.task_need;
                    break;
                //22	当天闯关成功x个闯关关卡
                case 22:
                    tItemCount = GameData.TaskData.daily_storyperfect_count;
                    tItemNeed = config.task_need;
                    break;
                //23	当天通过视频奖励x次
                case 23:
                    tItemCount = GameData.TaskData.daily_vedioaward_count;
                    tItemNeed = config.task_need;
                    break;

                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Appends one task row to the list for its nature; any nature other than 1 or 2 goes to the
    /// third list, so its row is drawn even though FlushTask counts only nature 3 for that badge.
    /// </summary>
    private void AddItemForTask(Config_taskone config, bool finish)
    {
        GList tempGlist;
        if (config.gametask_nature == 1)
        {
            tempGlist = m_Task_Glist;
        }
        else if (config.gametask_nature == 2)
        {
            tempGlist = m_TaskMain.m_list_02;
        }
        else
        {
            tempGlist = m_TaskMain.m_list_03;
        }

        // The row comes from the list's object pool under this resource URL, so it may be a reused
        // row that still holds state from an earlier flush.
        SUI_Task_ban_01 _t = (SUI_Task_ban_01)tempGlist.AddItemFromPool("ui://dpmuoivy7xnnl");

        int _itemCount = 0;
        int _itemNeed = 0;
        // Both values start at 0 so that unknown conditions show "0/0".
        AddItemForTaskCount(config, finish, ref _itemCount, ref _itemNeed);

        _t.m_font_05.text = string.Format("{0}/{1}", _itemCount, _itemNeed);

        // Controller page 1 is the finished (claimable) look and page 0 the in-progress look.
        if (finish)
        {
            _t.m_c1.SetSelectedIndex(1);
        }
        else
        {
            _t.m_c1.SetSelectedIndex(0);
        }

        _t.m_font_01.text = string.Format("{0}", GetString(config.task_info));
        _t.m_font_03.text = "X" + config.taskitem_num;
        _t.m_zzq_tb.url = GameStringUrl.GetFUIPath("Z_Task_Chit", config.taskicon_id);
        // The reward icon is looked up through the item config by item_id turned into a string.
        _t.m_AwardIcon.url = GameStringUrl.GetFUIPath(GameGetDataManager.GetInstance().GetConfigItemIndex(config.item_id + "").Icon);

        // Pooled rows keep their old handlers, so each button is cleared before adding; without it
        // every refresh would stack another handler and a click would run several times.
        _t.m_Task_button_02.onClick.Clear();
        _t.m_Task_button_02.onClick.Add(
            delegate ()
            {
                AudioManager.ButtonClick();
                // The go button switches to the screen named by the task's task_type.
                GameGetDataManager.GetInstance().ChangeUI(config.task_type);
            }
            );
        _t.m_Task_button_01.onClick.Clear();
        // The claim button shows a loading overlay and asks the server to finish the whole task
        // group, not just this step.
        _t.m_Task_button_01.onClick.Add(
            delegate ()
            {
                AudioManager.ButtonClick();
                FuiController.OpenSLoading();
                // Both temp values are reset before the claim so later reward handling starts from
                // zero.
                GameGetDataManager.tempOldGold = 0;
                GameGetDataManager.tempOldLife = 0;
                GameGetDataManager.GetInstance().FinishGameTask(config.gametask_groupid, delegate (bool b)
                {
                    Debug.Log("------------------------------------>");
                
                    // Maps nature 1, 2 and anything else to enum values 3, 4 and 5, for both the
                    // token and the resource log types.
                    GameEventLog.TokenInput_Type Token_TYPE = (GameEventLog.TokenInput_Type)((config.gametask_nature == 1) ? 3 : ((config.gametask_nature == 2) ? 4 : 5));
                    GameEventLog.ResInput_Type Resource_TYPE = (GameEventLog.ResInput_Type)((config.gametask_nature == 1) ? 3 : ((config.gametask_nature == 2) ? 4 : 5));

                    // These logs are sent whether the claim succeeded or not; only the reward
                    // popup below depends on b.
                    GameEventLog.TokenInput(Token_TYPE,config.gametask_id,0,"0");
                    GameEventLog.ResInput(Resource_TYPE,config.gametask_id,0,"0");
                    GameEventLog.Task(config.gametask_nature,config.gametask_id,0,"0");
                          
                    // The loading overlay is closed in every callback case, so a failed claim does
                    // not leave it open.
                    FuiController.CloseSLoading();
                    if (b)
                    {

                        ConfigItemIndex _config = GameGetDataManager.GetInstance().GetConfigItemIndex(config.item_id + "");
                        // Pops up the reward item and amount from the task config, not from any
                        // server reply.
                        FuiController.TipsPop_Item(config.item_id,config.taskitem_num);
                    }
                });
            }
            );

        _t.m_font_02.text = GetString("common_34");
        _t.m_font_04.text = GetString("common_46");
        _t.m_font_06.text = GetString("common_45");
        _t.m_Task_button_01.m_font_02.text = GetString("button_37");
        _t.m_Task_button_02.m_font_02.text = GetString("button_54");
        _t.m_Task_button_03.m_font_02.text = GetString("button_38");
    }

    #endregion
    #endregion



    /// <summary>
    /// Opening the panel refreshes data, processes friend requests and shows main page 0, in that
    /// order, each time it opens.
    /// </summary>
    public override void OnOpenPanel()
    {
        base.OnOpenPanel();
        Flush();
        FriendRequestCallback();
        MainChangePage(0);
    }

    /// <summary>
    /// Writes every localized label on the panel's sub-screens; base.FlushString runs last, after
    /// these labels are set.
    /// </summary>
    public override void FlushString()
    {
        m_StoryMode.m_main_button_01.m_font_01.text = GetString("button_10");
        m_StoryMode.m_main_button_01.m_font_02.text = GetString("button_10");
        m_StoryMode.m_main_button_02.m_font_01.text = GetString("button_11");
        m_StoryMode.m_main_button_02.m_font_02.text = GetString("button_11");



        m_TaskMain.m_title_1.title = GetString("button_45");
        m_TaskMain.m_title_2.title = GetString("title_92");
        m_TaskMain.m_title_3.title = GetString("title_93");
        m_HuodongMain.m_huodong_main_02.m_huodong_ban_02.m_font_02.text = GetString("common_47");
        m_HuodongMain.m_huodong_main_02.m_huodong_ban_02.m_huodong_button_03.m_font_02.text = GetString("button_37");
        m_HuodongMain.m_huodong_main_02.m_huodong_ban_02.m_huodong_button_02.m_font_02.text = GetString("button_37");
        m_HuodongMain.m_huodong_main_02.m_huodong_ban_02.m_huodong_button_04.m_font_02.text = GetString("button_38");

        m_TTTMain.m_Ttt_ban_01.m_Ttt_button_01.m_font_02.text = GetString("button_85");
        m_TTTMain.m_Ttt_ban_01.m_font_02.text = GetString("common_72");
        m_TTTMain.m_Ttt_ban_01.m_font_03.text = GetString("common_48");
        m_TTTMain.m_Ttt_ban_01.m_font_04.text = GetString("common_49");


        // Starts at 1 and takes the first share award's award_count when that table has any rows.
        int value = 1;
        if (NetConfigManager._shareAwardManager.datas.Count > 0)
        {
            value = NetConfigManager._shareAwardManager.datas[0].award_count;
        }

        m_HuodongMain.m_huodong_main_06.m_n0.m_n1.m_font_02.text = GetString("button_63");
        m_HuodongMain.m_huodong_main_06.m_huodong_ban_04.m_huodong_button_10.m_font_02.text = GetString("button_64");
        m_HuodongMain.m_huodong_main_06.m_huodong_ban_05.m_n4.m_font_02.text = GetString("button_1");
        m_HuodongMain.m_huodong_main_06.m_n0.m_font_02.promptText = GetString("common_52");
        m_HuodongMain.m_huodong_main_06.m_font_01.text = GetString("common_53");
        m_HuodongMain.m_huodong_main_06.m_font_02.text = GetString("common_54");
        m_HuodongMain.m_huodong_main_06.m_font_03.text = GetString("common_56");
        m_HuodongMain.m_huodong_main_06.m_font_04.text = GetString("common_55");
        m_HuodongMain.m_huodong_main_06.m_font_05.text = GetString("common_57");
        m_HuodongMain.m_huodong_main_07.m_font_01.text = GetString("common_59");
        m_HuodongMain.m_huodong_main_07.m_font_02.text = GetString("notice_79");
        m_HuodongMain.m_huodong_main_07.m_font_03.promptText = GetString("notice_83");
        m_HuodongMain.m_huodong_main_07.m_huodong_button_09.m_font_02.text = GetString("button_40");
        (m_RankTitleList.GetChildAt(0) as SUI_ranking_button_jisu).m_font_01.text = GetString("title_94");
        (m_RankTitleList.GetChildAt(0) as SUI_ranking_button_jisu).m_font_02.text = GetString("title_94");
        (m_RankTitleList.GetChildAt(1) as SUI_ranking_button_jisu).m_font_01.text = GetString("title_95");
        (m_RankTitleList.GetChildAt(1) as SUI_ranking_button_jisu).m_font_02.text = GetString("title_95");
        (m_RankTitleList.GetChildAt(2) as SUI_ranking_button_jisu).m_font_01.text = GetString("title_96");
        (m_RankTitleList.GetChildAt(2) as SUI_ranking_button_jisu).m_font_02.text = GetString("title_96");
        (m_RankTitleList.GetChildAt(3) as SUI_ranking_button_jisu).m_font_01.text = GetString("title_97");
        (m_RankTitleList.GetChildAt(3) as SUI_ranking_button_jisu).m_font_02.text = GetString("title_97");
        (m_RankTitleList.GetChildAt(4) as SUI_ranking_button_jisu).m_font_01.text = GetString("title_98");
        (m_RankTitleList.GetChildAt(4) as SUI_ranking_button_jisu).m_font_02.text = GetString("title_98");

        // Cast needed because m_friend_ban_main is held under a general type.
        SUI_friend_ban_main _main = (SUI_friend_ban_main)m_Main.m_friend_ban_main;
        _main.m_friend_button_lieiao.m_font_01.text = GetString("title_99");
        _main.m_friend_button_lieiao.m_font_02.text = GetString("title_99");
        _main.m_friend_button_qingqiu.m_font_01.text = GetString("title_100");
        _main.m_friend_button_qingqiu.m_font_02.text = GetString("title_100");
        _main.m_friend_button_sousuo.m_font_01.text = GetString("title_101");
        _main.m_friend_button_sousuo.m_font_02.text = GetString("title_101");
        _main.m_friend_ban_sousuo.m_font_01.text = GetString("common_63");
        _main.m_friend_ban_sousuo.m_font_02.promptText = GetString("common_64");
        _main.m_friend_ban_sousuo.m_font_03.text = GetString("common_65");
        _main.m_friend_ban_sousuo.m_ranking_button2_sousuo.m_font_02.text = GetString("common_6");
        // Six label keys for the bottom buttons, by index; m_DownButton must have at least six
        // entries or the loop throws.
        string[] _strings = new string[] {
            "button_23",
            "button_45",
            "button_46",
            "button_47",
            "button_48",
            "button_49",

        };

        // Each bottom button has two text fields, and both get the same string.
        for (int i = 0; i < _strings.Length; i++)
        {
            m_DownButton[i].m_text1.text = GetString(_strings[i]);
            m_DownButton[i].m_text2.text = GetString(_strings[i]);
        }

        base.FlushString();
    }
    #region 闯关模式
    /// <summary>
    /// Caches the story panel, its controller and its three lists, and empties the lists so
    /// Init_Chapter and Init_Level start from clean lists.
    /// </summary>
    void InitStoryMode()
    {
        m_StoryMode = m_Main.m_main_tihuanxx;

        // m_WorldEnter is the same button as m_main_button_02, so a click runs both
        // WorldEnterCallBack and the sound handler added below.
        m_WorldEnter = m_StoryMode.m_main_button_02;//世界关卡入口
        m_WorldEnter.onClick.Add(
            delegate ()
            {
                WorldEnterCallBack();
            }
            );
        m_StoryController = m_StoryMode.m_c1;
        _chapterlist = m_StoryMode.m_list_1;
        _chapterlist.RemoveChildrenToPool();
        _levellist = m_StoryMode.m_list_2;
        _levellist.RemoveChildrenToPool();
        _levellist_t = m_StoryMode.m_list_2_T;
        _levellist_t.RemoveChildrenToPool();
        // Marks that the world section still needs its first setup.
        m_WorldFirstInit = true;

        m_StoryMode.m_main_button_01.onClick.Add(delegate ()
        {
            AudioManager.ButtonClick();
            GameEventLog.UserOpt(GameEventLog.UserOpt_Type.Story_Enter,"0",0,"0");
        });
        m_StoryMode.m_main_button_02.onClick.Add(delegate ()
        {
            AudioManager.ButtonClick();
        });
    }

    /// <summary>
    /// Rebuilds the chapter list; a chapter is open when its first level is cleared or when the
    /// previous chapter's last level is cleared, and the first two chapters are always open.
    /// </summary>
    public void Init_Chapter()
    {
        _chapterlist.RemoveChildrenToPool();

        List<Config_chapter> chaptergcfinfo = NetConfigManager.chapterManager.datas;
        Dictionary<int, Config_chapter> chaptergcfinfo_keyvalue = GameGetDataTool_.ToDic(chaptergcfinfo);
        Dictionary<int, List<Config_level>> levelgcfinfo_keyvalue = GameGetDataTool_.ToDic(NetConfigManager.levelManager.datas);
        bool isLock = true;
        int getFirstLockedIndex = 0;

        // The last chapter in the config list is skipped, so it never gets a row.
        for (int i = 0; i < chaptergcfinfo.Count; i++)
        {
            if (i >= chaptergcfinfo.Count - 1)
            {
                continue;
            }
            int cID = chaptergcfinfo[i].chapter_id;
            Config_chapter tempChapter = chaptergcfinfo_keyvalue[cID];
            List<Config_level> ChapterLevelList = levelgcfinfo_keyvalue[cID];
            bool isPass = false;
            // A chapter whose first story level has a saved pass record counts as started.
            isPass = GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.Story, ChapterLevelList[0].level_id + "") != null;
            // For i 0, isLock keeps its starting value true, so the first chapter always takes the
            // open branch and the i - 1 lookup below is never reached with i 0.
            if (i > 0)
            {
                // Finds the previous chapter by chapter_id minus one, so ids must run one after
                // another; a gap throws KeyNotFoundException.
                List<Config_level> oChapter = levelgcfinfo_keyvalue[cID - 1];
                // isLock is true here when the previous chapter's last level is cleared or the
                // index is 1 or less.
                isLock = GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.Story, oChapter[oChapter.Count - 1].level_id + "") != null || i <= 1;
                if (isLock)
                {
                    getFirstLockedIndex = i;
                }
            }

            if (isPass || isLock)
            {
                int _goldcount = 0;
                int _goldActcount = 0;

                // Adds 3 possible stars for each level and one earned star for each dsList entry
                // with status 1; a 4-level chapter with 5 such entries shows "5 / 12".
                for (int ij = 0; ij < ChapterLevelList.Count; ij++)
                {
                    LevelItemStatus levelitem = GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.Story, ChapterLevelList[ij].level_id + "");
                    _goldActcount += 3;
                    if (levelitem != null)
                    {
                        for (int ik = 0; ik < levelitem.dsList.Count; ik++)
                        {
                            if (levelitem.dsList[ik].status == 1)
                            {
                                _goldcount++;
                            }
                        }
                    }
                }

                // tempChapter and ChapterLevelList are declared inside the loop, so each row's
                // click handler keeps its own chapter.
                SUI_gk_ban_0 tempChapterUI = Init_ChapterSprite(chaptergcfinfo[i].chapter_name, chaptergcfinfo[i].chapter_icon, _goldcount, 0
                    , delegate (EventContext context)
                    {
                        GameStoryData.m_Chapter_Data = tempChapter;
                        Init_Level(ChapterLevelList);
                        // Clicking a row stores the chapter in GameStoryData, fills the level list
                        // and then switches to the level page; Init_Level needs m_Chapter_Data set
                        // first.
                        Story_ChangePage(1);
                    }, _goldActcount, i == 0);
                // Each row is named by its index in the chapter config list.
                tempChapterUI.name = i + "";
                isLock = false;
            }
            else
            {
                SUI_gk_ban_0 tempChapterUI = Init_ChapterSprite(chaptergcfinfo[i].chapter_name, chaptergcfinfo[i].chapter_icon, 0, 1, Lock_callback, 0, false);
                tempChapterUI.m_font_04.text = "";
                // The locked row shows the notice_45 template filled with the previous chapter's
                // localized name.
                tempChapterUI.m_font_03.text = string.Format(GetString("notice_45"), GetString(chaptergcfinfo[i - 1].chapter_name));
                tempChapterUI.name = i + "";
            }
            if (!isPass)
            {
                if (isLock)
                {
                    isLock = false;
                }
            }

        }
    }

    /// <summary>
    /// i is an index into the chapter config list, not a chapter_id; it sets the chapter, fills the
    /// levels and moves the story controller straight to page 1.
    /// </summary>
    public void EnterChapter(int i)
    {
        List<Config_chapter> chaptergcfinfo = NetConfigManager.chapterManager.datas;
        Dictionary<int, Config_chapter> chaptergcfinfo_keyvalue = GameGetDataTool_.ToDic(chaptergcfinfo);
        Dictionary<int, List<Config_level>> levelgcfinfo_keyvalue = GameGetDataTool_.ToDic(NetConfigManager.levelManager.datas);



        int cID = chaptergcfinfo[i].chapter_id;
        Config_chapter tempChapter = chaptergcfinfo_keyvalue[cID];
        List<Config_level> ChapterLevelList = levelgcfinfo_keyvalue[cID];

        GameStoryData.m_Chapter_Data = tempChapter;
        Init_Level(ChapterLevelList);
        m_StoryMode.m_c1.SetSelectedIndex(1);
    }
    /// <summary>
    /// Reads GameStoryData.m_Chapter_Data, so a chapter must have been entered first; i indexes
    /// that chapter's level list.
    /// </summary>
    public void EnterLevel(int i)
    {
        Dictionary<int, List<Config_level>> levelgcfinfo_keyvalue = GameGetDataTool_.ToDic(NetConfigManager.levelManager.datas);
        List<Config_level> ChapterLevelList = levelgcfinfo_keyvalue[GameStoryData.m_Chapter_Data.chapter_id];
        Config_level tempLevelInfo = ChapterLevelList[i];
        GameStoryData.m_Level_Data = tempLevelInfo;
        Open_CallBack(tempLevelInfo);
    }
    /// <summary>
    /// Takes a pooled chapter row, sets its label, picture, star text "goldcount / goldacount" and
    /// click handlers; isOpen 0 shows the open look and any other value the locked look.
    /// </summary>
    public SUI_gk_ban_0 Init_ChapterSprite(string title, string image, int goldcount, int isOpen, EventCallback1 callback, int goldacount, bool isFirst)
    {
        SUI_gk_ban_0 t = (SUI_gk_ban_0)_chapterlist.AddItemFromPool("ui://6ety8u7agm0k15");
        t.m_font_02.text = GetString(title);
        if (isOpen == 0)
        {
            t.m_c1.SetSelectedIndex(0);
        }
        else
        {
            t.m_c1.SetSelectedIndex(1);
        }
        t.m_zzq_gk.url = GameStringUrl.GetFUIPath("Z_Guanqia", image);
        t.m_font_01.text = goldcount + " / " + goldacount;
        // Clears first because pooled rows keep their earlier click handlers.
        t.onClick.Clear();
        t.onClick.Add(callback);
        t.onClick.Add(delegate ()
        {
            AudioManager.ButtonClick();
        });
        return t;
    }
    /// <summary>
    /// Rows are cleared levels in order, then the first uncleared level, which is still playable,
    /// then locked rows; for 5 levels with the first 2 cleared, rows 0 and 1 show stars, row 2 is
    /// playable with no stars, rows 3 and 4 are locked.
    /// </summary>
    public void Init_Level(List<Config_level> datalist)
    {
        _levellist.RemoveChildrenToPool();
        _levellist_t.RemoveChildrenToPool();
        // The first chapter in config turns on the _levellist_t list and the others turn on
        // _levellist, so only one of the two is active.
        if (GameStoryData.m_Chapter_Data.chapter_id == NetConfigManager.chapterManager.datas[0].chapter_id)
        {
            _levellist.enabled = false;
            _levellist_t.enabled = true;
        }
        else
        {
            _levellist.enabled = true;
            _levellist_t.enabled = false;
        }

        // The level page title shows the current chapter's localized name.
        m_StoryLevelTitle = (SUI_gk_ban_1)m_StoryMode.m_gk_ban_1;

        m_StoryLevelTitle.m_font_02.text = GetString(GameStoryData.m_Chapter_Data.chapter_name);

        bool isLock = false;
        for (int i = 0; i < datalist.Count; i++)
        {
            Config_level tempdata = datalist[i];
            if (i < datalist.Count)
            {
                if (!isLock)
                {
                    LevelItemStatus levelitem = GameGetDataManager.GetInstance().GetPassLevel(enPlayMode_Path.Story, datalist[i].level_id + "");
                    if (levelitem != null)
                    {
                        // A cleared level shows its star data taken from the pass record's dsList.
                        GButton tempLevelUI = Init_LevelSprite(datalist[i].level_name, GameGetDataTool_.ToInt(levelitem.dsList), 0, tempdata);
                        tempLevelUI.onClick.Clear();
                        tempLevelUI.onClick.Add(
                            delegate ()
                            {
                                AudioManager.ButtonClick();
                                GameStoryData.m_Level_Data = tempdata;
                                Open_CallBack(tempdata);
                            }
                            );
                        tempLevelUI.name = i + "";
                    }
                    else
                    {
                        // The first level with no pass record stays playable, and every level
                        // after it is built locked.
                        isLock = true;
                        GButton tempLevelUI = Init_LevelSprite(datalist[i].level_name, new List<int>(), 0, tempdata);
                        tempLevelUI.onClick.Clear();
                        tempLevelUI.onClick.Add(
                            delegate ()
                            {
                                AudioManager.ButtonClick();
                                GameStoryData.m_Level_Data = tempdata;
                                Open_CallBack(tempdata);
                            }
                            );
                        tempLevelUI.name = i + "";
                    }
                }
                else
                {
                    // Locked rows get no name and a click only shows the locked notice.
                    GButton tempLevelUI = Init_LevelSprite("", new List<int>(), 1, tempdata);
                    tempLevelUI.onClick.Clear();
                    tempLevelUI.onClick.Add(Lock_CallBack);
                    tempLevelUI.name = i + "";
                }
            }
            else
            {
                GButton tempLevelUI = Init_LevelSprite("", new List<int>(), 1, tempdata);
                tempLevelUI.onClick.Clear();
                tempLevelUI.onClick.Add(Lock_CallBack);
                tempLevelUI.name = i + "";
            }
        }
    }
    /// <summary>
    /// Shared click handler for locked level rows: a click sound and the notice_46 popup.
    /// </summary>
    public void Lock_CallBack(EventContext context)
    {
        AudioManager.ButtonClick();
        FuiController.TipsPop("notice_46", null, null);
    }
    #endregion
}
