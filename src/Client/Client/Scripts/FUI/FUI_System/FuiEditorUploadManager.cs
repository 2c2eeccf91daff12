/*
 * Drives the popup for one of the player's own editor levels: it shows the level card, uploads the
 * level as public, shares it, opens test play, the editor or the level info, and renames the level
 * through the name field. Flush(data) must run before any button is used, since each handler reads
 * m_Data. The name field's focus events set m_NameInputBool and m_OldName, which block background
 * closing while typing and let a bad name be undone. OpenUpload and OpenCantUploadTips pick which
 * handler GameMainManager runs on return from the editor.
 */
using FairyGUI;
using ZENDENOR;
using Spy;
using Spy.Z_Email;
using Spy.Z_Main;
using Spy.Z_Ranking;
using Spy.Z_Shop;
using Spy.Z_Zhizao;
using UnityEngine;

public class FuiEditorUploadManager : FuiBaseSingleManager
{
    /// <summary>
    /// Upper bound on the name's byte count under Encoding.Default; with a UTF-8 default, 24 ASCII
    /// letters fit but only 8 three-byte characters.
    /// </summary>
    int LimitCount = 24;
    SUI_Zhizao_tanchu_main m_Main;
    LevelData m_Data;
    Transition m_t1;
    Transition m_t0;
    SUI_ranking_ban_paiming_all m_AllMain;
    SUI_ranking_ban_paiming_01 m_UpMain;
    SUI_ranking_ban_paiming_04 m_DownMain;
    GTextInput m_NameText;
    bool m_NameInputBool;
    string m_OldName;
    public override void Init()
    {
        m_mainView = base.gameObject.AddComponent<FairyGUI.UIPanel>();
        m_mainView.packageName = "Z_Zhizao";
        m_mainView.componentName = "Zhizao_tanchu_main";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_Main = (SUI_Zhizao_tanchu_main)m_mainView.ui;
        SetRoot();
        m_AllMain = (SUI_ranking_ban_paiming_all)m_Main.m_ranking_ban_paiming_all;
        m_UpMain = m_AllMain.m_ranking_ban_paiming_01;
        m_DownMain = m_AllMain.m_ranking_ban_paiming_04;
        m_t0 = m_DownMain.m_t0;
        m_t1 = m_DownMain.m_t1;

        m_Main.m_bg.onClick.Add(() =>
        {
            // While the name field has focus, tapping the background does nothing.
            if (m_NameInputBool == true)
            {
                return;
            }
            // Flips the board's controller between 0 and 1 before closing.
            if (m_AllMain.m_c1.selectedIndex == 0)
            {
                m_AllMain.m_c1.SetSelectedIndex(1);
            }
            else
            {
                m_AllMain.m_c1.SetSelectedIndex(0);
            }
            OnClosePanel();
        });

        m_UpMain.m_c1.SetSelectedIndex(1);
        m_UpMain.m_c3.SetSelectedIndex(3);
        m_UpMain.m_ranking_button2_shangchuan.onClick.Add(Upload);
        m_UpMain.m_ranking_button2_fenxiang.onClick.Add(Share);
        m_DownMain.m_1.m_ranking_button2_shiwan.onClick.Add(OnClick_Play);
        m_DownMain.m_1.m_ranking_button2_bianji.onClick.Add(OnClick_Editor);
        m_DownMain.m_1.m_ranking_button2_xiangqing.onClick.Add(OnClick_Info);
       
        m_NameText = m_AllMain.m_ranking_ban_paiming_01.m_font_04;
        m_NameText.onFocusIn.Add(OnChangeName_In);
        m_NameText.onFocusOut.Add(OnChangeName_Out);
    }

