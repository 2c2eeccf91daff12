/*
 * Drives the friends panel. InitFriends_GetData requests the friend list and subscribes to the
 * role data and response events. Successful delete or accept responses rebuild the whole friend
 * list, while incoming requests are appended as new rows. Role data arriving later fills in the
 * rows waiting for it in _banCache. Agreeing to, refusing or deleting a request updates the
 * request badge on the panel button and on bottom button 4.
 */
using FairyGUI;
using ZENDENOR;
using System.Collections.Generic;
using UnityEngine;
using Spy.Z_Ranking;

public partial class FuiLevelModeManager
{
    public Dictionary<int, FriendsList> FriendsList
    { get { return m_FriendsDic; } }

    /// <summary>
    /// Cache of role data by uid, filled by OnRoleDataCallback and exposed here.
    /// </summary>
    public Dictionary<long, OtherRoleData> FriendsDci { get { return _roleDataCache; } }

    public void InitFriends_GetData(CallBack_0 cb = null)
    {
        SUI_friend_ban_main main = (SUI_friend_ban_main)m_Main.m_friend_ban_main;

        main.m_friend_button_lieiao.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
        });

        main.m_friend_button_qingqiu.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
        }
        );

        main.m_friend_button_sousuo.onClick.Add(() =>
        {
            AudioManager.ButtonClick();
        }
        );

        GameSceneNetManager.GetInstance().DownLoadFriendList();
        // These subscriptions have no matching removal here, so each call to this method adds
        // another handler.
        ReturnDataCalculation.otherRoleCallback += OnRoleDataCallback;
        ReturnDataCalculation.GetInstance().RespEvent += CalculationRespEvent;
        // Stored for FriendInfoCallback, which calls it once and then clears it.
        m_CallBack_InitFriendsEnd = cb;
    }
    void CalculationRespEvent(int p_type, object p_parameter)
    {
        // Both a successful delete and a successful acknowledgement trigger a full rebuild. Failed
        // responses leave the list as it is.
        switch (p_type)
        {
            case (int)NetworkProtocol.DELETE_FRIEND_VALIDATION_RESP:
                if ((bool)p_parameter)
                {
                    FriendInfoCallback();
                }
                break;
            case (int)NetworkProtocol.ACK_FRIEND_VALIDATION:
                if ((bool)p_parameter)
                {
                    FriendInfoCallback();
                }
                break;
        }
    }
    /// <summary>好友列表回调，列表刷新，可在此回调做刷新
    /// </summary>
    public void FriendInfoCallback()
    {
        m_List_Friends_list_Dic.Clear();
        m_List_Friends_list.RemoveChildrenToPool();

        // This shares the same dictionary object, not a copy.
        m_FriendsDic = GameNetData.friendListDict;
        // Reads keys 0 to Count-1, so the dictionary must be keyed by those positions. Otherwise
        // the indexer throws.
        for (int i = 0; i < GameNetData.friendListDict.Count; i++)
        {
            var _baninfo = m_List_Friends_list.AddItemFromPool("ui://22m39x7kfm3y1y") as Spy.Z_Ranking.SUI_friend_ban_paiming;
            InitSaveData_List_Friends_Save_1(_baninfo, i + 1, GameNetData.friendListDict[i], m_List_Friends_list_Dic, 0, "list");
        }

        Debug.Log("Friends InitEnd");
        if (m_CallBack_InitFriendsEnd != null)
        {
            m_CallBack_InitFriendsEnd();
        }
        m_CallBack_InitFriendsEnd = null;
    }
    /// <summary>
    /// 好友请求回调，好友请求列表在此增加
    /// </summary>
    public void FriendRequestCallback()
    {
        // Starts at the number of rows already shown, so only requests beyond those rows are
        // added. For example, with 2 rows and 5 requests, only entries 2 to 4 get rows.
        int count = m_List_Friends_request.numChildren;
        for (int i = count; i < GameNetData.friendRequstList.Count; i++)
        {
            var _baninfo = m_List_Friends_request.AddItemFromPool("ui://22m39x7kfm3y1y") as Spy.Z_Ranking.SUI_friend_ban_paiming;
            InitSaveData_List_Friends_Save_2(_baninfo, GameNetData.friendRequstList[i], m_List_Friends_request_Dic, 2, "request");
        }

        Spy.Z_Ranking.SUI_friend_ban_main main = (Spy.Z_Ranking.SUI_friend_ban_main)m_Main.m_friend_ban_main;

        if (GameNetData.friendRequstList.Count > 0)
        {
            main.m_friend_button_qingqiu.m_c1.SetSelectedIndex(1);
            (main.m_friend_button_qingqiu.m_huodong_dian as Spy.Z_Huodong.SUI_huodong_dian).m_font_02.text = GameNetData.friendRequstList.Count + "";

            //日常任务按钮处理
            m_DownButton[4].m_c1.SetSelectedIndex(1);
            // The same count is mirrored on bottom button 4's badge.
            m_DownButton[4].m_main_hongdou.m_font_01.text = GameNetData.friendRequstList.Count + "";
        }
        else
        {
            main.m_friend_button_qingqiu.m_c1.SetSelectedIndex(0);

            //日常任务按钮处理
            m_DownButton[4].m_c1.SetSelectedIndex(0);
        }
    }
    /// <summary>
    /// 好友信息回调
    /// </summary>
    /// <param name="p_data"></param>
    private void OnRoleDataCallback(OtherRoleData p_data)
    {
        // Inserts the role data, or replaces it when the uid is already cached.
        if (_roleDataCache.ContainsKey(p_data.uid))
        {
            _roleDataCache[p_data.uid] = p_data;
        }
        else
        {
            _roleDataCache.Add(p_data.uid, p_data);
        }
        // Rows that were waiting for this uid get their head, flag, name and level filled in.
        if (_banCache.ContainsKey(p_data.uid))
        {
            for (int i = 0; i < _banCache[p_data.uid].Count; i++)
            {
                _banCache[p_data.uid][i].m_zzq_tx.url = GameStringUrl.HeadByID(int.Parse(_roleDataCache[p_data.uid].head));
                _banCache[p_data.uid][i].m_zzq_flag.url = GameStringUrl.CountryByID(int.Parse(_roleDataCache[p_data.uid].country));

                _banCache[p_data.uid][i].m_font_02.text = _roleDataCache[p_data.uid].nickname;
                _banCache[p_data.uid][i].m_font_04.text = _roleDataCache[p_data.uid].lv.ToString();

            }
            // Removed once filled, so later updates for the same uid leave those rows alone.
            _banCache.Remove(p_data.uid);
        }
    }
    /// <summary>
    /// 好友请求同意发送服务端，更新相应列表。同时从请求列表移除
    /// </summary>
    /// <param name="p_msg"></param>
    /// <param name="p_ban"></param>
    void BtFriendRequestAgreeCallback(MsgEmail p_msg, Spy.Z_Ranking.SUI_friend_ban_paiming p_ban)
    {
        // The final argument is 1 to agree; the refuse path passes 0.
        GameSceneNetManager.GetInstance().FriendValidationServer(p_msg.emailid, p_msg.source, 1);
        DeleteFriendRequest(p_msg, p_ban);
    }
    /// <summary>
    /// 好友请求拒绝发送服务端，更新相应列表。同时从请求列表移除
    /// </summary>
    /// <param name="p_msg"></param>
    /// <param name="p_ban"></param>
    void BtFriendRequestRefuseCallback(MsgEmail p_msg, Spy.Z_Ranking.SUI_friend_ban_paiming p_ban)
    {
        GameSceneNetManager.GetInstance().FriendValidationServer(p_msg.emailid, p_msg.source, 0);
        DeleteFriendRequest(p_msg, p_ban);
    }
    /// <summary>
    /// 移除请求列表
    /// </summary>
    /// <param name="p_msg"></param>
    /// <param name="p_ban"></param>
    void DeleteFriendRequest(MsgEmail p_msg, Spy.Z_Ranking.SUI_friend_ban_paiming p_ban)
    {
        // The badges are recomputed after EmailDelete, using the request count as it stands after
        // that call.
        GameNetData.EmailDelete(p_msg);
        m_List_Friends_request.RemoveChild(p_ban);
        Spy.Z_Ranking.SUI_friend_ban_main main = (Spy.Z_Ranking.SUI_friend_ban_main)m_Main.m_friend_ban_main;
        if (GameNetData.friendRequstList.Count > 0)
        {
            main.m_friend_button_qingqiu.m_c1.SetSelectedIndex(1);
            (main.m_friend_button_qingqiu.m_huodong_dian as Spy.Z_Huodong.SUI_huodong_dian).m_font_02.text = GameNetData.friendRequstList.Count + "";

            //日常任务按钮处理
            m_DownButton[4].m_c1.SetSelectedIndex(1);
            m_DownButton[4].m_main_hongdou.m_font_01.text = GameNetData.friendRequstList.Count + "";
        }
        else
        {
            main.m_friend_button_qingqiu.m_c1.SetSelectedIndex(0);

            //日常任务按钮处理
            m_DownButton[4].m_c1.SetSelectedIndex(0);
        }
  
    }
    /// <summary>
    /// 发送体力
    /// </summary>
    /// <param name="p_friend"></param>
    void BtSendHeartCallback(FriendsList p_friend)
    {
        // Stores the login time as the send time before sending the heart mail.
        p_friend.lastSendHeartTime = LoginHttpInfo.loginTime;
        GameSceneNetManager.GetInstance().SendEmail(p_friend.uuid, "", (int)EmailType.SendHeart);
    }
}
