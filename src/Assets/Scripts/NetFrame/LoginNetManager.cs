/*
 * Drives the login flow after the HTTP login. EntryLogic or RegisterLoginLogic parse the server's
 * JSON reply, store the uid and role flag, and send an EntryGameReq over the socket. When an
 * EntryGame_P or CreatRole_P response arrives, Response routes it to EntryGame, which reads
 * NetPlayerState's role flag to open registration, do nothing, or start loading player data.
 * ConfirmCreatRole sends the chosen profile; CreatRoleResp updates the role flag during its own
 * deserialization, before Response reads it. Handlers are added in Awake and removed in OnDestroy.
 */
using UnityEngine;

namespace ZENDENOR
{
    public class LoginNetManager : MonoBehaviour
    {
        private static LoginNetManager instance;

        /// <summary>
        /// The first constructed instance is kept and later ones do not replace it; GetInstance
        /// returns null until one exists.
        /// </summary>
        public LoginNetManager()
        {
            if (instance == null)
            {
                instance = this;
            }
        }

        public static LoginNetManager GetInstance()
        {
            return instance;
        }

        private void Awake()
        {
            // Both protocols share one handler, which tells them apart by GetProtocol. The same
            // two registrations must be removed in OnDestroy.
            ProtoManager.Instance.AddRespDelegate(NetProtocol.EntryGame_P, Response);
            ProtoManager.Instance.AddRespDelegate(NetProtocol.CreatRole_P, Response);
        }

