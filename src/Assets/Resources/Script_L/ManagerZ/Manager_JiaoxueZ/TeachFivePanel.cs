/*
 * Runs a tutorial panel through the steps of teach group 12. Each step types its text one
 * character every 0.05 seconds and selects a page on the panel's controller. It then binds the
 * touch area to that step's handler. A tap while the text is still typing completes it, and a tap
 * after that advances to the next step. Step 1 picks its page from the first editor map's local
 * id, and tapping there opens that map's upload view. After the last step the panel closes, clears
 * the teaching flag and uploads progress 6.
 */
using UnityEngine;
using ZENDENOR;
using System.Collections.Generic;
using System;
using FairyGUI;
using Spy.Z_Jiaoxue;

public class TeachFivePanel : FuiBaseSingleManager
{
    SUI_Jiaoxue_main_04 m_panel;
    /// <summary>
    /// Current step in m_teach; ShowPrompt and ShowFace do nothing once it passes the end.
    /// </summary>
    int m_index;
    List<Config_teach> m_teach;
    /// <summary>
    /// Number of characters shown so far; m_showFinish turns true once the whole text is on screen,
    /// which NextTeach uses to choose between completing and advancing.
    /// </summary>
    int m_textIndex;
    bool m_showFinish;

    public override void Init()
    {
        // The flag stays true until NextTeach passes the last step.
        TeachManager.GetInstance().m_teaching = true;
        m_teach = NetConfigManager._teachManager.GetTeachGroupData(12);
        m_mainView = this.gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Jiaoxue";
        m_mainView.componentName = "Jiaoxue_main_04";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();

        m_panel = m_mainView.ui as SUI_Jiaoxue_main_04;
        SetRoot();

        ShowPrompt();
        ShowFace();
        m_panel.m_shou.m_t0.Play();
    }

    void ShowPrompt()
    {
        if (m_teach != null && m_teach.Count > m_index)
        {
            m_textIndex = 0;
            m_showFinish = false;
            // Starts at once and repeats every 0.05 seconds until ShowText cancels itself.
            InvokeRepeating("ShowText", 0, 0.05f);
        }
    }
    void ShowText()
    {
        // Shows one more character per tick. For example, a 10-character text is complete after 10
        // ticks, and the 11th tick marks it finished and cancels.
        if (m_textIndex < GameStringManager.GetString(m_teach[m_index].teach_text).Length)
        {
            m_textIndex += 1;
            string s = GameStringManager.GetString(m_teach[m_index].teach_text).Substring(0, m_textIndex);
            m_panel.m_Jiaoxue_dhk_main.m_teach.m_font_01.text = s;
        }
        else
        {
            m_showFinish = true;
            CancelInvoke("ShowText");
        }
    }

    void ShowFace()
    {
        if (m_teach != null && m_teach.Count > m_index)
        {
            m_panel.m_c1.selectedIndex = m_teach[m_index].ctrl_index;
            // Steps 0, 2, 3 and 4 advance on a tap; step 1 waits for the level click.
            switch (m_index)
            {
                case 0:
                    m_panel.m_graph_touch.onClick.Set(NextTeach);
                    break;
                case 1:
                    // Uses the local_id of the first non-null editor map entry: 1 selects page 5,
                    // 2 selects page 6, and any other id keeps the configured ctrl_index.
                    int localId = 0;
                    foreach (var item in FuiController.ui_CreateMode.m_EditorMapDataDic)
                    {
                        if (item.Value != null)
                        {
                            localId = item.Value.local_id;
                            break;
                        }

                    }
                    switch (localId)
                    {
                        case 1:
                            m_panel.m_c1.selectedIndex = 5;
                            break;
                        case 2:
                            m_panel.m_c1.selectedIndex = 6;
                            break;
                    }
                    m_panel.m_graph_touch.onClick.Set(OnLevelClick);
                    break;
                case 2:
                    m_panel.m_graph_touch.onClick.Set(NextTeach);
                    break;
                case 3:
                    m_panel.m_graph_touch.onClick.Set(NextTeach);
                    break;
                case 4:
                    m_panel.m_graph_touch.onClick.Set(NextTeach);
                    break;
            }
        }
    }

    void NextTeach()
    {
        // The first tap during typing only completes the text; the next tap moves to the next
        // step.
        if (m_showFinish)
        {
            m_index += 1;
            ShowPrompt();
            ShowFace();
            if (m_teach != null)
            {
                // Past the last step the panel closes and tutorial progress 6 is uploaded; without
                // config data the panel just closes.
                if (m_index >= m_teach.Count)
                {
                    CancelInvoke("ShowText");
                    TeachManager.GetInstance().m_teaching = false;
                    OnClosePanel();
                    TeachManager.GetInstance().UpLoadTeachData(6);
                }
            }
            else
            {
                CancelInvoke("ShowText");
                TeachManager.GetInstance().m_teaching = false;
                OnClosePanel();
            }
        }
        else
        {
            m_showFinish = true;
            CancelInvoke("ShowText");
            m_panel.m_Jiaoxue_dhk_main.m_teach.m_font_01.text = GameStringManager.GetString(m_teach[m_index].teach_text);
        }
    }

    /// <summary>
    /// Finds the same first editor map as step 1, looks up its level id by the local id's string
    /// key, and checks the level out. On completion it sets up the scene map data and opens the
    /// editor upload view.
    /// </summary>
    void OnLevelClick()
    {
        int index = 0;
        foreach (var item in FuiController.ui_CreateMode.m_EditorMapDataDic)
        {
            if (item.Value != null)
            {
                index = item.Value.local_id;
                break;
            }

        }
        long levelId = FuiController.ui_CreateMode.m_EditorMapDataDic[index.ToString()].level_id;

        GameGetDataManager.GetInstance().CheckOutLevelSingle(index, levelId, (b) =>
        {
            // A missing map entry is created under the local id, using the level id for its file,
            // level and map names; an existing entry only gets its mode reset to Create.
            if (!FuiController.ui_CreateMode.m_EditorMapdic.ContainsKey(index + string.Empty))
            {
                FuiController.ui_CreateMode.m_EditorMapdic.Add(index + string.Empty, new _MapDirData() { ModeTag = enPlayMode_Path.Create, mp = new MapProperty() { filename = levelId + string.Empty, lvname = levelId + string.Empty, mapid = levelId + string.Empty }, Name = levelId + string.Empty, SpeName = index + string.Empty });
            }
            FuiController.ui_CreateMode.m_EditorMapdic[index + string.Empty].ModeTag = enPlayMode_Path.Create;
            GameSceneData._MapData = FuiController.ui_CreateMode.m_EditorMapdic[index + string.Empty];
            FuiController.OpenEditorUpload(FuiController.ui_CreateMode.m_EditorMapDataDic[index.ToString()]);
        });
        // Advances the tutorial at once, without waiting for the checkout callback.
        NextTeach();
    }
}
