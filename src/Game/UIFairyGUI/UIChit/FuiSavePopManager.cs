/*
 * Shows a popup for one world-mode level. Init builds the panel once and wires the background tap
 * to close it. InitWorld must follow with a level to fill the ranking board and open the panel,
 * and it stores the level and index so the Flush overloads can redraw later. Opening waits for the
 * level words to download when levelWords_switch is 1 and they are not loaded yet.
 */
using ZENDENOR;
using Spy.Z_Ranking;
using Spy.Z_Task_Chit;
using Spy.Z_Zhizao;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 保存弹窗
/// </summary>
public class FuiSavePopManager : FuiBaseSingleManager
{
    /// <summary>
    /// 界面对应脚本
    /// </summary>        
    private SUI_Zhizao_tanchu_main m_Main;
    private LevelData m_Data;
    private FairyGUI.Transition m_t1;
    private FairyGUI.Transition m_t0;
    private SUI_ranking_ban_paiming_all m_AllMain;
    private SUI_ranking_ban_paiming_01 m_UpMain;
    private SUI_ranking_ban_paiming_04 m_DownMain;
    int m_Index;
    int m_SpeId;



    /// <summary>
    /// 整个界面的初始化工作
    /// </summary>
    public override void Init()
    {
        //界面实例化
        m_mainView = gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Zhizao";
        m_mainView.componentName = "Zhizao_tanchu_main";
        m_mainView.fitScreen = FairyGUI.FitScreen.FitSize;
        m_mainView.CreateUI();

        m_Main = (SUI_Zhizao_tanchu_main)m_mainView.ui;

        //将本次界面管理器加入管理
        SetRoot();

        // Every later method reaches the board through this field, so Init must run before any of
        // them.
        m_AllMain = (SUI_ranking_ban_paiming_all)m_Main.m_ranking_ban_paiming_all;

        m_Main.m_bg.onClick.Add(()=>{
            AudioManager.ButtonClick();
            OnClosePanel();
        });
    }

    public void InitWorld(LevelData data,int index,int speid)
    {
        SUI_ranking_ban_paiming_all _T = m_AllMain;
        m_Data = data;
        this.m_Index = index;
        m_SpeId = speid;

        FuiLevelModeManager.InitLevelData(m_AllMain, data, index, 3, 0);
        // The play callback starts the download only when GamePlayManager allows world mode to
        // load; the last callback sets the m_ranking_button2_shoucang controller to page 1.
        FuiLevelModeManager.InitLevelData(m_AllMain, data.level_id, null, () => { 
            if (GamePlayManager.CanLoad(enPlayMode.world))
            {
                DownloadLevelAndPlay.StartDownloadLevel(data.level_id, speid, enPlayMode_Path.World);
            }
        }, ()=>{
             _T.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shoucang.m_c1.SetSelectedIndex(1);
        });

        //赠送
        m_AllMain.m_ranking_ban_paiming_01.m_ranking_button_kong02.onClick.Clear();
        //喜欢 评论
        m_AllMain.m_ranking_ban_paiming_04.m_2.m_ranking_ban_paiming_03.m_font_06.text = string.Empty;

        // The pass gold count for this level, looked up with the id as a string, becomes the page
        // index, so a count of 2 shows page 2.
        m_AllMain.m_ranking_ban_paiming_01.m_ranking_pan.m_c1.SetSelectedIndex(GameGetDataManager.GetInstance().GetPassLevelGoldCount(enPlayMode_Path.World, data.level_id + ""));
        int TransitionIndex =0;
        // The words section uses page 0 and transition t0 unless levelWords_switch is 1, which
        // gives page 1 and t1.
        if(ServerConfig.levelWords_switch!=1){
            m_AllMain.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(0);
            TransitionIndex =0;
        }else if (TransitionIndex==0)
        {
            m_AllMain.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(1);
            TransitionIndex = 1;
        }
        // The words child's name serves as a loaded flag: while it is "0" the words are downloaded
        // and the panel opens only in the callback; once it is set to "1", later calls open at
        // once.
        if (m_AllMain.m_ranking_ban_paiming_04.m_2.name == "0" && TransitionIndex==1) {
            GameGetDataManager.GetInstance().DownloadLevelWords(data.level_id, (_wl) => { 
                FlushLevelData_Words(_wl);
                m_AllMain.m_ranking_ban_paiming_04.m_2.name = "1";
                openItem(_T, TransitionIndex);
            }, true);
        }
        else
        {
            openItem(_T, TransitionIndex);
        }
    }
    void FlushLevelData_Words(List<LevelWordsData> _wl)
    {
        // Returns early when InitWorld has not stored a level yet.
        if (m_Data == null)
        {
            return;
        }
        FuiLevelModeManager.InitLevelData_Words(m_AllMain.m_ranking_ban_paiming_04.m_2, _wl, m_Data.level_id);
    }


    void openItem(SUI_ranking_ban_paiming_all _T,int transitionIndex)
    {
        this.OnOpenPanel();
        AudioManager.ItemDown();
        if (transitionIndex ==0)
        {
            _T.m_ranking_ban_paiming_04.m_t0.Play();
        }
        else
        {
            _T.m_ranking_ban_paiming_04.m_t1.Play();
        }
    }
    public void Flush(LevelData data)
    {
        FuiLevelModeManager.InitLevelData(m_AllMain, data, m_Index, 3, 0);
    }

    public void Flush(List<LevelWordsData> _wl)
    {
        FlushLevelData_Words(_wl);
    }

    public override void OnClosePanel()
    {
        FuiChitManager.CloseEmoticonList_(m_AllMain.m_ranking_ban_paiming_04.m_2.m_ranking_ban_paiming_03.m_ranking_ban_06 as SUI_Chit_button_Emoticon);
        base.OnClosePanel();
    }
}