        private void Response(Resp r)
        {
            if (r.GetProtocol() == NetProtocol.EntryGame_P)//进入游戏
            {
                // The response is cast to EntryGameResp, and its IP is handed to LogInfo before
                // EntryGame runs.
                EntryGameResp resp = (EntryGameResp)r;
                LogInfo.InitLogInfo(resp.IP);
                EntryGame();
            }
            else if (r.GetProtocol() == NetProtocol.CreatRole_P)
            {
                // CreatRoleResp.Deserialize has already stored the server status as the role flag,
                // so 1 here means the role was created.
                if (NetPlayerState.GetIsHasRole() == 1)
                {
                    FuiController.ui_Register.LoginCallBack(true, string.Empty);
                    EntryGame();
                }
                else
                {
                    FuiController.ui_Register.LoginCallBack(false, "申请失败");
                    Debug.Log("这个昵称太火了，已经被占用了！");
                }
            
            }
        }
        public void EntryGame()
        {
            // Only 1 triggers further work. For 0 and for values outside -1, 0 and 1, no UI change
            // or request follows.
            switch (NetPlayerState.GetIsHasRole())
            {
                case -1://未申请
                    FuiFirstScreen.GetInstance().Register();
                    break;
                case 0://审批中
                    break;
                case 1://通过申请
                    // The callback tag is set to First before GetPlayerData is called, so it is in
                    // place when that data load starts.
                    GameGetDataManager.m_CallBackTag_DOWNLOADROLEDATA = GameGetDataManager.CallBackTag_DOWNLOADROLEDATA.First;
                    GameGetDataManager.GetInstance().GetPlayerData();
                    break;
                default:
                    break;
            }
        }
        public void EntryGameReq()
        {
            EntryGameReq a = new EntryGameReq();
            a.Send();
        }
        /// <summary>
        /// Parses the HTTP login reply. Numeric fields go through ToJson, so a JSON number like
        /// 1234 becomes the text "1234" for long.Parse; a quoted number would keep its quotes and
        /// make Parse throw. String fields use ToString to get the raw text.
        /// </summary>
        public void EntryLogic(string info)
        {
            if (info == string.Empty||info==null)
            {
                Debug.Log("网络连接失败！");
            }
            else
            {
                var jd = LitJson.JsonMapper.ToObject(info);
                LoginHttpInfo.loginTime = long.Parse(jd["loginTime"].ToJson());
                LoginHttpInfo.uid = long.Parse(jd["uid"].ToJson());
                LoginHttpInfo.facebook_id = jd["facebook_id"].ToString();
                LoginHttpInfo.google_id = jd["google_id"].ToString();
                LoginHttpInfo.isHasRole = int.Parse(jd["isHasRole"].ToJson());
                // Maps the login type: FB gives 1, GP gives 2, Tourist gives 3. Any other value
                // leaves register_type unchanged.
                switch (jd["type"].ToString())
                {
                    case "FB":
                        LoginHttpInfo.register_type = 1;
                        break;
                    case "GP":
                        LoginHttpInfo.register_type = 2;
                        break;
                    case "Tourist":
                        LoginHttpInfo.register_type = 3;
                        break;
                }
                
                // A new flag of 1 sends a registration log entry before the uid checks run.
                if (int.Parse(jd["new"].ToJson()) == 1)
                {
                    LogRequestManager.GetInstace().RegisterLog();
                }
                // Only uids above 1000 count as a login. -1 to -5 are error codes, and any other
                // value, such as 500 or 0, gets no message.
                if (LoginHttpInfo.uid > 1000)
                {
                    // An exception from storing the uid or sending the entry request is caught and
                    // only logged, so login stops without further action.
                    try
                    {
                        NetPlayerState.SetUID(LoginHttpInfo.uid);
                        EntryGameReq();
                    }
                    catch
                    {
                        Debug.Log("未知错误：0x00000001");
                    }
                }
                else if (LoginHttpInfo.uid == -1)
                {
                    Debug.Log("账号错误！");
                }
                else if (LoginHttpInfo.uid == -2)
                {
                    Debug.Log("密码错误！");
                }
                else if (LoginHttpInfo.uid == -3)
                {
                    Debug.Log("google token is null");
                }
                else if (LoginHttpInfo.uid == -4)
                {
                    Debug.Log("facebook token is null");
                }
                else if (LoginHttpInfo.uid == -5)//账号封停
                {
                    FuiController.CloseConnectLoading();
                    // For a banned account the data field holds a ProhibitData record. Its endTime
                    // is converted to a date and placed on a new line inside the notice text.
                    ProhibitData data = LitJson.JsonMapper.ToObject<ProhibitData>(jd["data"].ToString());
                    FuiController.TipsPopForAnnouncement(GameStringManager.GetString("title_1"),
                    string.Format(GameStringManager.GetString("notice_213"), "\n"+Timestamp.ConvertTimestampToDateTime(data.endTime)), 
                    GameStringManager.GetString("button_94"), GameStringManager.GetString("button_90")
                    , null, null);

                }
                // Runs for every parsed reply, including error codes, and only after the entry
                // request has already been sent.
                NetPlayerState.SetIsHasRole(LoginHttpInfo.isHasRole);
            }
        }
        /// <summary>
        /// Handles the account registration reply, where uid and isHasRole sit under a data object.
        /// Only uid -1 gets its own message; as in EntryLogic, uids above 1000 send the entry
        /// request.
        /// </summary>
        public void RegisterLoginLogic(string info)
        {
            if (info == string.Empty)
            {
                Debug.Log("网络连接失败！");
            }
            else
            {
                var jd = LitJson.JsonMapper.ToObject(info);
                LoginHttpInfo.uid = long.Parse(jd["data"]["uid"].ToJson());
                LoginHttpInfo.isHasRole = int.Parse(jd["data"]["isHasRole"].ToJson());
                
                if (LoginHttpInfo.uid > 1000)
                {
                    try
                    {
                        NetPlayerState.SetUID(LoginHttpInfo.uid);
                        EntryGameReq();
                    }
                    catch
                    {
                        Debug.Log("未知错误：0x00000001");
                    }
                }
                else if (LoginHttpInfo.uid == -1)
                {
                    Debug.Log("账号重复！");
                }
                NetPlayerState.SetIsHasRole(LoginHttpInfo.isHasRole);
            }
        }
        public void ConfirmCreatRole(string nickname,string head,string country)
        {
            LitJson.JsonData jd = new LitJson.JsonData();
            jd["nickname"] = nickname;
            jd["head"] = head;
            jd["country"] = country;
            RoleData.nickname = nickname;
            CreatRoleReq crr = new CreatRoleReq(jd.ToJson());
            crr.Send();
        }

        private void OnDestroy()
        {
            ProtoManager.Instance.DelRespDelegate(NetProtocol.EntryGame_P, Response);
            ProtoManager.Instance.DelRespDelegate(NetProtocol.CreatRole_P, Response);
        }
    }
}

/// <summary>
/// Ban record parsed from the login reply when uid is -5; LoginNetManager reads only endTime.
/// </summary>
public class ProhibitData
{
    public int id;//数据库记录Id
    public long uid;//玩家uid
    public byte type;
    public string content;
    public long startTime;
    public long endTime;
    public int day;
}
