/*
 * Shows a level's statistics board and its fastest-player ranking. Flush stores the level and chit
 * flag, raises the sort order, fills the stats and parses fastest_data into distinct role ids. It
 * then downloads those roles and adds a ranking row for each entry whose role arrived. Clicking a
 * row opens the info popup with Down as its callback, which lowers the order back.
 */
using FairyGUI;
using System.Collections.Generic;
using Spy.Z_Ranking;
using UnityEngine;

public class FuiLevelInfoManager : FuiBaseSingleManager
{
    SUI_ranking_ban_xiangqing m_Main;

    SUI_ranking_ban_xiangqing_1 m_databoard;

    GList m_List;

    ZENDENOR.LevelData m_Data;

    bool m_Chit;

    public override void Init()
    {
        m_mainView = gameObject.AddComponent<UIPanel>();
        m_mainView.packageName = "Z_Ranking";
        m_mainView.componentName = "ranking_ban_xiangqing";
        m_mainView.fitScreen = FitScreen.FitSize;
        m_mainView.CreateUI();
        m_Main = (SUI_ranking_ban_xiangqing)m_mainView.ui;

        SetRoot();

        m_Main.m_n1.onClick.Add(()=>
        {
            AudioManager.ButtonClick();
            OnClosePanel();
        });

        m_Main.m_ranking_ban_xiangqing_1.m_friend_button_close01.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
            OnClosePanel();
        });

        m_databoard = m_Main.m_ranking_ban_xiangqing_1;

        m_List = m_databoard.m_list_01;
    }

    public void Flush(ZENDENOR.LevelData data,bool chit)
    {
        m_Chit = chit;
        m_Data = data;
        SetOrder(true);
        InitLevelData(m_Data);
    }

    /// <summary>
    /// first adds one to the base order: chit gives 8 on Flush and 7 after Down, otherwise 4 and 3.
    /// </summary>
    public void SetOrder(bool first)
    {
        if (m_Chit)
        {
            InitOrder(7 + (first ? 1 : 0));
        }
        else
        {
            InitOrder(3 + (first ? 1 : 0));
        }
    }

    void InitLevelData(ZENDENOR.LevelData data)
    {
        m_databoard.m_font_03.text = data.name;
        m_databoard.m_font_04.text = string.Empty + data.challenge_count;
        m_databoard.m_font_05.text = string.Empty + data.level_id;
        m_databoard.m_font_06.text = string.Empty + data.successed_count;
        m_databoard.m_font_07.text = string.Empty + data.praise_count;
        m_databoard.m_font_08.text = string.Empty + data.praise_count;
        m_databoard.m_font_09.text = string.Empty + data.trample_count;
        m_databoard.m_font_10.text = string.Empty + data.failed_count;

        m_List.RemoveChildrenToPool();

        Debug.Log(data.fastest_data);
        // fastest_data holds ';'-separated entries of the form "id,time". Only ids longer than 10
        // characters are requested, so a trailing empty entry or a short id is skipped.
        string[] index = data.fastest_data.Split(';');
        List<string> roleidlist = new List<string>();
        for (int i = 0; i < index.Length; i++)
        {
            string id_timelist = index[i].Split(',')[0];

            if (id_timelist.Length > 10)
            {
                roleidlist.Add(id_timelist);
            }
        }
        // Removes duplicate ids while keeping the order in which they first appear.
        List<string> newroleidlist = new List<string>();
        for (int i = 0; i < roleidlist.Count; i++)
        {
            if (!newroleidlist.Contains(roleidlist[i]))
            {
                newroleidlist.Add(roleidlist[i]);
            }
        }

        roleidlist = newroleidlist;

        DownloadRoleDataListClass.StartDownloadRoleData(roleidlist,(_dlist)=>
        {

            Dictionary<long, ZENDENOR.OtherRoleData> _dic = GameGetDataTool_.ToDic(_dlist);

            // Walks the original entries, not the de-duplicated ids, so a role listed twice gets
            // two rows. The rank is the entry position plus one, so skipped entries leave gaps.
            // Example: "A,20;bad,30;B,25" gives ranks 1 and 3.
            for (int i = 0; i < index.Length; i++)
            {
                var datalist = index[i].Split(',');
                var id_string = datalist[0];

                long roleid;
                if (!long.TryParse(id_string, out roleid))
                {
                    continue;
                }

                if (_dic.ContainsKey(roleid))
                {
                    AddItem(_dic[roleid], i + 1, datalist[1]);
                }
            }

        });
    }

 

    /// <summary>
    /// Uses style 2 for the row, and onClick.Set replaces any handler a pooled row still holds.
    /// </summary>
    void AddItem(ZENDENOR.OtherRoleData data, int index, string time)
    {
        SUI_ranking_ban_paiming obj = (SUI_ranking_ban_paiming)m_List.AddItemFromPool("ui://22m39x7kep5xt");

        FuiLevelModeManager.InitLevelData(obj, data.nickname, data.lv, time, data.head, data.country, index, 2);

        obj.onClick.Set(()=>
        {
            AudioManager.ButtonClick();
            FuiController.OpenInfoPop(FuiInfoPopManager.m_Tag.rank, data,m_Chit,Down);
        });
    }

    /// <summary>
    /// Given to the info popup as its callback, so it runs once when a popup action fires or the
    /// popup closes.
    /// </summary>
    void Down()
    {
        SetOrder(false);
    }

    public override void FlushString()
    {
        m_databoard.m_font_01.text = GetString("common_35");
        m_databoard.m_font_02.text = GetString("common_44");
        m_databoard.m_font_11.text = GetString("common_36");
        m_databoard.m_font_12.text = GetString("common_37");
        m_databoard.m_font_13.text = GetString("common_38");
        m_databoard.m_font_14.text = GetString("common_39");
        m_databoard.m_font_15.text = GetString("common_40");
        m_databoard.m_font_16.text = GetString("common_41");
        m_databoard.m_font_17.text = GetString("common_42");
        m_databoard.m_font_18.text = GetString("common_43");

        base.FlushString();
    }
}