    public void Flush(LevelData _data)
    {
        m_Data = _data;
        // Shown one higher than local_id, so 0 displays as 1.
        m_UpMain.m_font_01.text = (m_Data.local_id + 1) + string.Empty;
        m_UpMain.m_font_01_1.text = (m_Data.local_id + 1) + string.Empty;
        m_UpMain.m_font_02.text = RoleData.nickname;
        m_UpMain.m_font_03.text = m_Data.level_id + string.Empty;
        m_UpMain.m_font_04.text = m_Data.name;
        m_UpMain.m_font_06.text = RoleData.lv + string.Empty;
        m_UpMain.m_zzq_tx.url = GameStringUrl.HeadByID(int.Parse(RoleData.head));
        m_UpMain.m_zzq_flag.url = GameStringUrl.CountryByID(int.Parse(RoleData.country));
        // _ispub holds only when level_id is non-zero and the level is public. A zero level_id or
        // a private level selects c4 index 1 and shows 0 for the praise and trample counts instead
        // of the level's own counts.
        bool _ispub = m_Data.level_id != 0 && m_Data.Public == true ? true : false;
        if (m_Data.level_id == 0 || m_Data.Public == false)
        {
            m_UpMain.m_c4.SetSelectedIndex(1);
        }
        else if (m_Data.Public == true)
        {
            m_UpMain.m_c4.SetSelectedIndex(0);
        }
        m_DownMain.m_1.m_c5.SetSelectedIndex(1);
        m_DownMain.m_c1.SetSelectedIndex(0);
        if (!_ispub)
        {
            m_DownMain.m_1.m_ranking_button2_zan.m_font_02.text = "0";
            m_DownMain.m_1.m_ranking_button2_cai.m_font_02.text = "0";
            m_t0.Play();
        }
        else
        {
            m_DownMain.m_1.m_ranking_button2_zan.m_font_02.text = _data.praise_count + string.Empty;
            m_DownMain.m_1.m_ranking_button2_cai.m_font_02.text = _data.trample_count + string.Empty;
            m_t0.Play();
        }
    }
    void Upload()
    {
        // A level that has not been passed can't be uploaded; confirming the tip closes the UI and
        // loads the level in spetest mode.
        if (UserDATAManager.GetInstance().isPassLevel(m_Data.local_id + string.Empty) == false)
        {
            FuiController.TipsPop("notice_194", () =>
            {
                FuiController.CloseUIScene();
                GamePlayManager.Load(enPlayMode.spetest, enPlayEnter.Other);
            }, null);
            return;
        }
        var _record = UserDATAManager.GetInstance().GetPassLevelRecord(m_Data.local_id + string.Empty);
        int _num;
        // Counts finished entries in the pass record: statuses Finish, Finish, other, Finish give
        // 3, and a missing record counts as 0.
        if (_record == null)
        {
            _num = 0;
        }
        else
        {
            _num = 0;
            for (int i = 0; i < _record.dsList.Count; i++)
            {
                if (_record.dsList[i].status == (int)enDPStatus.Finish)
                {
                    _num += 1;
                }
            }
        }

        // Upload needs at least three finished entries. The progress bar shows 50 while waiting
        // and 100 when done. Both the create-mode entry keyed by the local_id text and m_Data are
        // marked public before Flush redraws the card.
        if (_num >= 3)
        {
            FuiController.SetProgressLoadingValue(50);
            GameGetDataManager.GetInstance().UploadLevel_Public(m_Data.local_id, () =>
            {
                FuiController.SetProgressLoadingValue(100);
                FuiController.TipsPop("notice_24");
                FuiController.ui_CreateMode.m_EditorMapDataDic[m_Data.local_id + string.Empty].Public = true;
                m_Data.Public = true;
                Flush(m_Data);
            });
        }
    }


    public void OpenUpload()
    {
        // Removing both handlers first leaves only one of the two subscribed, however often these
        // are called; removing a handler that isn't there has no effect.
        GameMainManager.m_ReturnEditor_CallBack -= Upload;
        GameMainManager.m_ReturnEditor_CallBack -= CantUploadTips;
        GameMainManager.m_ReturnEditor_CallBack += Upload;
    }
    public void OpenCantUploadTips()
    {
        GameMainManager.m_ReturnEditor_CallBack -= Upload;
        GameMainManager.m_ReturnEditor_CallBack -= CantUploadTips;
        GameMainManager.m_ReturnEditor_CallBack += CantUploadTips;
    }
    void CantUploadTips()
    {
        FuiController.SetProgressLoadingValue(100);
        FuiController.TipsPop("notice_195");
    }
    /// <summary>
    /// Closes the UI scene first, then loads test play.
    /// </summary>
    void OnClick_Play()
    {
        FuiController.CloseUIScene();
        GamePlayManager.Load(enPlayMode.test, enPlayEnter.Other);
    }

