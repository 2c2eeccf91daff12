/*
 * Shows a level that another player shared by email on a ranking board, and lets the player delete
 * the email. Init(msg) reads the level id from the email's JSON attachment and requests the level
 * download. The result arrives through ReturnDataCalculation.RespEvent, which the panel subscribes
 * to only while it is enabled. Both the response handler and OnEnable look the id up in
 * GameNetData.levelDataDict and pass the level to SetBan, which fills the board and, when needed,
 * loads the level's comments before playing the board's open animation.
 */
using LitJson;
using Spy.Z_Email;
using Spy.Z_Ranking;
using System.Collections.Generic;
using UnityEngine;

public class FuiEmailLevelInfoManager : FuiBaseSingleManager
{
    SUI_email_main_fenxiang m_Main;
    int m_Data;
    private ZENDENOR.MsgEmail _emailCache;
    private long _levelId;
    private SUI_ranking_ban_paiming_01 _ban;

    public override void Init()
    {
        m_mainView = base.gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Email";
        m_mainView.componentName = "email_main_fenxiang";
        m_mainView.fitScreen = FairyGUI.FitScreen.FitSize;
        m_mainView.CreateUI();
        m_Main = (SUI_email_main_fenxiang)m_mainView.ui;
        SetRoot();
        
        m_Main.m_email_main_fenxiang.m_friend_button_close01.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            OnClosePanel();
        });
        m_Main.m_email_main_fenxiang.m_email_button_05.onClick.Add(BtDeleteCallback);
    }
    
    public void Init(ZENDENOR.MsgEmail p_msg)
    {
        _emailCache = p_msg;
        
        // The accessory must hold a "level" field; its value is turned to text and parsed, so
        // {"level":1024} gives 1024 and a non-numeric value makes long.Parse throw.
        _levelId = long.Parse((JsonMapper.ToObject(p_msg.accessory)["level"]).ToString());
        
        ZENDENOR.GameSceneNetManager.GetInstance().DownloadLevelData(_levelId);
    }

    private void OnEnable()
    {
        // OnEnable can fire before Init() has built the view; when the level is already cached,
        // the board is filled at once instead of waiting for a response.
        if (m_Main != null)
        {
            ViewInit();
        }

        if (ZENDENOR.ReturnDataCalculation.GetInstance() != null)
        {
            ZENDENOR.ReturnDataCalculation.GetInstance().RespEvent += OnLevelInfoCallback;
        }
    }

    private void OnDisable()
    {
        if (ZENDENOR.ReturnDataCalculation.GetInstance() != null)
        {
            // Unsubscribing here keeps a hidden panel from reacting to later responses.
            ZENDENOR.ReturnDataCalculation.GetInstance().RespEvent -= OnLevelInfoCallback;
        }
    }

    private void OnLevelInfoCallback(int p_type, object p_object)
    {
        Debug.Log("OnLevelInfoCallback :" + _levelId);
        foreach (KeyValuePair<long,ZENDENOR.LevelData> p in ZENDENOR.GameNetData.levelDataDict)
        {
            Debug.Log(p.Key);
        }

        Debug.Log("OnLevelInfoCallback over");

        // Only level download responses are handled; if the id still isn't cached, it is fetched
        // again through GameGetDataManager and the board is filled from its callback.
        if (p_type == (int)ZENDENOR.NetworkProtocol.DOWNLOAD_LEVEL_RESP)
        {
            if (ZENDENOR.GameNetData.levelDataDict.ContainsKey(_levelId))
            {
                SetBan(ZENDENOR.GameNetData.levelDataDict[_levelId]);
            }
            else
            {
                GameGetDataManager.GetInstance().DownloadLevelData(_levelId, true, _data =>
                {
                    SetBan(_data);
                });
            }
        }
    }

    void BtDeleteCallback()
    {
        AudioManager.ButtonClick();
        ZENDENOR.GameSceneNetManager.GetInstance().RemoveEmail(_emailCache.emailid);
        OnClosePanel();
    }

    private void ViewInit()
    {
        if (ZENDENOR.GameNetData.levelDataDict.ContainsKey(_levelId))
        {
            SetBan(ZENDENOR.GameNetData.levelDataDict[_levelId]);
        }
    }

    private void SetBan(ZENDENOR.LevelData p_data)
    {
        var _item = (SUI_ranking_ban_paiming_all)m_Main.m_email_main_fenxiang.m_board;

        FuiLevelModeManager.InitLevelData(_item, p_data, 0, 3, 0);
        FuiLevelModeManager.InitLevelData(_item, p_data.level_id, openitem_, null, null);
        // Keeps the level name field from taking touches here.
        _item.m_ranking_ban_paiming_01.m_font_04.touchable = false;
        
        int _transitionIndex;//动画播放
        
        // The comment board's name doubles as a state flag: "0" means comments are not loaded yet
        // and "1" means loaded; any other name counts as having no comment board.
        bool _haveWordsBoard = _item.m_ranking_ban_paiming_04.m_2.name == "0" || _item.m_ranking_ban_paiming_04.m_2.name == "1";
       
       
        _transitionIndex = _haveWordsBoard
            ?
            0
            :
            2;
       

        // Final index: with the switch off it is 0 and the comment section is hidden; with the
        // switch on and a board it is 1 and the section is shown; with the switch on and no board
        // it stays 2. For example, name "1" with switch 1 ends at 1, so openItem plays m_t1.
        if (ZENDENOR.ServerConfig.levelWords_switch != 1)
        {
            _item.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(0); //隐藏留言板块
            _transitionIndex = 0;
        }
        else
        {
            if (_transitionIndex == 0)
            {
                _item.m_ranking_ban_paiming_04.m_c1.SetSelectedIndex(1); //显示留言板块
                _transitionIndex = 1;
            }
        }
        
        if (_item.m_ranking_ban_paiming_04.m_2.name == "0")
        {
            // Comments are downloaded once; renaming the board to "1" makes later SetBan calls go
            // straight to the animation.
            GameGetDataManager.GetInstance().DownloadLevelWords(p_data.level_id,
                (_wl) =>
                {
                    FuiLevelModeManager.InitLevelData_Words(_item.m_ranking_ban_paiming_04.m_2, _wl,
                        p_data.level_id);
                    _item.m_ranking_ban_paiming_04.m_2.name = "1";

                    openItem(_item, _transitionIndex);
                },
                true);
        }
        else
        {       
            openItem(_item, _transitionIndex);
        }
    }

    bool openitem_(SUI_ranking_ban_paiming_all obj, int transitionIndex)
    {
        return false;
    }

    void openItem(SUI_ranking_ban_paiming_all item, int transitionIndex)
    {
        // Index 0 plays m_t0; any other index, 1 or 2, plays m_t1.
        if (transitionIndex == 0)
        {
            item.m_ranking_ban_paiming_04.m_t0.Play();
        }
        else
        {
            item.m_ranking_ban_paiming_04.m_t1.Play();
        }
    }

    void BtShareCallback()
    {
    }

    void BtDetailCallback()
    {
    }

    void BtDareCallback()
    {
    }

    void BtPraiseCallback()
    {
    }

    void BtTrampleCallback()
    {
    }

    void BtSendCallback()
    {
    }

    public override void FlushString()
    {
        var _item = m_Main.m_email_main_fenxiang;
        _item.m_font_02.text = GetString("button_25");
        _item.m_email_button_05.m_font_02.text = GetString("button_24");
        
        base.FlushString();
    }
}