    void OnClick_Editor()
    {
        FuiController.CloseUIScene();
        GameEditorManager.Load();
    }
    void OnClick_Info()
    {
        // Fetches fresh data so the praise and trample counts are updated before the info panel
        // opens.
        GameGetDataManager.GetInstance().DownloadLevelData(m_Data.level_id, true, (_d) =>
        {
            m_DownMain.m_1.m_ranking_button2_zan.m_font_02.text = _d.praise_count + string.Empty;
            m_DownMain.m_1.m_ranking_button2_cai.m_font_02.text = _d.trample_count + string.Empty;
            FuiController.OpenLevelInfo(_d, true);
        });

    }

    void Share()
    {
        FuiController.OpenEmailShare(m_Data.level_id, false);
    }
    void OnChangeName_In()
    {
        m_NameInputBool = true;
        // Saved so an invalid name can be put back on focus out.
        m_OldName = m_NameText.text;
    }

    void OnChangeName_Out()
    {
        m_NameInputBool = false;


        // An invalid name reverts to the saved one, and an unchanged name sends nothing. After a
        // successful upload, the new name is stored in m_Data and the create-mode list is
        // refreshed.
        if (NameError())
        {
            m_NameText.text = m_OldName;
            return;
        }
        if (m_NameText.text == m_OldName) return;
        GameGetDataManager.GetInstance().UploadLevelName(m_Data.level_id, m_NameText.text, (_b) =>
        {
            if (_b)
            {
                FuiController.TipsPop("notice_200");
                m_Data.name = m_NameText.text;
                FuiController.ui_CreateMode.FlushEditorData(GameSceneData._MapData.SpeName);
            }
        });
    }
    bool NameError()
    {
        // Checks run in order: empty, too many bytes, then rejection by GameCommon.NameShield; the
        // first failure shows its tip and stops.
        if (m_NameText.text == string.Empty)
        {
            FuiController.TipsPop("notice_12");
            return true;
        }
        if (System.Text.Encoding.Default.GetByteCount(m_NameText.text) > LimitCount)
        {
            FuiController.TipsPop("notice_37");
            return true;
        }
        if (NameShield())
        {
            FuiController.TipsPop("notice_208");
            return true;
        }
        return false;
    }
    bool NameShield()
    {
        return GameCommon.NameShield(m_NameText.text);
    }
    /// <summary>
    /// Sets the popup's fixed labels from the string table, then lets the base class refresh its
    /// own.
    /// </summary>
    public override void FlushString()
    {
        m_AllMain.m_ranking_ban_paiming_01.m_font_09.text = GameStringManager.GetString("common_40");
        m_AllMain.m_ranking_ban_paiming_01.m_font_08.text = GameStringManager.GetString("common_62");


        m_AllMain.m_ranking_ban_paiming_01.m_ranking_button2_fenxiang.m_font_02.text = GameStringManager.GetString("button_16");
        m_AllMain.m_ranking_ban_paiming_01.m_ranking_button2_shangchuan.m_font_02.text = GameStringManager.GetString("button_28");
        m_AllMain.m_ranking_ban_paiming_04.m_1.m_ranking_button2_xiangqing.m_font_02.text = GameStringManager.GetString("button_25");
        m_AllMain.m_ranking_ban_paiming_04.m_1.m_ranking_button2_tiaozhan.m_font_02.text = GameStringManager.GetString("button_18");
        m_AllMain.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shoucang.m_button.m_font_02.text = GameStringManager.GetString("button_25");
        m_AllMain.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shoucang.m_unbutton.m_font_02.text = GameStringManager.GetString("button_31");
        m_AllMain.m_ranking_ban_paiming_04.m_1.m_ranking_button2_bianji.m_font_02.text = GameStringManager.GetString("button_29");
        m_AllMain.m_ranking_ban_paiming_04.m_1.m_ranking_button2_shiwan.m_font_02.text = GameStringManager.GetString("button_18");
        m_AllMain.m_ranking_ban_paiming_04.m_2.m_ranking_ban_paiming_03.m_ranking_button2_liuyan.m_font_02.text = GameStringManager.GetString("button_40");
        base.FlushString();
    }
}
