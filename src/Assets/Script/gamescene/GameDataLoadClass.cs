/*
 * Routes parsed server responses back to the screens and callers that asked for them. It also
 * keeps the player's stamina timer, a per-user local save file and a cache of ranking-list UI
 * rows. A request method stores a callback or a mode enum in a field, then sends through
 * GameSceneNetManager or SendRequestManager. ReadyLogin wires ResponseCallBack, which always
 * continues into ResponseCallBack_Partial, and ServerResponseCallBack as the handlers that later
 * read those fields, call the callback and in most cases clear it. Because each request kind has
 * one field, a second request of that kind before the first answer replaces the first callback.
 * DownloadAndInitAllData runs the first-login steps one after another, each started from the
 * previous step's callback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ZENDENOR;
using LitJson;
using System;

using FairyGUI;
using UnityEngine.SceneManagement;

public partial class GameGetDataManager : MonoBehaviour
{

    /// <summary>
    /// Selects what a role-data response (ACK_FIND_OTHER_PLAYER_DATA) does. The GetPlayerData
    /// overloads store it in the static m_CallBackTag_DOWNLOADROLEDATA, and ResponseCallBack reads
    /// it. First and Other reset it to None after use. List leaves it set, so later responses keep
    /// feeding DownloadRoleDataListClass.
    /// </summary>
    public enum CallBackTag_DOWNLOADROLEDATA {
		None,
        First,          //玩家下载自己个人信息（进入首页来一次）
        Self,
        Other,          //查看其他玩家信息
        List,           //下载玩家信息
	}
    /// <summary>
    /// Uid of the pending role lookup; it is reset to -1 after an Other-mode response. Its To32
    /// form in the next field is the key looked up in GameNetData.otherRoleDict, so both fields are
    /// always set together.
    /// </summary>
    private static long m_CallBackTag_DownloadRoleData_Other_UID;
    private static string m_CallBackTag_DownloadRoleData_Other_UUID;
    /// <summary>
    /// Success and fallback handlers for an Other-mode lookup. The fallback runs only when the
    /// success handler did not run, that is when the UUID is absent from otherRoleDict or no
    /// success handler was set. Both are cleared once the response is handled.
    /// </summary>
    public static CallBack_OtherRoleData m_CallBackTag_DownloadRoleData_Other_CallBack;
    public static CallBack_0 m_CallBackTag_DownloadRoleData_Other_FCallBack;

    /// <summary>
    /// Time of the newest world chat entry, parsed from worldChatList[0].time when a world chat
    /// response arrives.
    /// </summary>
    public long TimeStamp;

    /// <summary>
    /// Set by Connect's callbacks. isConnect becomes true only on success and nothing here sets it
    /// back to false.
    /// </summary>
    public static bool isConnect;

	/// <summary>
	/// True from the moment Connect is called until either of its callbacks runs.
	/// </summary>
	public static bool isConnecting;

    /// <summary>
    /// Singleton reference set in Awake. GetInstance returns null until this component's Awake has
    /// run, and a second instance's Awake replaces the first.
    /// </summary>
    private static GameGetDataManager instance;

	public static CallBackTag_DOWNLOADROLEDATA m_CallBackTag_DOWNLOADROLEDATA;

    private void Awake () {

        instance = this;
    }

    public static GameGetDataManager GetInstance () {

		return instance;
	}

    /// <summary>
    /// Handler for responses from ReturnDataCalculation, wired in ReadyLogin. r is a
    /// NetworkProtocol code and obj is its parsed payload, whose type depends on the code. After
    /// this switch it always calls ResponseCallBack_Partial with the same arguments, so a code can
    /// be handled here, there, or in both places.
    /// </summary>
    public void ResponseCallBack (int r, object obj) {

        switch (r) {

            //玩家信息
            case (int)NetworkProtocol.ACK_FIND_OTHER_PLAYER_DATA:

                // The branch depends on the mode stored by the last GetPlayerData call. The player
                // data is read from GameNetData.otherRoleDict under the UUID stored with that
                // request.
                switch (m_CallBackTag_DOWNLOADROLEDATA) {

                    case CallBackTag_DOWNLOADROLEDATA.None:
                        break;

                    // First-login case: enters the game screen, asks for offline mail, then drops
                    // back to None so later role responses are ignored until a new request sets a
                    // mode.
                    case CallBackTag_DOWNLOADROLEDATA.First:
                        FuiFirstScreen.GetInstance().EnterGame();

                        ReceiveEmail();
						m_CallBackTag_DOWNLOADROLEDATA = CallBackTag_DOWNLOADROLEDATA.None;
                        break;

                    case CallBackTag_DOWNLOADROLEDATA.Self:
                        break;

                    case CallBackTag_DOWNLOADROLEDATA.Other:
                        bool tempbool_ = false;
                        // Example: GetPlayerData(uid, cb, fcb) stored To32(uid). If that key is
                        // present and cb is set, cb receives the data and fcb is skipped. If the
                        // key is absent, fcb runs instead.
                        if (GameNetData.otherRoleDict.ContainsKey(m_CallBackTag_DownloadRoleData_Other_UUID)) {
                            OtherRoleData _data = GameNetData.otherRoleDict[m_CallBackTag_DownloadRoleData_Other_UUID];
                            if (m_CallBackTag_DownloadRoleData_Other_CallBack != null) {
                                m_CallBackTag_DownloadRoleData_Other_CallBack(_data);
                                tempbool_ = true;
                            }
                        }
                        if (!tempbool_ && m_CallBackTag_DownloadRoleData_Other_FCallBack != null) {
                            m_CallBackTag_DownloadRoleData_Other_FCallBack();
                        }
                        // Clearing the dictionary and every pending field means each Other lookup
                        // is answered once. A later response with no new request falls into the
                        // None case and is ignored.
                        GameNetData.otherRoleDict.Clear();
                        m_CallBackTag_DOWNLOADROLEDATA = CallBackTag_DOWNLOADROLEDATA.None;
                        m_CallBackTag_DownloadRoleData_Other_CallBack = null;
                        m_CallBackTag_DownloadRoleData_Other_FCallBack = null;
                        m_CallBackTag_DownloadRoleData_Other_UID = -1;
                        m_CallBackTag_DownloadRoleData_Other_UUID = string.Empty;
                        break;
                    // List mode hands the found player to
                    // DownloadRoleDataListClass.NextDownloadRoleData. Unlike Other, it keeps the
                    // mode, the dictionary and the stored UUID, and clears only the fallback, so a
                    // player that is not found calls the fallback at most once.
                    case CallBackTag_DOWNLOADROLEDATA.List:
                        bool tempbool__ = false;
                        if (GameNetData.otherRoleDict.ContainsKey(m_CallBackTag_DownloadRoleData_Other_UUID)) {
                            OtherRoleData _data = GameNetData.otherRoleDict[m_CallBackTag_DownloadRoleData_Other_UUID];
                            DownloadRoleDataListClass.NextDownloadRoleData(_data);
                            tempbool__ = true;
                        }
                        if (!tempbool__ && m_CallBackTag_DownloadRoleData_Other_FCallBack != null) {
                            m_CallBackTag_DownloadRoleData_Other_FCallBack();
                        }
                        m_CallBackTag_DownloadRoleData_Other_FCallBack = null;
                        break;
                    // Any unexpected mode value resets all pending role-lookup state, the same way
                    // as the Other case.
                    default:
                        GameNetData.otherRoleDict.Clear();
                        m_CallBackTag_DOWNLOADROLEDATA = CallBackTag_DOWNLOADROLEDATA.None;
                        m_CallBackTag_DownloadRoleData_Other_CallBack = null;
                        m_CallBackTag_DownloadRoleData_Other_FCallBack = null;
                        m_CallBackTag_DownloadRoleData_Other_UID = -1;
                        m_CallBackTag_DownloadRoleData_Other_UUID = string.Empty;
                        break;
                }

                break;


                //玩家留言
			case (int)NetworkProtocol.WORLDCHAT_RESP:

				// Only the first entry is read. long.Parse throws if its time is not a plain
				// integer string. An empty list leaves TimeStamp unchanged and skips the chit
				// refresh.
				if (GameNetData.worldChatList.Count>0)
				{
					TimeStamp = long.Parse(GameNetData.worldChatList[0].time);
					FuiController.FlushChit();
				}
				break;


                //玩家添加好友申请
            case (int)NetworkProtocol.ACK_EMAIL_RECEIVE:
                FuiController.ui_LevelMode.FriendRequestCallback();
                break;


                //玩家添加好友
            case (int)NetworkProtocol.DOWNLOAD_FRIENDLIST_RESP:
                FuiController.ui_LevelMode.FriendInfoCallback();
                break;

            default:
                break;
        }
        // Runs for every code, handled above or not, so level-related codes reach the handler in
        // the second part of this class.
        ResponseCallBack_Partial(r, obj);
    }

    /// <summary>
    /// Opens the main socket to the address and port in ConnectConfig. The two callbacks only log
    /// and update the static flags, so nothing else is notified of the outcome from here.
    /// </summary>
    public void Connect () {

		isConnecting = true;

        SocketHelper.GetInstance().Connect(ConnectConfig.main_server_ip,
                                            ConnectConfig.main_server_port,
                                            delegate()
                                            {
                                                Debug.Log("Success");
												isConnect = true;

												isConnecting = false;
                                            },
												
											delegate()
                                            {
                                                Debug.LogError("Failed");
												isConnecting = false;
                                          }
                                          );
    }

    /// <summary>
    /// Adds each network component to this GameObject once, so calling this again adds no
    /// duplicates. The response handlers are wired only when their component is first added here,
    /// so a component already present keeps whatever RespEvent it had.
    /// </summary>
    public void ReadyLogin()
    {

        if (gameObject.GetComponent<LoginNetManager>() == null)
        {

            gameObject.AddComponent<LoginNetManager>();
        }

        if (gameObject.GetComponent<UserLogin>() == null)
        {

            gameObject.AddComponent<UserLogin>();
        }

        if (gameObject.GetComponent<GameSceneNetManager>() == null)
        {

            gameObject.AddComponent<GameSceneNetManager>();
        }

        if (gameObject.GetComponent<ReturnDataCalculation>() == null)
        {
            ReturnDataCalculation _capsule = gameObject.AddComponent<ReturnDataCalculation>();
            // Sends ReturnDataCalculation's responses into ResponseCallBack, and from there into
            // ResponseCallBack_Partial.
            _capsule.RespEvent = ResponseCallBack;
        }

        if (gameObject.GetComponent<SendRequestManager>() == null)
        {

            gameObject.AddComponent<SendRequestManager>();
        }

        if (gameObject.GetComponent<ServerResponseManager>() == null)
        {
            ServerResponseManager _capsule = gameObject.AddComponent<ServerResponseManager>();
            // Sends ServerResponseManager's responses into ServerResponseCallBack.
            _capsule.RespEvent = ServerResponseCallBack;
        }

    }

    public void Login()
    {

        UserLogin.GetInstance().TouristLogin();
    }

    public void RegisterRole(string name, string head, string country)
    {

        LoginNetManager.GetInstance().ConfirmCreatRole(name, head, country);
    }

    public void GetPlayerData()
    {
        // Requests the player's own role data, passing true and RoleData.uid. The lookups of other
        // players below pass false.
        GameSceneNetManager.GetInstance().DownLoadRoleData(true, RoleData.uid);
    }

    public void SavePlayerData()
    {
        // Builds one JSON object keyed by LoadRoleDataType names and uploads it as ALLUSUALDATA.
        // Numbers are sent as strings, for example gold 120 becomes "GOLD":"120". Nickname, head,
        // country and lvstar go in as they are.
        JsonData _ja = new JsonData();

        _ja[LoadRoleDataType.NICKNAME.ToString()] = RoleData.nickname;
        _ja[LoadRoleDataType.LV.ToString()] = RoleData.lv.ToString();
        _ja[LoadRoleDataType.GOLD.ToString()] = RoleData.gold.ToString();
        _ja[LoadRoleDataType.HEAD.ToString()] = RoleData.head;
        _ja[LoadRoleDataType.COUNTRY.ToString()] = RoleData.country;
        _ja[LoadRoleDataType.LIFE.ToString()] = RoleData.life.ToString();
        _ja[LoadRoleDataType.LIFETIME.ToString()] = RoleData.lifetime.ToString();
        _ja[LoadRoleDataType.LVSTAR.ToString()] = RoleData.lvstar;

        GameSceneNetManager.GetInstance().UpLoadRoleData(_ja.ToJson(), LoadRoleDataType.ALLUSUALDATA);
    }


    /// <summary>
    /// Looks up another player by uid. The request state is kept in static fields, so a second
    /// lookup before the first answer replaces the uid and both handlers. The first answer is then
    /// matched against the newer UUID.
    /// </summary>
    public void GetPlayerData(long uid, CallBack_OtherRoleData cb, CallBack_0 fcb = null)
    {
        Debug.Log(uid);
        m_CallBackTag_DOWNLOADROLEDATA = CallBackTag_DOWNLOADROLEDATA.Other;
        m_CallBackTag_DownloadRoleData_Other_UID = uid;
        // otherRoleDict is keyed by the To32 string form, so the key is computed here, before the
        // response arrives.
        m_CallBackTag_DownloadRoleData_Other_UUID = ConvertGenericBinary.To32(m_CallBackTag_DownloadRoleData_Other_UID);
        m_CallBackTag_DownloadRoleData_Other_CallBack = cb;
        m_CallBackTag_DownloadRoleData_Other_FCallBack = fcb;
        GameSceneNetManager.GetInstance().DownLoadRoleData(false, uid);
    }

    /// <summary>
    /// List-mode lookup. It keeps any existing fallback handler and sets no success handler,
    /// because results go to DownloadRoleDataListClass instead.
    /// </summary>
    public void GetPlayerData(long uid)
    {
        Debug.Log(uid);
        m_CallBackTag_DOWNLOADROLEDATA = CallBackTag_DOWNLOADROLEDATA.List;
        m_CallBackTag_DownloadRoleData_Other_UID = uid;
        m_CallBackTag_DownloadRoleData_Other_UUID = ConvertGenericBinary.To32(m_CallBackTag_DownloadRoleData_Other_UID);
        GameSceneNetManager.GetInstance().DownLoadRoleData(false, uid);
    }

    public void ReceiveEmail()
    {
        GameSceneNetManager.GetInstance().ReceiveOfflineEmail();
    }

    public void Pay(string p_name, float p_price)
    {


    }

    public void IdentityLink(string p_userName)
    {
    }

    /// <summary>
    /// Snapshot of gold. The setter ignores the assigned value and stores RoleData.gold, so a
    /// statement such as tempOldGold = 0 records the current gold.
    /// </summary>
    private static int _tempOldGold;
    public static int tempOldGold
    {
        get
        {
            return _tempOldGold;
        }
        set
        {
            _tempOldGold = RoleData.gold;
            Debug.Log("_tempOldGold : " + _tempOldGold);
        }
    }

    /// <summary>
    /// Snapshot of life, set the same way: any assignment stores the current RoleData.life and logs
    /// it.
    /// </summary>
    private static int _tempOldLife;
    public static int tempOldLife
    {
        get
        {
            return _tempOldLife;
        }
        set
        {
            _tempOldLife = RoleData.life;
            Debug.Log("_tempOldLife : " + _tempOldLife);
        }
    }
}

public partial class GameGetDataManager : MonoBehaviour
{

    /// <summary>
    /// JSON keys used by UploadLevelName, and also set in the object built inside UpLoad_PassLevel.
    /// </summary>
    public static string _Level_ID = "level_id";
    public static string _Time = "time";
    public static string _Name = "name";

    /// <summary>
    /// Mode for DOWNLOAD_LEVEL_RESP. DownloadLevelData sets it to Single when asked to. The handler
    /// never resets it, so it keeps its last value across requests.
    /// </summary>
    public enum CallBackTag_DownloadLevelData {
		None,
		List,           //列表中的关卡
		Single,         //单个关卡
	}

    /// <summary>
    /// Mode for DOWNLOAD_LEVEL_HTTP. CheckOutLevelSingle sets Single, and the handler leaves the
    /// value unchanged afterwards.
    /// </summary>
    public enum CallBackTag_DownloadLevel
    {
        None,
        List,           //关卡列表中的关卡
        SinglePlay,     //单个关卡
        Single,         //只是单个下载
    }

    public static CallBackTag_DownloadLevelData m_CallBackTag_DownloadLevelData;

    public static CallBackTag_DownloadLevel m_CallBackTag_DownloadLevel;

    /// <summary>
    /// Pending handlers, one field per request kind. A request method stores the handler and sends
    /// the request. The matching case in ResponseCallBack_Partial or ServerResponseCallBack calls
    /// it and, for most kinds, sets it back to null, so each request is answered once.
    /// </summary>
    private CallBack_LevelData m_CallBackTag_DownloadLevelData_CallBack;

    private CallBack_0 m_CallBackTag_CHECKOUTLEVEL_CallBack;//关卡上传成功
    private CallBack_0 m_CallBackTag_CheckOutLevelSingle_CallBack;//关卡上传成功

    private CallBack_CheckoutLevelData m_CallBackTag_CHECKOUTOTHERLEVEL_CallBack;
    private CallBack_LevelData m_CallBackTag_SAVELEVEL_CallBack;//上传成功
    /// <summary>
    /// Name and public flag remembered by UploadLevel, because SAVELEVEL_RESP returns only ids.
    /// Both are reset after the response.
    /// </summary>
    private string m_CallBackTag_SAVELEVEL_Name;
    private bool m_CallBackTag_SAVELEVEL_Public;

    private CallBack_0 m_CallBackTag_OPENTHELEVEL_CallBack;

    private CallBack_0 m_CallBackTag_DownloadLevel_Single_CallBack;

    /// <summary>
    /// This handler is not cleared after use, so it fires for every later server-time response
    /// until another GetServerTime call replaces it.
    /// </summary>
    public CallBack_1_long m_CallBackTag_GETSERVERTIME_CallBack;

    private CallBack_LevelDataList m_CallBackTag_SEARCHLEVEL_CallBack;

    private CallBack_0 m_CallBackTag_REMOVELOCALLEVEL_CallBack;

    /// <summary>
    /// JSON key that ShareLevel wraps the level id in.
    /// </summary>
    private const string LevelId_ShareLevel = "level";
    private CallBack_VelocityRank m_CallBackTag_DOWNLOADLEVELCHALLENGERANK_CallBack;
    private CallBack_VelocityRank m_CallBackTag_DOWNLOADLEVELOCITYRANK_CallBack;
    private CallBack_LevelRankData m_CallBackTag_DOWNLOADLEVELPRAISRANKK_CallBack;
    private CallBack_LevelRankData m_CallBackTag_DOWNLOADLEVELDEATHRANK_CallBack;
    private CallBack_LevelRankData m_CallBackTag_DOWNLOADLEVELNOSOLUTIONRANK_CallBack;
    private CallBack_LevelWordsData m_CallBackTag_DOWNLOADLEVELWORDS_CallBack;
    /// <summary>
    /// Level whose words were last requested from the server. DOWNLOAD_LEVEL_WORDS_RESP looks this
    /// id up in GameNetData.levelWordsDict.
    /// </summary>
    private long m_CallBackTag_DOWNLOADLEVELWORDS_Levelid;

    /// <summary>
    /// Level that the last SendLevelWords posted to. A successful WRITE_LEVEL_WORDS_RESP downloads
    /// that level's words again.
    /// </summary>
    private long m_CallBackTag_Word_Levelid;

    private CallBack_1_stringList m_CallBackTag_DOWNLOADLEVELRECOMMEND_CallBack;

    public enum CallBackTag_UPLOADLEVELDATA {
        None,
        Evaluation
    }
    /// <summary>
    /// Evaluation makes UPLOADLEVELDATA_RESP call the handler from UploadEvaluation. The mode is
    /// not reset after the response.
    /// </summary>
    public static CallBackTag_UPLOADLEVELDATA m_CallBackTag_UploadLevelData;
    private CallBack_1_bool m_CallBackTag_UPLOADLEVELDATA_CallBack;
    private CallBack_1_bool m_CallBackTag_ChangeLevelName_CallBack;

    private CallBack_1_bool m_CallBackTag_COLLECTLEVEL_CallBack;
    private CallBack_1_bool m_CallBackTag_DELETECOLLECTLEVEL_CallBack;
    private CallBack_1_bool m_CallBackTag_GETROLEACTIVITYDATA_CallBack;
    private CallBack_1_stringList m_CallBackTag_DOWNLOADRANDLEVELLIST_CallBack;
    private CallBack_0 m_CallBackTag_UPDATELIVENESS_CallBack;
    private CallBack_0 m_CallBackTag_WORLDLEVELSETTLEMENT_CallBack;

    private CallBack_1_bool m_CallbackTag_BuyItem_CallBack;
    private CallBack_1_bool m_CallBackTag_LEVELITEMUNLOCK_CallBack;
    private CallBack_1_bool m_CallBackTag_LEVELCOUNTUNLOCK_CallBack;
    private CallBack_0 m_CallBackTag_BUYPERSONAGE_CallBack;

    private CallBack_1_bool m_CallBackTag_ViewVideoAward_CallBack;

    private CallBack_0 m_CallBackTag_STORYLEVELSETTLEMENT_CallBack;
    private CallBack_0 m_CallBackTag_PLAYERLEVELSETTLEMENT_CallBack;
    private CallBack_0 m_CallBackTag_BABELLEVELSETTLEMENT_CallBack;
    private CallBack_1_bool m_CallBackTag_EXPENDBABELLIFE_CallBack;
    public CallBack_1_bool m_CallBackTag_UploadBabelAward_CallBack;
    private CallBack_1_bool m_CallBackTag_GETSTORYLEVELDATA_CallBack;
    private CallBack_1_int m_CallBackTag_OPERATESTORYLEVEL_CallBack;
    private CallBack_1_bool m_CallBackTag_GETTASKDATA_CallBack;
    private CallBack_1_bool m_CallBackTag_FINISHGAMETASK_CallBack;
    private CallBack_1_bool m_CallBackTag_UPDATEGOLD_CallBack;
    public CallBack_0 m_CallBackTag_UPDATEONLINETIME_CallBack;

    public CallBack_1_bool m_CallBackTag_GETLEVELADSAWARD_CallBack;

    public CallBack_NoticeList m_CallBackTag_GETNOTICE_CallBack;

    public static System.Action UpdateConfigFinished;

    private static bool _fetching;

    /// <summary>
    /// Second response handler, reached from the end of ResponseCallBack with the same code and
    /// payload. It handles level downloads, saves, searches, rank lists, level words and role-data
    /// upload results.
    /// </summary>
    private void ResponseCallBack_Partial(int r, object obj) {

        switch (r) {
            //关卡信息
            case (int)NetworkProtocol.DOWNLOAD_LEVEL_RESP:
                // The payload may be null when the download fails. A null level is not flushed
                // into the local cache, but it is still passed on to the list or single handler.
                LevelData _data = (LevelData)obj;
                if(_data == null) {
                    Debug.Log("下载关卡失败：");
                } else {
                    Debug.Log("下载关卡：" + _data.level_id);
                }


                // Every downloaded level is cached in m_LocalSaveData, which GetLevelData reads
                // before going to the network.
                if (_data != null) 
                    m_LocalSaveData.Flush(_data);

                switch (m_CallBackTag_DownloadLevelData) {

                    case CallBackTag_DownloadLevelData.None:
                        break;

                    case CallBackTag_DownloadLevelData.List:
                        DownloadLevelListClass.NextDownloadLevelData(_data);
                        break;

                    // The single handler is cleared after one call, but the mode stays Single. A
                    // later response with no new request therefore finds no handler and does
                    // nothing.
                    case CallBackTag_DownloadLevelData.Single:
                        if (m_CallBackTag_DownloadLevelData_CallBack != null)
                        {
                            m_CallBackTag_DownloadLevelData_CallBack(_data);
                        }
                        m_CallBackTag_DownloadLevelData_CallBack = null;
                        break;
                    default:
                        break;
                }

                break;

            //保存关卡
            case (int)NetworkProtocol.SAVELEVEL_RESP:
                SaveLevelReturnData _data2 = (SaveLevelReturnData)obj;

                // The response carries only ids. The name and public flag come from the fields
                // UploadLevel stored, and they are reset below so the next save starts clean.
                LevelData _level = new LevelData { level_id = _data2.level_id, local_id = _data2.local_id, Public = m_CallBackTag_SAVELEVEL_Public, name = m_CallBackTag_SAVELEVEL_Name };

                if (m_CallBackTag_SAVELEVEL_CallBack != null)
                {
                    m_CallBackTag_SAVELEVEL_CallBack(_level);
                }

                UserDATAManager.GetInstance().FlushUploadRecord();

                m_CallBackTag_SAVELEVEL_Name = string.Empty;
                m_CallBackTag_SAVELEVEL_CallBack = null;
                m_CallBackTag_SAVELEVEL_Public = false;

                break;


                //搜索关卡
            case (int)NetworkProtocol.SEARCHLEVEL_RESP:
                // A null list becomes an empty one, so the search handler never receives null.
                List<LevelData> _levellist = (List<LevelData>)obj;
                if (_levellist == null)
                {
                    _levellist = new List<LevelData>();
                }

                if (m_CallBackTag_SEARCHLEVEL_CallBack != null)
                {
                    m_CallBackTag_SEARCHLEVEL_CallBack(_levellist);
                }
                m_CallBackTag_SEARCHLEVEL_CallBack = null;

                break;
            //公开关卡
            case (int)NetworkProtocol.OPENTHELEVEL_RESP:
                if (m_CallBackTag_OPENTHELEVEL_CallBack != null)
                {
                    m_CallBackTag_OPENTHELEVEL_CallBack();
                }
                m_CallBackTag_OPENTHELEVEL_CallBack = null;
                break;
            //下载关卡
            case (int)NetworkProtocol.DOWNLOAD_LEVEL_HTTP:

                // DOWNLOAD_LEVEL_HTTP reports a finished file download. The mode decides whether
                // to continue a list download, finish a download-and-play, or run the one-off
                // handler from CheckOutLevelSingle.
                switch (m_CallBackTag_DownloadLevel)
                {
                    case CallBackTag_DownloadLevel.None:
                        break;
                    case CallBackTag_DownloadLevel.List:
                        DownloadLevelListClass.NextDownloadLevel();
                        break;
                    case CallBackTag_DownloadLevel.SinglePlay:
                        DownloadLevelAndPlay.DownloadLevelForOver();
                        break;
                    case CallBackTag_DownloadLevel.Single:
                        if (m_CallBackTag_DownloadLevel_Single_CallBack != null)
                        {
                            m_CallBackTag_DownloadLevel_Single_CallBack();
                        }
                        m_CallBackTag_DownloadLevel_Single_CallBack = null;
                        break;
                    default:
                        break;
                }
                break;

            //删除关卡
            case (int)NetworkProtocol.REMOVELOCALLEVEL_RESP:
                if (m_CallBackTag_REMOVELOCALLEVEL_CallBack != null)
                {
                    m_CallBackTag_REMOVELOCALLEVEL_CallBack();
                }
                m_CallBackTag_REMOVELOCALLEVEL_CallBack = null;
                break;

            //服务器时间
            case (int)NetworkProtocol.GET_TIME_RESP:
                long _time = (long)obj;

                if (m_CallBackTag_GETSERVERTIME_CallBack != null)
                {
                    m_CallBackTag_GETSERVERTIME_CallBack(_time);
                }
                break;

                //时间关卡个人排名
            case (int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_CHALLENGE_RESP:

                // true means the player is on the challenge rank, and the handler gets the rank
                // dictionary as a list. false passes null, so this handler must accept null.
                bool _isonrank = (bool)obj;

                if (m_CallBackTag_DOWNLOADLEVELCHALLENGERANK_CallBack != null)
                {

                    if (_isonrank)
                    {
                        m_CallBackTag_DOWNLOADLEVELCHALLENGERANK_CallBack(GameGetDataTool_.ToList(GameNetData.levelChallengeRankDict));
                    }
                    else {
                        m_CallBackTag_DOWNLOADLEVELCHALLENGERANK_CallBack(null);
                    }
                }
                m_CallBackTag_DOWNLOADLEVELCHALLENGERANK_CallBack = null;
                break;

                //时间关卡
            case (int)NetworkProtocol.DOWNLOAD_RANK_VELOCITY_RESP:

                // Each rank dictionary is cleared by its DownloadLevelMode_RankList_* method
                // before sending, so the list passed on holds only this response's entries.
                if (m_CallBackTag_DOWNLOADLEVELOCITYRANK_CallBack != null)
                {
                    m_CallBackTag_DOWNLOADLEVELOCITYRANK_CallBack(GameGetDataTool_.ToList(GameNetData.VelocityRankDict));
                }
                m_CallBackTag_DOWNLOADLEVELOCITYRANK_CallBack = null;
                break;
                //好评关卡
            case (int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_PRAISE_RESP:

                if (m_CallBackTag_DOWNLOADLEVELPRAISRANKK_CallBack != null)
                {
                    m_CallBackTag_DOWNLOADLEVELPRAISRANKK_CallBack(GameGetDataTool_.ToList(GameNetData.levelPraiseRankDict));
                }
                m_CallBackTag_DOWNLOADLEVELPRAISRANKK_CallBack = null;
                break;
                //差评关卡
            case (int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_DEATH_RESP:

                if (m_CallBackTag_DOWNLOADLEVELDEATHRANK_CallBack != null)
                {
                    m_CallBackTag_DOWNLOADLEVELDEATHRANK_CallBack(GameGetDataTool_.ToList(GameNetData.levelDeathRankDict));
                }
                m_CallBackTag_DOWNLOADLEVELDEATHRANK_CallBack = null;
                break;
                //无解关卡
            case (int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_NO_SOLUTION_RESP:

                if (m_CallBackTag_DOWNLOADLEVELNOSOLUTIONRANK_CallBack != null)
                {
                    m_CallBackTag_DOWNLOADLEVELNOSOLUTIONRANK_CallBack(GameGetDataTool_.ToList(GameNetData.levelNoSolutionRankDict));
                }
                m_CallBackTag_DOWNLOADLEVELNOSOLUTIONRANK_CallBack = null;
                break;

            //下载关卡留言
            case (int)NetworkProtocol.DOWNLOAD_LEVEL_WORDS_RESP:
                // Answers only if the response contains the level last asked for. The handler is
                // not cleared, so it can fire again on a later words response for the same level.
                if (GameNetData.levelWordsDict.ContainsKey(m_CallBackTag_DOWNLOADLEVELWORDS_Levelid))
                {
                    if (m_CallBackTag_DOWNLOADLEVELWORDS_CallBack != null)
                    {
                        m_CallBackTag_DOWNLOADLEVELWORDS_CallBack(GameNetData.levelWordsDict[m_CallBackTag_DOWNLOADLEVELWORDS_Levelid]);
                    }
                }
                break;


                //下载推荐关卡列表
            case (int)NetworkProtocol.DOWNLOAD_LEVEL_RECOMMEND_RESP:

                if (m_CallBackTag_DOWNLOADLEVELRECOMMEND_CallBack != null)
                {
                    m_CallBackTag_DOWNLOADLEVELRECOMMEND_CallBack(GameGetDataTool_.ToList(GameNetData.recommendLevelDict));
                }
                m_CallBackTag_DOWNLOADLEVELRECOMMEND_CallBack = null;

                break;

            //关卡更新
            case (int)NetworkProtocol.UPLOADLEVELDATA_RESP:
                // A name change and an evaluation share this code. The name handler runs when the
                // response type is ChangeLevelName, and separately the Evaluation mode runs the
                // evaluation handler.
                UploadLevelDataResp _resp = (UploadLevelDataResp)obj;

                Debug.Log(_resp.udt);

                if (_resp.udt == UploadLevelDataType.ChangeLevelName)
                {
                    if (m_CallBackTag_ChangeLevelName_CallBack != null)
                    {
                        m_CallBackTag_ChangeLevelName_CallBack(_resp.status);
                    }
                    m_CallBackTag_ChangeLevelName_CallBack = null;
                }
                switch (m_CallBackTag_UploadLevelData)
                {

                    case CallBackTag_UPLOADLEVELDATA.None:
                        break;

                    case CallBackTag_UPLOADLEVELDATA.Evaluation:
                        // The evaluation handler runs only on success. On failure it is dropped
                        // without being called, so the caller gets no answer.
                        bool _bool = ((UploadLevelDataResp)obj).status;
                        if (_bool)
                        {
                            if (m_CallBackTag_UPLOADLEVELDATA_CallBack != null)
                            {
                                m_CallBackTag_UPLOADLEVELDATA_CallBack(_bool);
                            }
                        }
                        m_CallBackTag_UPLOADLEVELDATA_CallBack = null;
                        break;
                    default:
                        break;
                }
                break;


                //发布关卡留言
            case (int)NetworkProtocol.WRITE_LEVEL_WORDS_RESP:
                // On success the words for the level just posted to are downloaded again. The
                // fresh list refreshes each result popup that is enabled, plus every cached
                // ranking row for that level.
                bool _flag = (bool)obj;
                if (_flag)
                {

                    DownloadLevelWords(m_CallBackTag_Word_Levelid, delegate (List<LevelWordsData> _datalist) {
                        
                        if (FuiController.ui_SavePop.enabled)
                        {
                            FuiController.ui_SavePop.Flush(_datalist);
                        }
                        if (FuiController.ui_WinPop.enabled)
                        {
                            FuiController.ui_WinPop.Flush(_datalist);
                        }
                        if (FuiController.ui_FailedPop.enabled)
                        {
                            FuiController.ui_FailedPop.Flush(_datalist);
                        }
                        if (FuiController.ui_TTTWinPop.enabled)
                        {
                            FuiController.ui_TTTWinPop.Flush(_datalist);
                        }
                        // This overload searches every tag in m_AllTempItem, so each cached row
                        // for the level is updated.
                        FlushItemForTemp(m_CallBackTag_Word_Levelid, delegate (Spy.Z_Ranking.SUI_ranking_ban_paiming_all item)
                        {
                            FuiLevelModeManager.InitLevelData_Words(item.m_ranking_ban_paiming_04.m_2, _datalist, m_CallBackTag_Word_Levelid);
                        });
                    });
                }
                break;


                //值得一试 （检查是否有更新）
            case (int)NetworkProtocol.CHECKOUT_SELFLEVEL_HTTP:
                if (m_CallBackTag_CHECKOUTLEVEL_CallBack != null)
                {
                    m_CallBackTag_CHECKOUTLEVEL_CallBack();
                }
                m_CallBackTag_CHECKOUTLEVEL_CallBack = null;
                break;

            //检查其他玩家关卡
            case 16:
                // Hands the comparison result to the handler set by CheckoutOtherLevel, then
                // clears that handler.
                Debug.Log(obj);
                CheckoutOtherLevelResp _resp2 = (CheckoutOtherLevelResp)obj;
                if (m_CallBackTag_CHECKOUTOTHERLEVEL_CallBack != null)
                {
                    m_CallBackTag_CHECKOUTOTHERLEVEL_CallBack(_resp2);
                }
                m_CallBackTag_CHECKOUTOTHERLEVEL_CallBack = null;
                break;
			case (int)NetworkProtocol.UPLOAD_ROLE_DATA_RESP:
				UploadRoleDataResp _resp3 = (UploadRoleDataResp)obj;
				// Only LIFE uploads have any follow-up here; every other type is accepted with no
				// action.
				switch ((LoadRoleDataType)_resp3.type)
				{
					case LoadRoleDataType.ALLUSUALDATA:
						break;
					case LoadRoleDataType.NICKNAME:
						break;
					case LoadRoleDataType.HEAD:
						break;
					case LoadRoleDataType.LV:
						break;
					case LoadRoleDataType.GOLD:
						break;
					case LoadRoleDataType.COUNTRY:
						break;
					case LoadRoleDataType.LVSTAR:
						break;
					case LoadRoleDataType.ITEMLIST:
						break;
					case LoadRoleDataType.LIFE:
						// Reports whether the upload status was 1 to the handler set by
						// CutDownLife or UpdateLife, then refreshes both resource bars.
						// CutDownLife_Down can send a LIFE and a LIFETIME upload back to back, and
						// only the LIFE reply reaches this handler.
						if (m_FlushLife_OverCB != null)
						{
							m_FlushLife_OverCB(_resp3.status == 1);
						}
						m_FlushLife_OverCB = null;

                        FuiController.ui_LevelMode.FlushRes();
                        FuiController.ui_CreateMode.FlushRes();
                        break;
					case LoadRoleDataType.LIFETIME:
						break;
					case LoadRoleDataType.BADGE:
						break;
					case LoadRoleDataType.SKIN:
						break;
					default:
						break;
				}
				break;
            default:

                break;
        }

    }

    /// <summary>
    /// Handler for ServerResponseManager responses, wired in ReadyLogin. r is a ProtocolType code
    /// and obj is its parsed payload. Most cases cast obj to a bool, an int or a response type,
    /// call the stored handler and clear it.
    /// </summary>
    private void ServerResponseCallBack(int r, object obj)
    {

        switch (r)
        {

            //关卡收藏
            case (int)ProtocolType.COLLECTLEVEL:

                // obj is cast only when a handler is waiting, so a response that arrives with no
                // handler is ignored whatever its payload.
                if (m_CallBackTag_COLLECTLEVEL_CallBack != null)
                {
                    bool _flag = (bool)obj;
                    m_CallBackTag_COLLECTLEVEL_CallBack(_flag);
                }
                m_CallBackTag_COLLECTLEVEL_CallBack = null;
                break;

            //取消关卡收藏
            case (int)ProtocolType.DELETECOLLECTLEVEL:

                if (m_CallBackTag_DELETECOLLECTLEVEL_CallBack != null)
                {
                    bool _flag = (bool)obj;
                    m_CallBackTag_DELETECOLLECTLEVEL_CallBack(_flag);
                }
                m_CallBackTag_DELETECOLLECTLEVEL_CallBack = null;
                break;

                //玩家活动数据
            case (int)ProtocolType.GETROLEACTIVITYDATA:

                if (m_CallBackTag_GETROLEACTIVITYDATA_CallBack != null)
                {
                    bool _flag = (bool)obj;
                    m_CallBackTag_GETROLEACTIVITYDATA_CallBack(_flag);
                }
                m_CallBackTag_GETROLEACTIVITYDATA_CallBack = null;
                break;

                //随机关卡列表
            case (int)ProtocolType.GETRANDLEVELLIST:

                if (m_CallBackTag_DOWNLOADRANDLEVELLIST_CallBack != null)
                {
                    m_CallBackTag_DOWNLOADRANDLEVELLIST_CallBack((List<string>)obj);
                }
                m_CallBackTag_DOWNLOADRANDLEVELLIST_CallBack = null;
                break;

                //通过自定义关卡
            case (int)ProtocolType.UPDATELIVENESS:
                // The recommend panel is refreshed before the handler runs, whatever the outcome.
                FuiController.ui_LevelMode.FLushHuodong_RecommendUI();
                if (m_CallBackTag_UPDATELIVENESS_CallBack != null)
                {
                    m_CallBackTag_UPDATELIVENESS_CallBack();
                }
                m_CallBackTag_UPDATELIVENESS_CallBack = null;
                break;

                //通过世界关卡
            case (int)ProtocolType.WORLDLEVELSETTLEMENT:
                // Settlement handlers run only on success but are cleared either way, so a failed
                // settlement never calls back. The story, player and tower cases below follow the
                // same rule.
                bool _flag1 = (bool)obj;
                if (_flag1)
                {
                    if (m_CallBackTag_WORLDLEVELSETTLEMENT_CallBack != null)
                    {
                        m_CallBackTag_WORLDLEVELSETTLEMENT_CallBack();
                    }
                }
                m_CallBackTag_WORLDLEVELSETTLEMENT_CallBack = null;

                break;

                //通过剧情关卡
            case (int)ProtocolType.STORYLEVELSETTLEMENT:
                bool _flag2 = (bool)obj;
                if (_flag2)
                {
                    if (m_CallBackTag_STORYLEVELSETTLEMENT_CallBack != null)
                    {
                        m_CallBackTag_STORYLEVELSETTLEMENT_CallBack();
                    }
                }
                m_CallBackTag_STORYLEVELSETTLEMENT_CallBack = null;

                break;
                
                //通过玩家关卡
            case (int)ProtocolType.PLAYERLEVELSETTLEMENT:
                bool _flag3 = (bool)obj;
                if (_flag3)
                {
                    if (m_CallBackTag_PLAYERLEVELSETTLEMENT_CallBack != null)
                    {
                        m_CallBackTag_PLAYERLEVELSETTLEMENT_CallBack();
                    }
                }
                m_CallBackTag_PLAYERLEVELSETTLEMENT_CallBack = null;

                break;

                //通过巴别塔关卡
            case (int)ProtocolType.BABELLEVELSETTLEMENT:
                bool _flag4 = (bool)obj;
                if (_flag4)
                {
					// Tower data is refreshed before the handler is called.
					FuiController.ui_LevelMode.FlushTTTData();
                    if (m_CallBackTag_BABELLEVELSETTLEMENT_CallBack != null)
                    {
                        m_CallBackTag_BABELLEVELSETTLEMENT_CallBack();
                    }
                }

                m_CallBackTag_BABELLEVELSETTLEMENT_CallBack = null;
                break;

                //领取活跃奖励
            case (int)ProtocolType.GETLIVENESSAWARD:

                // Grants count awards ending just below recommandlevel_award, reading config id
                // recommandlevel_award - i for each step. Example: award 10 and count 3 read ids
                // 9, 8 and 7. If all three give item 5 with 2 each, the tip list gets {5: 6}.
                GetLivenessAwardResp _resp0 = (GetLivenessAwardResp)obj;
                Debug.LogError("-------------------------------->" + _resp0.status + " --- " + _resp0.recommandlevel_award);
                if (_resp0.status == 1 && _resp0.count > 0)
                {
                    // These start as null. Appending to a null string in C# treats it as empty, so
                    // the first id gives for example "9;". Ids whose item is 101 go to the first
                    // log and 102 to the second, and a log stays null if nothing matches.
                    string _everyday = null;
                    string _world = null;

                    Dictionary<int, int> _itemlist = new Dictionary<int, int>();

                    for (int i = 1; i <= _resp0.count; i++)
                    {
                        Config_recommended _config = NetConfigManager.recommendedManager.GetData(_resp0.recommandlevel_award - i);
                        if (_config != null)
                        {
                            if (_itemlist.ContainsKey(_config.item_id))
                            {
                                _itemlist[_config.item_id] += _config.taskitem_num;
                            }
                            else {
                                _itemlist.Add(_config.item_id, _config.taskitem_num);
                            }

                            if (_config.item_id == 101)
                            {
                                _everyday += (_resp0.recommandlevel_award - i) + ";";
                            }
                            else if (_config.item_id == 102)
                            {
                                _world += (_resp0.recommandlevel_award - i) + ";";
                            }
                        }

                    }

                    FuiController.ui_LevelMode.FlushRecommendLog(_everyday, _world);

                    FuiController.TipsPop_ItemList(_itemlist);
                }
                // Refreshed whether or not anything was awarded.
                FuiController.ui_LevelMode.FLushHuodong_RecommendUI();
                break;

                //购买物品
            case (int)ProtocolType.BUYFROMSHOP:

                // -1 means the purchase failed; any other value is the id of the shop entry
                // bought. The handler gets the success flag before any tips or logs.
                int _id = (int)obj;
                if (m_CallbackTag_BuyItem_CallBack != null)
				{
					m_CallbackTag_BuyItem_CallBack(_id != -1);
				} 
				if (_id == -1)
                {
                    Debug.Log("0");
                    FuiController.TipsPop("notice_124", null);
                }
                else {
                    // Looks up the bought entry to log token and resource events. Resource type
                    // 103 also goes through Pay with the goods price, and type 105 skips the
                    // resource log.
                    Config_shop _config = NetConfigManager.shopConfigManager.GetData(_id);
                    if (_config.shop_type == 3) GameEventLog.TokenOutput(GameEventLog.TokenOutput_Type.Life_Store, _config.goods_id, 0);
                    
                    if(_config.resourcetype == 103) {
                        Debug.Log("Kochava Listen : " + _config.goods_id + "_" + _config.goods_price);
                        Pay(_config.goods_id + string.Empty, _config.goods_price);
                    }
                    

                    if (_config != null) {
                        FuiController.TipsPop(_config.successed_notice, null);
                        GameEventLog.TokenInput(GameEventLog.TokenInput_Type.PaymentBasePresented, _config.goods_id, 0);
                        if (_config.resourcetype != 105) GameEventLog.ResInput(GameEventLog.ResInput_Type.Shop, _config.goods_id, 0);
                    }

					// If goods_itemid names a player config, the hero list is rebuilt and a
					// character token event is logged. int.Parse throws if goods_itemid is not
					// numeric.
					Config_player _config2 = NetConfigManager._playerConfigManager.GetData(int.Parse(_config.goods_itemid));
					if(_config2 != null) {
                        FuiController.ui_LevelMode.InitPlayerHero();
                        GameEventLog.TokenOutput(GameEventLog.TokenOutput_Type.Character_store, _config2.chapter_id, 0);
                    }
                    
                    FuiCreateModeManager.FlushShopData();
                }
                break;

                //领取每日登陆奖励
            case (int)ProtocolType.LOGINAWARD:
                // Status 1 refreshes the login award item. Any other status shows a tip and
                // rebuilds the login award panel.
                LoginAwardResp _resp3 = (LoginAwardResp)obj;
                if (_resp3.status == 1)
                {
                    FuiController.ui_LevelMode.FlushLoginAwardItem();
                }
                else {
                    FuiController.TipsPop("notice_125", null);
                    FuiController.ui_LevelMode.InitLoginAward();
                }

                break;

                //领取分享钱包奖励
            case (int)ProtocolType.SHAREAWARD:

                ShareAwardResp _resp2 = (ShareAwardResp)obj;
                if(_resp2.status == 1) {
                    FuiController.ui_LevelMode.FlushHuodong_Share();
                    FuiController.TipsPop("notice_126", null);
                }
                else {
                    FuiController.TipsPop("notice_127", null);
                }
                
                break;

                //领取看视频奖励
            case (int)ProtocolType.VIEWVIDEOAWARD:

                // When a handler is set, it decides what to show; without one a success or failure
                // tip appears. The handler is not cleared here, so it stays for later video
                // awards.
                ViewVideoAwardResp _resp4 = (ViewVideoAwardResp)obj;

                if (m_CallBackTag_ViewVideoAward_CallBack != null) {
                    m_CallBackTag_ViewVideoAward_CallBack(_resp4.status == 1);
                } else {
                    if(_resp4.status == 1) {
                        FuiController.TipsPop("notice_128", null);
                    }
                    else {
                        FuiController.TipsPop("notice_129", null);
                    }
                }

                break;

                //设置当前玩家
            case (int)ProtocolType.UPDATECURRENTPERSONAGE:

                // -1 means the change failed and nothing updates. Otherwise the screen switches to
                // RoleData.currentPersonage rather than to the returned id.
                int _personageid = (int)obj;
                if (_personageid == -1) {

                } else {
                    FuiController.ui_LevelMode.Change_SelectHero(RoleData.currentPersonage);
                }

                break;

                //更新金币
            case (int)ProtocolType.UPDATAGOLD:

                // The payload is a byte array whose first byte is 1 on success. The resource bars
                // refresh either way.
                byte[] _tempValue = (byte[])obj;

                bool _result = _tempValue[0] == 1;

                if (m_CallBackTag_UPDATEGOLD_CallBack!=null)
				{
					m_CallBackTag_UPDATEGOLD_CallBack (_result);
				}
				m_CallBackTag_UPDATEGOLD_CallBack = null;


                FuiController.ui_LevelMode.FlushRes();
                FuiController.ui_CreateMode.FlushRes();

                break;

            //使用体力后
            case (int)ProtocolType.GETROLEACCOUNT:

                // Recomputes stamina from server time after the account data arrives; see
                // RecoverLife.
                RecoverLife();

                FuiController.ui_LevelMode.FlushRes();
                FuiController.ui_CreateMode.FlushRes();

                break;


            //＝＝＝＝＝＝＝＝＝＝＝＝＝关卡道具解锁＝＝＝＝＝＝＝＝＝＝＝＝＝
            case (int)ProtocolType.LEVELITEMUNLOCK:
                bool _flag5 = (bool)obj;
                if (m_CallBackTag_LEVELITEMUNLOCK_CallBack != null)
                {
                    m_CallBackTag_LEVELITEMUNLOCK_CallBack(_flag5);
                }
                m_CallBackTag_LEVELITEMUNLOCK_CallBack = null;
                break;

            //＝＝＝＝＝＝＝＝＝＝＝＝＝关卡个数解锁＝＝＝＝＝＝＝＝＝＝＝＝＝
            case (int)ProtocolType.LEVELCOUNTUNLOCK:
                bool _flag6 = (bool)obj;
                if (m_CallBackTag_LEVELCOUNTUNLOCK_CallBack != null)
                {
                    m_CallBackTag_LEVELCOUNTUNLOCK_CallBack(_flag6);
                }
                m_CallBackTag_LEVELCOUNTUNLOCK_CallBack = null;
                break;

            //＝＝＝＝＝＝＝＝＝＝＝＝＝购买人物＝＝＝＝＝＝＝＝＝＝＝＝＝
            case (int)ProtocolType.BUYPERSONAGE:

                // The hero list is rebuilt whether or not the purchase succeeded.
                bool _flag7 = (bool)obj;
                Debug.Log(_flag7);
                if (_flag7)
                {
                    if (m_CallBackTag_BUYPERSONAGE_CallBack != null)
                    {
                        m_CallBackTag_BUYPERSONAGE_CallBack();
                    }
                }
                m_CallBackTag_BUYPERSONAGE_CallBack = null;
                
                FuiController.ui_LevelMode.InitPlayerHero();
                break;

                //***************** 巴别塔基础 *****************
                //消耗塔幼龄
            case (int)ProtocolType.EXPENDBABELLIFE:
                bool _flag8 = (bool)obj;
                if (m_CallBackTag_EXPENDBABELLIFE_CallBack != null)
                {
                    m_CallBackTag_EXPENDBABELLIFE_CallBack(_flag8);
                }
                m_CallBackTag_EXPENDBABELLIFE_CallBack = null;
                break;

                //领取巴别塔奖励
            case (int)ProtocolType.GETBABELAWARD:
                // Nonzero means success. The handler is not cleared, so it stays until
                // UploadBabelAward sets another one. The raw value is also passed to the tower
                // log.
                int _int_ = (int)obj;
                if(m_CallBackTag_UploadBabelAward_CallBack!=null) {
                    m_CallBackTag_UploadBabelAward_CallBack(_int_ != 0);
                }

                FuiController.ui_LevelMode.FlushTTTData();
                FuiController.ui_LevelMode.FlushTTTDataLog(_int_);

                break;

                //获取剧情关卡数据
            case (int)ProtocolType.GETSTORYLEVELDATA:
                bool _flag9 = (bool)obj;
                if (m_CallBackTag_GETSTORYLEVELDATA_CallBack != null)
                {
                    m_CallBackTag_GETSTORYLEVELDATA_CallBack(_flag9);
                }
                m_CallBackTag_GETSTORYLEVELDATA_CallBack = null;
                break;

                //喜欢,不喜欢剧情关
            case (int)ProtocolType.OPERATESTORYLEVEL:
                OperateStoryLevelResp _resp5 = (OperateStoryLevelResp)obj;
                if (_resp5.status)
                {
                    if (m_CallBackTag_OPERATESTORYLEVEL_CallBack != null)
                    {
                        m_CallBackTag_OPERATESTORYLEVEL_CallBack(_resp5.type);
                    }
                }
                m_CallBackTag_OPERATESTORYLEVEL_CallBack = null;
                break;

                //获取任务数据
            case (int)ProtocolType.GETPLAYERTASKDATA:


                // No payload is read, so the handler is always told that the task data succeeded.
                bool _flag12 = true;
                if (m_CallBackTag_GETTASKDATA_CallBack != null)
                {
                    m_CallBackTag_GETTASKDATA_CallBack(_flag12);
                }
                m_CallBackTag_GETTASKDATA_CallBack = null;
                break;

            //完成游戏任务
            case (int)ProtocolType.FINISHGAMETASK:
                // The payload is an int that is -1 on failure.
                bool _flag13 = ((int)obj) != -1;
                if (m_CallBackTag_FINISHGAMETASK_CallBack != null)
                {
                    m_CallBackTag_FINISHGAMETASK_CallBack(_flag13);
                }
                m_CallBackTag_FINISHGAMETASK_CallBack = null;
                FuiController.ui_LevelMode.FlushTask();
                FuiController.ui_LevelMode.FlushRes();
                FuiController.ui_CreateMode.FlushRes();

                break;
                
            //绑定账号
            case (int)ProtocolType.USEINVITECODE:
				// Closes the loading overlay before showing the result tip.
				FuiController.CloseSLoading();
                bool _flag14 = (bool)obj;
                if (_flag14)
                {
                    FuiController.TipsPop("notice_130", null);
                }
                else {
                    FuiController.TipsPop("notice_131", null);
                }
                break;

            //YYYYYYYYYYYYYYYYYYYYYYYYYYY兑换码YYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYY
            case (int)ProtocolType.GETACTIVITYAWARD:

			FuiController.CloseSLoading();
                // Only successed shows notice_130. Every other status, including unknown ones,
                // shows notice_131, so tips is never empty and a tip always appears.
                UseRedeemStatus _status = ((UseRedeemCodeResp)obj).status;
                string tips = string.Empty;
                switch (_status)
                {
                    case UseRedeemStatus.failed:
                        tips = "notice_131";
                        break;
                    case UseRedeemStatus.successed:
                        tips = "notice_130";
                        break;
                    case UseRedeemStatus.redeem_used:
                        tips = "notice_131";
                        break;
                    case UseRedeemStatus.redeem_overdue:
                        tips = "notice_131";
                        break;
                    case UseRedeemStatus.used_thistype:
                        tips = "notice_131";
                        break;
                    case UseRedeemStatus.redeem_null:
                        tips = "notice_131";
                        break;
                    default:
                        tips = "notice_131";
                        break;
                }
                if(tips!= string.Empty)
                FuiController.TipsPop(tips, null);
                break;

				//更新在线时间
			case (int)ProtocolType.UPDATEONLINETIME:

				// The delegates chained by UpdateOnLineTime run only on success and are cleared
				// either way, so updates queued by several calls all apply together or not at all.
				if ((bool)obj) {
					if (m_CallBackTag_UPDATEONLINETIME_CallBack != null)
                        m_CallBackTag_UPDATEONLINETIME_CallBack();
                }
                m_CallBackTag_UPDATEONLINETIME_CallBack = null;

                break;
                
            //领取关卡广告奖励
            case (int)ProtocolType.GETLEVELADSAWARD:

                // The handler is not cleared; it stays until GetLevelAdsAward sets another one.
                bool _getleveladsawardresp = (bool)obj;
                if(m_CallBackTag_GETLEVELADSAWARD_CallBack != null) {
                    m_CallBackTag_GETLEVELADSAWARD_CallBack(_getleveladsawardresp);
                }

                break;
			//反馈
			case (int)ProtocolType.WRITEFEEDBACK:
			// Clears the flag set by WriteFeedback, which allows the next feedback to be sent.
			// Until this response arrives, further feedback is ignored.
			bool _b = (bool)obj;
			if (_b) {
				FuiController.TipsPop("notice_142", null);
			} else {
				FuiController.TipsPop("notice_140", null);
			}
			FuiController.ui_LevelMode.m_WriteFeedbackConnect = false;
			break;
			//YYYYYYYYYYYYYYYYYYYYYYYYY公告YYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYY
			case (int)ProtocolType.GETNOTICELIST:
			// Null becomes an empty list. The notice handler is kept after use.
			List<Notice> _list = (List<Notice>)obj;
			if (_list == null) {
				_list = new List<Notice> ();
			}
			if (m_CallBackTag_GETNOTICE_CallBack != null) {
					m_CallBackTag_GETNOTICE_CallBack (_list);
				} 
            break;

			case (int)ProtocolType.FACEBOOKSHARE:
            // Only logs a share token event; no handler is involved.
            GameEventLog.TokenInput(GameEventLog.TokenInput_Type.FBshare, 1016006, 0);
		break;
		}
	}

//------------------------关卡模块------------------------
//单个关卡下载
    public void DownloadLevelData(long id, bool single = false, CallBack_LevelData cb = null) {

        // Downloads one level. With single false the stored mode is left as it was, so a list
        // download in progress keeps receiving results. The handler is stored either way but runs
        // only in Single mode.
        Debug.Log("DownloadLevelData " + id);

        if(single)
            m_CallBackTag_DownloadLevelData = CallBackTag_DownloadLevelData.Single;

        m_CallBackTag_DownloadLevelData_CallBack = cb;
        GameSceneNetManager.GetInstance().DownloadLevelData(id);
    }

    //单个关卡使用(优先本地再网络）
    public void GetLevelData (long id, CallBack_LevelData cb = null) {

        // Uses the cached level when one is stored under the id and is non-null, and calls the
        // handler at once. Otherwise it downloads in Single mode and answers later from
        // DOWNLOAD_LEVEL_RESP, which may pass null on failure.
        if (m_LocalSaveData.m_AllLevelDataDic.ContainsKey(id) && m_LocalSaveData.m_AllLevelDataDic[id] != null)
        {
            if (cb != null)
            {
                cb(m_LocalSaveData.m_AllLevelDataDic[id]);
            }
        }
        else {
            DownloadLevelData(id, true,cb);
        }
    }

    public void CheckoutSelfLevel(CallBack_0 cb = null)
    {
        // The handler runs when CHECKOUT_SELFLEVEL_HTTP arrives and is then cleared.
        m_CallBackTag_CHECKOUTLEVEL_CallBack = cb;
        GameSceneNetManager.GetInstance().CheckoutSelfLevel();
    }

    public void CheckOutLevelSingle(int local_id, long level_id, CallBack_1_bool cb)
    {
        // Checks whether the local file of one of the player's own levels matches the server. It
        // hashes the file, wraps the hash in double quotes and compares it with
        // selfLevelMD5Dict[local_id]. If the file is absent or the hashes differ, the level is
        // downloaded and cb(false) runs when DOWNLOAD_LEVEL_HTTP arrives. If they match, or no
        // stored hash exists for local_id, cb(true) runs at once.
        string _path = MapEditor.GetLevelPathByTag(level_id, enPlayMode_Path.Create);

        bool _js = System.IO.File.Exists(_path);
        if (_js)
        {
            string _newMD5 = "\"" + NetTools.GetHashFromFile(_path) + "\"";
            if (GameNetData.selfLevelMD5Dict.ContainsKey(local_id))
            {
                CheckoutLevelData _data = GameNetData.selfLevelMD5Dict[local_id];
                string _oldMD5 = _data.MD5;
                _js = (_oldMD5 == _newMD5);
            }
        }

        if (!_js)
        {
            // The closure captures _js, which is false on this path, so the handler reports false
            // after the download.
            m_CallBackTag_DownloadLevel_Single_CallBack = delegate
            {
                cb(_js);
            };
            m_CallBackTag_DownloadLevel = CallBackTag_DownloadLevel.Single;
            DownloadLevel(level_id,_path);
        }
        else {
            cb(_js);
        }
        

    }

//对比其他玩家关卡是否需要更新
public void CheckoutOtherLevel(long id, CallBack_CheckoutLevelData cb) {

        // The comparison result arrives under protocol case 16 in ResponseCallBack_Partial, which
        // calls this handler once.
        m_CallBackTag_CHECKOUTOTHERLEVEL_CallBack = cb;
        GameSceneNetManager.GetInstance().CheckoutOtherLevel(id);
    }

    //上传关卡
    public void UploadLevel(string Name, string localid, string levelid, int icon, CallBack_LevelData cb, bool ispublic = false)
    {
        
        // Name and public flag are kept until SAVELEVEL_RESP, which returns only ids. localid must
        // be an integer string; int.Parse throws otherwise, after these fields are already set.
        m_CallBackTag_SAVELEVEL_Name = Name;
        m_CallBackTag_SAVELEVEL_CallBack = cb;
        m_CallBackTag_SAVELEVEL_Public = ispublic;
        string path = MapEditor.LevelForEditor_Path(localid);

        GameSceneNetManager.GetInstance().SaveLevel(Name, int.Parse(localid), levelid, path, (short)icon);
    }

    //公开关卡
    //本地关卡一键公开
    //已公开的强退后公开（state=0)
    public void UploadLevel_Public(int localid, CallBack_0 cb) {

        // The caller's handler runs first, then the upload record is refreshed. If cb is null, +=
        // leaves only the refresh delegate.
        m_CallBackTag_OPENTHELEVEL_CallBack = cb;

        m_CallBackTag_OPENTHELEVEL_CallBack += delegate () {
            UserDATAManager.GetInstance().FlushUploadRecord();
        };
        GameSceneNetManager.GetInstance().OpenTheLevel(localid);
    }

    public void DownloadLevel(long levelid,string path) {

        // Splits the path on the character '界' and sends the piece right after the first one. A
        // path without that character makes the [1] index throw IndexOutOfRangeException.
        GameSceneNetManager.GetInstance().DownloadLevel(levelid,path.Split(new char[] { '界' })[1]);
    }

    //获取当前服务器时间
    public void GetServerTime(CallBack_1_long cb) {

        // CutDownLife, RecoverLife and CheckLocalData also call this, and each replaces the stored
        // handler. Whichever handler was set last handles every later time response.
        m_CallBackTag_GETSERVERTIME_CallBack = cb;
        GameSceneNetManager.GetInstance().GetServerTime();
    }

    //搜索关卡
    public void SearchLevel(SearchLevelType tag, string str, CallBack_LevelDataList cb) {

        m_CallBackTag_SEARCHLEVEL_CallBack = cb;

        // For a player-uid search, the typed text goes through ConvertGenericBinary.To10 and the
        // resulting number is sent as a decimal string. Other search types send the text
        // unchanged.
        if (tag == SearchLevelType.ByPlayerUID)
        {
            str = ConvertGenericBinary.To10(str).ToString();
        }
        GameSceneNetManager.GetInstance().SearchLevel(tag,str);
    }

    //删除关卡
    //服务器也要删除
    public void DelectLevel(long levelid, bool isPublic, CallBack_0 cb) {

        // isPublic is sent with the request. The handler runs on REMOVELOCALLEVEL_RESP and is then
        // cleared.
        m_CallBackTag_REMOVELOCALLEVEL_CallBack = cb;
        GameSceneNetManager.GetInstance().RemoveLocalLevel(levelid, isPublic);
    }

    //分享关卡
    public void ShareLevel(string uuid,string levelid) {
        

        // Wraps the id as a JSON object with an unquoted value; for example "12345" becomes
        // {"level":12345}. It is then mailed to uuid as a SendLevel email with an empty second
        // argument.
        levelid = "{\"" + LevelId_ShareLevel + "\":" + levelid + "}";

        Debug.Log(levelid);

        GameSceneNetManager.GetInstance().SendEmail(uuid, string.Empty, levelid, (int)EmailType.SendLevel);
    }
    //下载关卡排行榜

    //时间关卡挑战排名
    public void DownloadLevelMode_RankList_1(CallBack_VelocityRank cb)
    {

        // Clearing the rank dictionary before the request keeps stale entries out of the list
        // built in the response handler. The other four rank methods follow the same pattern, each
        // with its own dictionary.
        m_CallBackTag_DOWNLOADLEVELCHALLENGERANK_CallBack = cb;

        GameNetData.levelChallengeRankDict.Clear();
        GameSceneNetManager.GetInstance().GetLevelChallengeRankList();
    }

    //时间关卡最快通关排名
    public void DownloadLevelMode_RankList_2(CallBack_VelocityRank cb)
    {

        m_CallBackTag_DOWNLOADLEVELOCITYRANK_CallBack = cb;

        GameNetData.VelocityRankDict.Clear();
        GameSceneNetManager.GetInstance().GetVelocityRankList();
    }

    //好评关卡排名
    public void DownloadLevelMode_RankList_3(CallBack_LevelRankData cb)
    {

        m_CallBackTag_DOWNLOADLEVELPRAISRANKK_CallBack = cb;

        GameNetData.levelPraiseRankDict.Clear();
        GameSceneNetManager.GetInstance().GetLevelPraiseRankList();
    }

    //差评关卡
    public void DownloadLevelMode_RankList_4(CallBack_LevelRankData cb)
    {

        m_CallBackTag_DOWNLOADLEVELDEATHRANK_CallBack = cb;

        GameNetData.levelDeathRankDict.Clear();
        GameSceneNetManager.GetInstance().GetLevelDeathRankList();
    }

    //无解关卡
    public void DownloadLevelMode_RankList_5(CallBack_LevelRankData cb)
    {

        m_CallBackTag_DOWNLOADLEVELNOSOLUTIONRANK_CallBack = cb;

        GameNetData.levelNoSolutionRankDict.Clear();
        GameSceneNetManager.GetInstance().GetLevelNoSolutionRankList();
    }

    //获取关卡留言
    public void DownloadLevelWords(long levelid, CallBack_LevelWordsData cb, bool local = false) {

        // With local set and a cached entry, answers at once from m_LocalSaveData. Otherwise it
        // clears levelWordsDict, remembers the level id and requests the words from the server.
        if (local && m_LocalSaveData.m_AllLevelWordsDataDic.ContainsKey(levelid)) {
            if (cb != null)
            {
                cb(m_LocalSaveData.m_AllLevelWordsDataDic[levelid]);
            }
        }
        else {
            GameNetData.levelWordsDict.Clear();
            m_CallBackTag_DOWNLOADLEVELWORDS_Levelid = levelid;
            m_CallBackTag_DOWNLOADLEVELWORDS_CallBack = cb;
            GameSceneNetManager.GetInstance().DownloadLevelWords(levelid);
        }
    }

    //发布关卡留言
    public void SendLevelWords(long levelid, string content) {

        // Empty content is not sent. The level id is remembered so the success response can reload
        // that level's words.
        if (content == string.Empty)
            return;

        m_CallBackTag_Word_Levelid = levelid;

        GameSceneNetManager.GetInstance().SendLevelWords(levelid, content);
    }

    //下载推荐关卡
    public void DonwloadLevelRecommend(CallBack_1_stringList cb)
    {
        m_CallBackTag_DOWNLOADLEVELRECOMMEND_CallBack = cb;

        GameSceneNetManager.GetInstance().GetLevelRecommend();
    }

    //通关关卡(成功成功与否与整体游戏数据无关.通关速度挑战)暂时做单局速度
    public void UpLoad_PassLevel(bool success, long id, bool fast = false, int time = 0) {
        // Success and failure each bump a counter through UploadLevelDataType. A fast clear also
        // sends the time through UpdateLevelFastestData.
        if (success)
        {
            GameSceneNetManager.GetInstance().UploadLevelData(UploadLevelDataType.UpdateSuccessCount, id + string.Empty);
            if (fast)
			{
                JsonData _json = new JsonData();
                _json[GameGetDataManager._Level_ID] = id;
                _json[GameGetDataManager._Time] = time;
                _json[GameGetDataManager._Name] = RoleData.nickname;
                SendRequestManager.GetInstance().UpdateLevelFastestData(id, time);
            }
        }
        else {
            GameSceneNetManager.GetInstance().UploadLevelData(UploadLevelDataType.UpdateFailedCount, id + string.Empty);
        }
    }

    //上传关卡评价（点赞）
    public void UploadEvaluation(bool Praise,string levelid, CallBack_1_bool cb) {
        Debug.Log("UploadEvaluation");
        m_CallBackTag_UPLOADLEVELDATA_CallBack = cb;

        // Chains the caller's handler with a step that records the vote (1 for praise, -1 for
        // trample) in GameData.operateLevelDict. That step also bumps the cached level's counter,
        // saves local data and refreshes the cached ranking rows. The response handler calls this
        // chain only on success. Dictionary.Add throws if the level already has a vote, after the
        // caller's handler has run.
        m_CallBackTag_UPLOADLEVELDATA_CallBack += delegate (bool b) {
            GameData.operateLevelDict.Add(levelid, Praise ? 1 : -1);
            if (Praise && m_LocalSaveData.m_AllLevelDataDic.ContainsKey(long.Parse(levelid)))
            {
                m_LocalSaveData.m_AllLevelDataDic[long.Parse(levelid)].praise_count++;
            }
            else if (!Praise && m_LocalSaveData.m_AllLevelDataDic.ContainsKey(long.Parse(levelid)))
            {
                m_LocalSaveData.m_AllLevelDataDic[long.Parse(levelid)].trample_count++;
            }

            SaveAllLocalData();

            FlushItemForEvaluation(long.Parse(levelid));
        };
        m_CallBackTag_UploadLevelData = CallBackTag_UPLOADLEVELDATA.Evaluation;

        UploadLevelDataType _type;
        if (Praise)
        {
            _type = UploadLevelDataType.UpdatePraiseCount;
        }
        else
        {
            _type = UploadLevelDataType.UpdateTrampleCount;
        }
        GameSceneNetManager.GetInstance().UploadLevelData(_type, levelid);
        
    }

    public void FlushItemForEvaluation(long levelid)
    {
        // Refreshes the like and dislike buttons of every cached ranking row for the level, using
        // the counts in the local cache. Levels that are not cached are skipped.
        if (m_LocalSaveData.m_AllLevelDataDic.ContainsKey(levelid) == false)
            return;
        
        FlushItemForTemp(levelid, delegate (Spy.Z_Ranking.SUI_ranking_ban_paiming_all item)
        {
            FuiLevelModeManager.InitLevelData_Evaluation(levelid + string.Empty, item.m_ranking_ban_paiming_04.m_1.m_ranking_button2_zan, item.m_ranking_ban_paiming_04.m_1.m_ranking_button2_cai, m_LocalSaveData.m_AllLevelDataDic[levelid].praise_count, m_LocalSaveData.m_AllLevelDataDic[levelid].trample_count);
        });
    }

    //修改关卡名
    public void UploadLevelName(long levelid, string _name, CallBack_1_bool cb) {

        m_CallBackTag_ChangeLevelName_CallBack = cb;

        // Sends the id and the new name as JSON, for example {"level_id":"42","name":"Cave"}; the
        // id is sent as a string here.
        JsonData _json = new JsonData();

        _json[GameGetDataManager._Level_ID] = levelid + string.Empty;
        _json[GameGetDataManager._Name] = _name;

        GameSceneNetManager.GetInstance().UploadLevelData(UploadLevelDataType.ChangeLevelName, _json.ToJson());
    }

    //关卡收藏
    public void UploadCollection(long levelid, CallBack_1_bool cb)
    {
        m_CallBackTag_COLLECTLEVEL_CallBack = cb;
        SendRequestManager.GetInstance().CollectLevel(levelid);
    }

    //取消关卡收藏
    public void DeleteCollection(long levelid, CallBack_1_bool cb)
    {
        m_CallBackTag_DELETECOLLECTLEVEL_CallBack = cb;
        SendRequestManager.GetInstance().DeleteCollectLevel(levelid);
    }

    //获取玩家活动数据
    public void DownloadRoleActivetyData(CallBack_1_bool cb)
    {
        m_CallBackTag_GETROLEACTIVITYDATA_CallBack = cb;
        SendRequestManager.GetInstance().GetRoleActivetyData();
    }

    //获取随机关卡列表
    public void DownloadRandomLevelList(CallBack_1_stringList cb) {
        m_CallBackTag_DOWNLOADRANDLEVELLIST_CallBack = cb;
        SendRequestManager.GetInstance().GetRandLevelList();
    }

    //上传通过玩家自定义关卡
    public void UploadLiveness(string levelid, List<DiskStatus> disklist, int life,CallBack_0 cb) {
        m_CallBackTag_UPDATELIVENESS_CallBack = cb;
        SendRequestManager.GetInstance().UpdateLiveness(levelid, disklist, life);
    }

    //通过世界关卡
    public void UploadWorldLevelSettleMent(string levelid, List<DiskStatus> disklist, int life, CallBack_0 cb)
    {
        m_CallBackTag_WORLDLEVELSETTLEMENT_CallBack = cb;
        SendRequestManager.GetInstance().WorldLevelSettleMent(levelid, disklist, life);
    }

    //领取首页活跃奖励
    public void GetLivessAward() {
        SendRequestManager.GetInstance().GetLivessAward();
    }
    //商店-------------------

    //获取物品icon和名字
    public virtual ConfigItemIndex GetConfigItemIndex(string itemid) {

        // Looks up itemid first in the items config, then in the level item config, and otherwise
        // returns an entry with empty icon, info and name. For items, the name is replaced inside
        // the config object itself by its localized string before conversion. int.Parse throws on
        // non-numeric ids.
        Config_items _config = NetConfigManager.itemsManager.GetData(int.Parse(itemid));
        if (_config != null)
        {
            _config.item_name = GameStringManager.GetString(_config.item_name);
            return GameGetDataTool_.ToConfigItemIndex(_config);
        }
        else {
            Config_levelitem _config2 = NetConfigManager.levelitemManager.GetData(int.Parse(itemid));
            if (_config2 != null)
            {
                return GameGetDataTool_.ToConfigItemIndex(_config2);
            }
            else {
                ConfigItemIndex _item = new ConfigItemIndex
                {
                    Icon = string.Empty,
                    Info = string.Empty,
                    Name = string.Empty
                };
                return _item;
            }
        }
    }

    public void BuyItem(int id, CallBack_1_bool cb = null)
    {
        m_CallbackTag_BuyItem_CallBack = cb;

        // Buys one unit; the other arguments are fixed. The result arrives as BUYFROMSHOP.
        SendRequestManager.GetInstance().BuySomething(id, 1, "x", string.Empty, 0);
    }

    public void BuyItem_Money(int id) {

        // Opens the connection overlay and asks for a payment token for the shop id.
        FuiController.OpenConnectLoading();
        SendRequestManager.GetInstance().GetPayloadToken(id);
    }

    public void BuyLevelItem(int itemid, CallBack_1_bool cb) {

        // Snapshots the current gold through the tempOldGold setter before the unlock request;
        // BuyLevelCount does the same.
        tempOldGold = 0;

        m_CallBackTag_LEVELITEMUNLOCK_CallBack = cb;

        SendRequestManager.GetInstance().LevelItemUnlock(itemid);
    }

    public void BuyLevelCount(CallBack_1_bool cb) {

        tempOldGold = 0;

        m_CallBackTag_LEVELCOUNTUNLOCK_CallBack = cb;

        SendRequestManager.GetInstance().LevelCountUnlock();
    }

    public void BuyPlayer(int id, CallBack_0 cb)
    {

        // Routes by the entry's resource type: 101 goes through OnClick_ShopBuy and 103 through
        // OnCkick_ShopBuy_Money. Other types and unknown ids do nothing.
        Config_shop _config = NetConfigManager.shopConfigManager.GetData(id);
        if (_config == null)
        {
            return;
        }

        switch (_config.resourcetype)
        {
            case 101:
                FuiCreateModeManager.OnClick_ShopBuy(_config);
                break;
            case 103:
                FuiCreateModeManager.OnCkick_ShopBuy_Money(_config);
                break;

            default:
                break;
        }
        
    }

	//googleID
	public bool GetBindFacebookID()
	{
		return (LoginHttpInfo.facebook_id != string.Empty);
	}
	public bool GetBindGoogleID()
	{
		return true;
	}

	public void BindID_Google()
	{
	}

    public void UploadLoginAward()
    {
        SendRequestManager.GetInstance().GetLoginAward();
    }

    public bool GetShareGameAward()
    {
        // Refuses once today's share count reaches the number of share award entries; for example,
        // with 2 entries and a count of 2 it returns false. Otherwise it snapshots gold and
        // returns true.
        if (GameData.TaskData.daily_fbshare_count >= NetConfigManager._shareAwardManager.datas.Count) {
            return false;
        }

        tempOldGold = 0;

        return true;
    }

    //关卡系统----------------

    public void GetViewVideoAward (CallBack_1_bool cb) {

        m_CallBackTag_ViewVideoAward_CallBack = cb;

        // The handler is not cleared by the VIEWVIDEOAWARD response, so it also decides the tips
        // for later video awards.
        SendRequestManager.GetInstance().GetViewVideoAward();
    }

    public void UpdateCurrentPersonAge(string playerid)
    {
        // int.Parse throws if playerid is not numeric. The result arrives as
        // UPDATECURRENTPERSONAGE.
        SendRequestManager.GetInstance().UpdateCurrentPersonage(int.Parse(playerid));
    }

    /// <summary>
    /// Check this before IntOperateLevel, whose indexer throws KeyNotFoundException for levels
    /// without a vote. Stored values are 1 for praise and -1 for trample.
    /// </summary>
    public bool isOperateLevel (string levelid) {
        return GameData.operateLevelDict.ContainsKey(levelid);
    }

    public int IntOperateLevel(string levelid) {
        return GameData.operateLevelDict[levelid];
    }

    public void UploadStoryLevelSettleMent(int levelid, List<DiskStatus> disklist, int life, CallBack_0 cb)
    {
        m_CallBackTag_STORYLEVELSETTLEMENT_CallBack = cb;
        SendRequestManager.GetInstance().StoryLevelSettleMent(levelid, disklist, life);
    }

    //通过玩家关卡
    public void UploadPlayerLevelSettlement(long levelid, List<DiskStatus> disklist, int life, CallBack_0 cb)
    {
        m_CallBackTag_PLAYERLEVELSETTLEMENT_CallBack = cb;
        SendRequestManager.GetInstance().PlayerLevelSettleMent(levelid, disklist, life);
    }

    public void UploadBabelLevelSettlement(int levelid, List<DiskStatus> disklist, int life, CallBack_0 cb)
    {
        m_CallBackTag_BABELLEVELSETTLEMENT_CallBack = cb;
        SendRequestManager.GetInstance().BabelLevelSettleMent(levelid, disklist, life);
    }

    //巴别塔申请进入
    public void UploadBabelLevelStart(CallBack_1_bool cb)
    {
        m_CallBackTag_EXPENDBABELLIFE_CallBack = cb;
        // The handler receives the EXPENDBABELLIFE result, cast to bool, and is then cleared.
        SendRequestManager.GetInstance().ExpendBabelLife();
    }

    //获取过关的关卡装备
    public LevelItemStatus GetPassLevel(enPlayMode_Path _tag, string id)
    {
        // Returns the stored pass record for a level in the given mode, or null if there is none.
        // SkyTower reads the same dictionary as World, and any mode not listed reads the player
        // level dictionary.
        switch (_tag)
        {
            case enPlayMode_Path.World:
                if (GameData.worldLevelItemStatusDict_get.ContainsKey(id))
                {
                    return GameData.worldLevelItemStatusDict_get[id];
                }
                break;
            case enPlayMode_Path.EveryDay:
                if (GameData.recommandLevelItemStatusDict.ContainsKey(id))
                {
                    return GameData.recommandLevelItemStatusDict[id];
                }
                break;
            case enPlayMode_Path.Create:
                if (UserDATAManager.GetInstance().isPassLevel(id))
                {
                    return UserDATAManager.GetInstance().GetPassLevelRecord(id);
                }
                break;
            case enPlayMode_Path.SkyTower:
                if (GameData.worldLevelItemStatusDict_get.ContainsKey(id))
                {
                    return GameData.worldLevelItemStatusDict_get[id];
                }
                break;
            case enPlayMode_Path.Story:
                if (GameData.storyLevelItemStatusDict_get.ContainsKey(id))
                {
                    return GameData.storyLevelItemStatusDict_get[id];
                }
                break;
            default:
                if (GameData.playerLevelItemStatusDict.ContainsKey(id))
                {
                    return GameData.playerLevelItemStatusDict[id];
                }
                break;
        }
        return null;
    }

    //获取通关金币数
    public int GetPassLevelGoldCount(enPlayMode_Path _tag, string id)
    {
        // Returns -1 when no record exists. Otherwise it counts the positive entries in the
        // record's dsList; for example, values [0, 2, 1] give 2.
        LevelItemStatus _status = GetPassLevel(_tag, id);
        if (_status == null)
        {
            return -1;
        }

        List<int> _listdi = GameGetDataTool_.ToInt(_status.dsList);

        int _count = 0;
        for (int i = 0; i < _listdi.Count; i++)
        {
            if (_listdi[i] > 0)
            {
                _count += 1;
            }
        }
        return _count;
    }

    //巴别塔奖励
    public void UploadBabelAward(int id, CallBack_1_bool cb = null)
    {
        m_CallBackTag_UploadBabelAward_CallBack = cb;
        SendRequestManager.GetInstance().GetBabelAward(id);
    }

    //获取剧情关卡数据
    public void GetStoryLevelData(int id, CallBack_1_bool cb)
    {
        m_CallBackTag_GETSTORYLEVELDATA_CallBack = cb;
        SendRequestManager.GetInstance().GetStoryLevelData(id);
    }

    //喜欢,不喜欢剧情关卡
    public void OperateStoryLevel(bool pt, int id, CallBack_1_int cb)
    {
        m_CallBackTag_OPERATESTORYLEVEL_CallBack = cb;
        // Sends 1 for like and -1 for dislike. The response's type is passed to the handler only
        // on success.
        short _pt = 0;
        if (pt)
        {
            _pt = 1;
        }
        else
        {
            _pt = -1;
        }
        SendRequestManager.GetInstance().OperateStoryLevel(id, _pt);
    }

    //获取任务数据
    public void DownloadTaskData(CallBack_1_bool cb)
    {
        m_CallBackTag_GETTASKDATA_CallBack = cb;
        SendRequestManager.GetInstance().GetTaskData();
    }

    //完成游戏任务
    public void FinishGameTask(int id, CallBack_1_bool cb = null)
    {
        Debug.Log("FinishGameTask" + id);
        m_CallBackTag_FINISHGAMETASK_CallBack = cb;

        SendRequestManager.GetInstance().FinishGameTask(id);
    }

    public void UserInviteCode(string code)
    {
        Debug.Log("UserInviteCode");
        SendRequestManager.GetInstance().UserInviteCode(code);
    }

    public void UseRedeemCode(string code)
    {
        Debug.Log("UseRedeemCode");
        SendRequestManager.GetInstance().UseRedeemCode(code);
    }

    public void FacebookLoginCallBack(bool isSuccess, string id) {
        // On success, stores the Facebook id on ServerResponseManager and sends the bind request
        // with the loading overlay open. On failure, closes the overlay and shows a tip.
        if (isSuccess) {

            ServerResponseManager.GetInstance().ed_facebook_id = id;

            FuiController.OpenConnectLoading();
            SendRequestManager.GetInstance().BindFacebook(id);
        }
        else {
            FuiController.CloseConnectLoading();
            FuiController.TipsPop("Facebook login failed!", null);
        }
    }

    //更新金币
    public void UpdateGold(int value,CallBack_1_bool cb)
    {

        m_CallBackTag_UPDATEGOLD_CallBack = cb;
        SendRequestManager.GetInstance().UpdateGold(value);
    }

    //更新生命值
    public void UpdateLife(int count, CallBack_1_bool cb)
    {
        // The handler is appended with +=, so several pending life updates all fire on the next
        // LIFE response. Life is changed locally before uploading, with no clamp; for example,
        // life 3 with count -1 uploads "2".
        m_FlushLife_OverCB += cb;

        JsonData _ja = new JsonData();
        RoleData.life += count;
        _ja[LoadRoleDataType.LIFE.ToString()] = RoleData.life.ToString();
        GameSceneNetManager.GetInstance().UpLoadRoleData(_ja.ToJson(), LoadRoleDataType.LIFE);
    }

    //更新在线时间
    public void UpdateOnLineTime(string msg)
    {
        // Each call chains another delegate that stores its own msg. All chained delegates run in
        // order on a successful response, so the last call's msg ends up in
        // GameData.daily_online_time.
        m_CallBackTag_UPDATEONLINETIME_CallBack += delegate () {
            GameData.daily_online_time = msg;
        };
        Debug.Log("UpdateOnLineTime :" + msg);
        SendRequestManager.GetInstance().UpdateOnlineTime(msg);

    }

	public void WriteFeedback(string content)
	{
		// Only one feedback request runs at a time; the WRITEFEEDBACK response clears the flag.
		if (FuiController.ui_LevelMode.m_WriteFeedbackConnect == true) {
			return;
		}
		FuiController.ui_LevelMode.m_WriteFeedbackConnect = true;
		SendRequestManager.GetInstance ().WriteFeedback (content);

	}

/*-------------------------实验中功能----------------------------*/
    //获取关卡广告奖励
    public void GetLevelAdsAward (CallBack_1_bool cb = null) {

        m_CallBackTag_GETLEVELADSAWARD_CallBack = cb;

        SendRequestManager.GetInstance().GetLevelAdsAward();
    }

    public int LevelAdsCount {
        get {
            // Falls back to 5 when the ads config or its data list is absent; otherwise it returns
            // the number of config entries.
            int v_ = 5;
            if (NetConfigManager.config_leveladsManager != null && NetConfigManager.config_leveladsManager.datas != null) {
                v_ = NetConfigManager.config_leveladsManager.datas.Count;
            }
            
            return v_;
        }
    }
	//YYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYY运营yYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYY
	//返回剩余数量
	public static ShopRefreshInfo CheckShopData(Config_shop _config)
	{
		ShopRefreshInfo _data;
		// Returns the purchase record for a goods id. Its count is reset to 0 when
		// Timestamp.CompareToDate of the stored time reaches once_refreshday. Unknown goods get a
		// new record with count 0 that is not added to GameData.shopRefreshInfo.
		if (GameData.shopRefreshInfo.ContainsKey(_config.goods_id+string.Empty)==false) {
			_data = new ShopRefreshInfo { count = 0 ,time = 0};
		}else{
			_data = GameData.shopRefreshInfo[_config.goods_id+string.Empty];
			if (Timestamp.CompareToDate(_data.time) >= _config.once_refreshday) {
				_data.count = 0;
			}
		}
		return _data;
	}
	public bool GetShopOpen(Config_shop _config)
	{
		// An entry is always open when once_refreshday is below 1 or once_refreshshow is nonzero.
		// Otherwise it closes once the count reaches once_key; for example, once_key "3" with 3
		// purchases returns false. int.Parse throws if once_key is not numeric.
		if (_config.once_refreshday < 1) {
			return true;
		}
		if (_config.once_refreshshow != 0) {
			return true;
		}

		ShopRefreshInfo _data = CheckShopData (_config);
		int _count = _data.count;
		int _key = int.Parse (_config.once_key);

		if (_count >= _key) {
			return false;
		}
		return true;
	}
    //YYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYY界面YYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYY
	//公告数据
	public void GetNotice(CallBack_NoticeList cb = null)
	{
		m_CallBackTag_GETNOTICE_CallBack = cb;
		SendRequestManager.GetInstance().GetNotice();
	}
    //YYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYY界面切换YYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYYY

    public Dictionary<int, int[]> m_CUConfigDic;

    public void InitChangeUIData() {

        // Builds the jump table from c_ChangeUI. Each row's comma-separated Pos becomes an int
        // array under its ID; for example, Pos "1,3,2" gives [1, 3, 2]. A repeated ID makes
        // Dictionary.Add throw, and a non-numeric part makes int.Parse throw.
        m_CUConfigDic = new Dictionary<int, int[]>();

        foreach (c_ChangeUI _config in c_ChangeUI.GetList())
        {
            string[] _posList = _config.Pos.Split(new char[] {','});

            int[] _iList = new int[_posList.Length];

            for (int i = 0; i <_posList.Length; i++) {

                _iList[i] = int.Parse(_posList[i]);
            }

            m_CUConfigDic.Add(_config.ID, _iList);
        }
    }

    public void ChangeUI(int i) {

        // Unknown ids are ignored. InitChangeUIData must have run first, because it creates
        // m_CUConfigDic.
        if (m_CUConfigDic.ContainsKey(i)) {

            ChangeUI(m_CUConfigDic[i]);
        }
    }

    public void ChangeUI(int[] _list) {
        //记录当前位置
		int _thisScene = 0;
		// The current place is recorded as 0 (MainScene, or UIScene with neither mode enabled), 1
		// (level mode) or 2 (create mode) before any switching.
		if (SceneManager.GetActiveScene().name == "MainScene") {
            _thisScene = 0;
		} else if (SceneManager.GetActiveScene().name == "UIScene") {
			if (FuiController.ui_LevelMode.enabled == true) {
                _thisScene = 1;
			} else if (FuiController.ui_CreateMode.enabled == true) {
                _thisScene = 2;
			}
		}

		// The array holds a target, then an optional page and sub-page, and numbers beyond the
		// third are ignored. Example: [1, 3] calls ChangeUI_LevelMode(3) and then
		// ChangeUI_Scene(1, current place). [6] opens the shop, and the scene step then only
		// closes panels. An empty array does nothing.
		if (_list.Length > 0) {
			
			int _id = _list [0];
			bool _isPage = false;
			int _page_1 = 0;
			if (_list.Length > 1) {
				_isPage = true;
				_page_1 = _list [1];
			}
			bool _isPage_2 = false;
			int _page_2 = 0;
			if (_list.Length > 2) {
				_isPage_2 = true;
				_page_2 = _list [2];
			}

            // Targets 1 and 2 need at least a page. With only one number the page switch is
            // skipped, but the scene change below still runs.
            switch (_id) {
			case 1:
				if (_isPage_2) {
					ChangeUI_LevelMode (_page_1,_page_2);
				} else if (_isPage) {
					ChangeUI_LevelMode (_page_1);
				}
                break;
			case 2:
				if (_isPage_2) {
					ChangeUI_CreateMode (_page_1,_page_2);
				} else if (_isPage) {
					ChangeUI_CreateMode (_page_1);
				}
                break;
			case 6:
				FuiController.OpenShopPop();
                break;
			case 7:
				ChangeUI_LevelMode (5);
                break;
			}

			ChangeUI_Scene (_id,_thisScene);
		}

    }

    //最开始 0.启动Scene 1.存储关卡模式Scene 2 编辑器Scene
	private void ChangeUI_Scene (int i, int SceneId) {
		// Switches scenes by target. 0 closes the open mode panel and loads MainScene. 1 loads
		// UIScene in level mode unless the player is already in level mode. 2 loads UIScene in
		// editor mode, but only from level mode. Other targets change no scene, and the five
		// popups below are closed in every case.
		switch (i) {
		case 0:
			if (SceneId == 1) {
				FuiController.ui_LevelMode.Close ();
			} else if (SceneId == 2) {
				FuiController.ui_CreateMode.Close ();
			}

			GameSceneController.ExchangeScene (GameSceneController.SceneTag.MainScene);
            break;
            //一般存储关卡模式
		case 1:
			if (SceneId == 2) {
				FuiController.ui_CreateMode.Close();
				GameUIData.Tag = GameUITag.LevelMode;
				GameSceneController.ExchangeScene (GameSceneController.SceneTag.UIScene);
			} else if (SceneId == 0) {
				GameUIData.Tag = GameUITag.LevelMode;
				GameSceneController.ExchangeScene (GameSceneController.SceneTag.UIScene);
			}

            break;
        //编辑器
        case 2:
			if (SceneId == 1) {
				FuiController.ui_LevelMode.Close ();
				GameUIData.Tag = GameUITag.EditorMode;
				GameSceneController.ExchangeScene (GameSceneController.SceneTag.UIScene);
			}

            break;
        default:
            break;
        }

        FuiController.ui_EditorUpload.OnClosePanel();
        FuiController.ui_SavePop.OnClosePanel();
        FuiController.ui_Config.OnClosePanel();
        FuiController.ui_PlayerInfo.OnClosePanel();
        FuiController.ui_LevelInfo.OnClosePanel();
    }

    private void ChangeUI_LevelMode(int i) {
        
        FuiController.ui_LevelMode.ChangeUI_Main(i);
    }
	private void ChangeUI_LevelMode(int a,int b) {
        
		FuiController.ui_LevelMode.ChangeUI_Main(a,b);
	}

    private void ChangeUI_CreateMode(int i) {

        FuiController.ui_CreateMode.ChangeUI_Main(i);
    }
	private void ChangeUI_CreateMode(int a,int b) {

		FuiController.ui_CreateMode.ChangeUI_Main(a,b);
	}

    //获取时间到下一点的时间
    public void InitLifeTime(){

        // Reads the stamina cap and the per-point interval from activity config. activity_period
        // is multiplied by 1000 to give milliseconds; for example, 600 becomes 600000. If the
        // entry is absent, the defaults below stay.
        Config_activityCondition _cac = NetConfigManager.config_activityConditionManager.GetData(8005003);
        if (_cac != null)
        {
            m_LifeTime_ServerMaxLife = _cac.activity_count;
            m_LifeTime_ServerIntervalTime = _cac.activity_period * 1000;
        }
    }

    /// <summary>
    /// Defaults until InitLifeTime runs: one point every 20000 ms, up to 30 points.
    /// </summary>
    long m_LifeTime_ServerIntervalTime = 20000;
    int m_LifeTime_ServerMaxLife = 30;

    long m_LifeTime_ServerTime;
    /// <summary>
    /// True while LifeCounter runs; CutDownLife starts a new counter only when this is false.
    /// </summary>
    bool m_LifeTime_CounterRunning;
    //一次体力
    public void CutDownLife(CallBack_1_bool overcb = null) {

        // Replaces any pending LIFE handler with overcb. Once server time arrives, one point is
        // taken, and a counter starting from zero elapsed time is started if none is running.
        m_FlushLife_OverCB = overcb;

        GetServerTime(delegate (long time) {

            FlushLife(-1,time,false);

            if (!m_LifeTime_CounterRunning)
            {
                StartLifeCounter(0);
            }
        });
    }

    //体力时间到后恢复体力
    public void RecoverLife()
    {
        // Stops any running counter so two never run at once, then fetches server time and
        // recomputes regained points in RecoverLifeCount.
        if(m_LifeTimeCounter != null) {
            StopCoroutine(m_LifeTimeCounter);
            m_LifeTime_CounterRunning = false;
        }

        GetServerTime(RecoverLifeCount);
    }

    void RecoverLifeCount(long time) {

        m_LifeTime_ServerTime = time;

        // Points regained since RoleData.lifetime are the whole intervals of elapsed server time,
        // and the remainder seeds the counter. Example: interval 20000 and 65000 ms elapsed give 3
        // points and a counter starting 5000 ms into the next point. When any point is gained,
        // FlushLife also moves lifetime to the current time.
        long _count = (time - RoleData.lifetime) / m_LifeTime_ServerIntervalTime;
        long _lifetime = (time - RoleData.lifetime) % m_LifeTime_ServerIntervalTime;

        FlushLife((int)_count, m_LifeTime_ServerTime, _count>0);

        StartLifeCounter(_lifetime);
    }

    //30点体力 3个体力图标 数值用点数 ui需要除以10 然后 显示3格(30/10)
    //解决请求服务器问题更新生命和本地计时 决定是否继续计时
    bool m_LifeTimeBreak;

    /// <summary>
    /// Pending handler for the next LIFE upload response: CutDownLife replaces it and UpdateLife
    /// appends to it.
    /// </summary>
    CallBack_1_bool m_FlushLife_OverCB;

    void FlushLife (int value ,long netTime, bool updatetime = false) {
        
        m_LifeTime_ServerTime = netTime;
        // Taken before life changes. If the player was full, or updatetime is set, and life ends
        // below the cap, lifetime moves to netTime and is uploaded too, so regeneration counts
        // from now.
        bool _forceUpdateLifeTime = (RoleData.life >= m_LifeTime_ServerMaxLife) || updatetime;

        // Losses are clamped at 0. Gains apply only while below the cap and are clamped at it; for
        // example, cap 30 and life 28 plus 3 gives 30.
        if (value < 0)
        {
            RoleData.life = Mathf.Clamp(RoleData.life + value, 0, RoleData.life);
        }
        else {
            if(RoleData.life< m_LifeTime_ServerMaxLife) {
                RoleData.life = Mathf.Clamp(RoleData.life + value, 0, m_LifeTime_ServerMaxLife);
            }
        }

        if (RoleData.life < m_LifeTime_ServerMaxLife)
        {
            
            if (_forceUpdateLifeTime)
            {
                RoleData.lifetime = netTime;
            }

            CutDownLife_Down(_forceUpdateLifeTime);
        }
        else {

            // At or above the cap, only life is uploaded and lifetime stays as it was.
            CutDownLife_Up();
        }

        FuiController.ui_CreateMode.FlushRes();
        FuiController.ui_LevelMode.FlushRes();

    }

    void CutDownLife_Up() {

        JsonData _ja = new JsonData();

        _ja[LoadRoleDataType.LIFE.ToString()] = RoleData.life.ToString();
        GameSceneNetManager.GetInstance().UpLoadRoleData(_ja.ToJson(), LoadRoleDataType.LIFE);
    }


    /// <summary>
    /// Uploads life, and when b is set also uploads lifetime as a second, separate request.
    /// </summary>
    void CutDownLife_Down(bool b) {

        JsonData _ja = new JsonData();

        _ja[LoadRoleDataType.LIFE.ToString()] = RoleData.life.ToString();
        GameSceneNetManager.GetInstance().UpLoadRoleData(_ja.ToJson(), LoadRoleDataType.LIFE);
        if (b) {
            _ja = new JsonData();
            _ja[LoadRoleDataType.LIFETIME.ToString()] = RoleData.lifetime.ToString();
            GameSceneNetManager.GetInstance().UpLoadRoleData(_ja.ToJson(), LoadRoleDataType.LIFETIME);
        }
    }


    IEnumerator m_LifeTimeCounter;

    public bool StartLifeCounter (long startTime) {

        Debug.Log("Life : " + RoleData.life);

        // Below the cap, starts the per-second counter and returns true. At the cap, hides the
        // timer and returns false. The coroutine is kept in m_LifeTimeCounter so that RecoverLife
        // can stop it.
        if (RoleData.life < m_LifeTime_ServerMaxLife)
        {

            m_LifeTimeCounter = LifeCounter(startTime, m_LifeTime_ServerIntervalTime);
            StartCoroutine(m_LifeTimeCounter);

            return true;
        }
        else {
            SetUILiftTimeValue(0,false);

            return false;
        }

    }

    public void SetUILiftTimeValue(long _runtimeTime,bool vis) {
        if (vis)
        {
            // Shows the time left until the next point as MM:SS followed by +1. Example: interval
            // 20000 with 5000 ms elapsed leaves 15000 ms, shown as 00:15 +1; interval 600000 with
            // 0 elapsed shows 10:00 +1.
            int _runtimeTime_Second = (int)((m_LifeTime_ServerIntervalTime - _runtimeTime) / 1000);
            int _runtimeTime_Minute = _runtimeTime_Second / 60;
            _runtimeTime_Second %= 60;

            string _str = string.Format("{0:D2}:{1:D2} +1", _runtimeTime_Minute, _runtimeTime_Second);

            FuiController.ui_LevelMode.SetLifeTime(_str, vis);
            FuiController.ui_CreateMode.SetLifeTime(_str, vis);
        }
        else
        {
            FuiController.ui_LevelMode.SetLifeTime(string.Empty, vis);
            FuiController.ui_CreateMode.SetLifeTime(string.Empty, vis);
        }
        
    }

    IEnumerator LifeCounter(long startTime, long intervalTime) {

        // Counts elapsed time in 1000 ms steps from startTime and updates the label each second.
        // When elapsed time reaches the interval, it hides the label, clears the running flag and
        // calls RecoverLife. RecoverLife recomputes points from server time and starts a new
        // counter if life is still below the cap.
        m_LifeTime_CounterRunning = true;

        long runtimeTime = startTime;
        while (true) {

            if (runtimeTime < intervalTime)
            {
                yield return new WaitForSeconds(1);
                runtimeTime += 1000;

                SetUILiftTimeValue(runtimeTime, true);
            }
            else {

                SetUILiftTimeValue(0, false);

                m_LifeTime_CounterRunning = false;
                RecoverLife();

                yield break;
            }
        }

    }

    void OnApplicationPause(bool pause)
    {
        // Does nothing before a player uuid is known. On resume, stamina is recomputed from server
        // time, which covers the time the app spent paused.
        if(RoleData.uuid==null || RoleData.uuid == string.Empty) {
            return;
        }

        if (!pause)
        {

            RecoverLife();
        }
    }



    /// <summary>
    /// Handler passed to CheckLocalData; FlushLocalTime calls it and then clears it.
    /// </summary>
    private CallBack_0 m_CheckLocalData_CallBack;


    public System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binary = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();



    /// <summary>
    /// Per-user cache of levels and level words, saved and loaded with the BinaryFormatter above.
    /// </summary>
    public LocalSaveData m_LocalSaveData = new LocalSaveData();
    public void SaveAllLocalData()
    {
        // Writes m_LocalSaveData to persistentDataPath/<uuid>/LocalData/localdata.save, creating
        // the folder first, so each player's file sits under their own uuid.
        string _path = Application.persistentDataPath + "/" + RoleData.uuid + "/LocalData/";
        string _path2 = _path + "localdata.save";

        if (!System.IO.Directory.Exists(_path))
        {
            System.IO.Directory.CreateDirectory(_path);
        }

        System.IO.FileStream fs;

        if (System.IO.File.Exists(_path2))
        {
            fs = System.IO.File.OpenWrite(_path2);
        }
        else {
            fs = System.IO.File.Create(_path2);
        }

        binary.Serialize(fs, m_LocalSaveData);

        fs.Close();
    }

    public void ReadAllLocalData(CallBack_0 cb = null)
    {
        // Loads the same per-user file. An absent file or a failed deserialize gives a new empty
        // LocalSaveData, and the error is logged. cb runs in every case, so the init chain always
        // continues.
        string _path = Application.persistentDataPath + "/" + RoleData.uuid + "/LocalData/";
        string _path2 = _path + "localdata.save";

        if (!System.IO.Directory.Exists(_path))
        {
            System.IO.Directory.CreateDirectory(_path);
        }

        System.IO.FileStream fs;

        if (System.IO.File.Exists(_path2))
        {
            fs = new System.IO.FileStream(_path2, System.IO.FileMode.Open);
            
            try
            {
                m_LocalSaveData = (LocalSaveData)binary.Deserialize(fs);
            }
            catch (Exception e) {
                Debug.LogError(e);
                m_LocalSaveData = new LocalSaveData();
            }

            fs.Close();
        }
        else {
            m_LocalSaveData = new LocalSaveData();
        }

        if (cb != null)
        {
            cb();
        }
    }

    public void FlushLocalTime(long nettime)
    {
        // Starts a new hourly period. The period start is local UTC milliseconds since 1970, and
        // m_DValue_Net is the time left until the next whole hour. Example: start 7200500 gives
        // (7200500 / 3600000 + 1) * 3600000 = 10800000, so 3599500 ms. It then saves, starts
        // StartTimeCount, and runs and clears the CheckLocalData handler.
        m_LocalSaveData.m_InitTime_Net = nettime;
        System.DateTime DateTime1970 = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);

        System.TimeSpan ts = System.DateTime.UtcNow - DateTime1970;
        m_LocalSaveData.m_InitTime_Local = System.Convert.ToInt64(ts.TotalMilliseconds);

        Debug.Log("m_InitTime_Local : " + m_LocalSaveData.m_InitTime_Local);

        m_LocalSaveData.m_InitTime_Net = m_LocalSaveData.m_InitTime_Local;

        long _everyHour = ((m_LocalSaveData.m_InitTime_Net / (1000*3600))+1) * (1000*3600);
        m_LocalSaveData.m_DValue_Net = _everyHour - m_LocalSaveData.m_InitTime_Net;

        SaveAllLocalData();
        StartCoroutine(StartTimeCount());

        if (m_CheckLocalData_CallBack != null)
        {
            m_CheckLocalData_CallBack();
        }
        m_CheckLocalData_CallBack = null;
    }

    public void CheckLocalData(CallBack_0 overCb)
    {
        // The handler is kept until FlushLocalTime runs after the server time arrives.
        m_CheckLocalData_CallBack = overCb;
        GetServerTime(CheckLocalData);
    }

    public void CheckLocalData(long nettime) {
        // If more time has passed since the period start than the period's length, the cached
        // levels and words are cleared; either way a new period starts. Example: start 0, length
        // 3599500 and server time 4000000 clear the cache.
        if (nettime - m_LocalSaveData.m_InitTime_Net > m_LocalSaveData.m_DValue_Net) {
            m_LocalSaveData.Clear();
            FlushLocalTime(nettime); 
        }
        else {
            FlushLocalTime(nettime);
        }
    }

    IEnumerator StartTimeCount ()
    {
        // Checks once a minute whether the current hourly period has run out. When it has, it
        // calls CheckLocalData(null), which resolves to the handler overload and requests server
        // time again, and then stops. The next FlushLocalTime starts a new loop.
        bool b = true;
        System.DateTime DateTime1970 = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
        while (b) {
            

            System.TimeSpan ts = System.DateTime.UtcNow - DateTime1970;
            long tempLocaltime = System.Convert.ToInt64(ts.TotalMilliseconds);
            long tempDvalue = tempLocaltime - m_LocalSaveData.m_InitTime_Local;

            Debug.Log(tempDvalue + "_" + m_LocalSaveData.m_DValue_Net);

            if (tempDvalue >= m_LocalSaveData.m_DValue_Net)
            {
                CheckLocalData(null);
                b = false;
                yield break;
            }
            yield return new WaitForSeconds(60);
            
        }
    }

	protected IEnumerator m_ShopAdCounter;
    protected CallBack_1_string m_ShopAdTextCallBack;
    protected CallBack_0 m_ShopAdOver;

    public void FlushShopAdCounter() {

        // The shop ad countdown runs only while fewer than 6 shop ads were watched today. At 6 or
        // more, the shop is refreshed instead.
        bool b = GameData.TaskData.daily_shop_ads < 6;

        if (m_ShopAdCounter != null) {
            StopCoroutine(m_ShopAdCounter);
            m_ShopAdCounter = null;
        }
        if (!b)
        {
            FuiCreateModeManager.FlushShopData();
        } else {

            long start = GameData.shop_ads_time;
            long now = Timestamp.GetNowTimestamp(false);
            // Counts from the stored ad time toward 300 units past it; the coroutine adds 1 to now
            // for each second that passes.
            long target = 300;
            StartCoroutine(ShopAdCounter(start, now, target));
        }
    }

    protected IEnumerator ShopAdCounter(long p_start, long p_now, long p_target) {

        // Each second increments _now. While now minus start stays at or below the target, the
        // text handler gets the elapsed value. Once it exceeds the target, FlushShopAdCounter runs
        // again and this loop ends. Example: start 1000 and now 1200 report 201, 202 and so on,
        // and the loop ends on the 101st second when the gap reaches 301.
        long _start = p_start;
        long _now = p_now;
        long _target = p_target;

        while (true)
        {

            yield return new WaitForSeconds(1);
            _now += 1;

            long wait = _now - _start;

            if(wait > _target)
            {
                FlushShopAdCounter();
                yield break;
            } else {
                if (m_ShopAdTextCallBack != null) {
                    m_ShopAdTextCallBack(RoseTool.LongToTime(wait));
                }
                
            }
        }
        
    }

    public void AddItemForTemp (string _tag, Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all> datadic) {

        // Merges a batch of ranking rows into the group for _tag, creating the group if needed.
        // Dictionary.Add throws on an id already in the group, so a row must be removed before it
        // is added again.
        if (m_AllTempItem.ContainsKey(_tag))
        {
            Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all>_dic = m_AllTempItem[_tag];

            foreach (KeyValuePair<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all> item in datadic)
            {
                _dic.Add(item.Key, item.Value);
            }
        }
        else
        {
            Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all> _dic = new Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all>();

            foreach (KeyValuePair<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all> item in datadic)
            {
                _dic.Add(item.Key, item.Value);
            }

            m_AllTempItem.Add(_tag, _dic);
        }

    }

    public void AddItemForTemp (string _tag , long id, Spy.Z_Ranking.SUI_ranking_ban_paiming_all data) {
        
        // Adds one row to the group for _tag, creating the group if needed; an id already in that
        // group makes Add throw.
        if (m_AllTempItem.ContainsKey(_tag))
        {
            Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all> _dic = m_AllTempItem[_tag];
            _dic.Add(id, data);
        }
        else {
            Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all> _dic = new Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all>();
            _dic.Add(id, data);
            m_AllTempItem.Add(_tag, _dic);
        }
    }

    public void RemoveItemForTemp(string _tag,List<long> datalist)
    {
        // Removing from a tag that has no group is ignored, and ids not in the group are skipped
        // by Dictionary.Remove.
        if (m_AllTempItem.ContainsKey(_tag) == false)
            return;

        Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all> _dic = m_AllTempItem[_tag];

        for (int i = 0; i < datalist.Count; i++) {
            _dic.Remove(datalist[i]);
        }
    }

    public void RemoveItemForTemp(string _tag,long data)
    {
        if (m_AllTempItem.ContainsKey(_tag) == false)
            return;

        Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all> _dic = m_AllTempItem[_tag];

        _dic.Remove(data);
    }

    public void RemoveItemForTemp(string _tag) {

        if (m_AllTempItem.ContainsKey(_tag) == false)
            return;

        m_AllTempItem.Remove(_tag);
    }

    public void FlushItemForTemp(string _tag,List<long> datalist ,CallBack_LevelDataItem cb)
    {
        // Calls cb for each listed id found in the _tag group, in list order. A tag with no group
        // does nothing.
        if (m_AllTempItem.ContainsKey(_tag) == false)
            return;

        Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all> _dic = m_AllTempItem[_tag];

        for (int i = 0; i < datalist.Count; i++)
        {
            if (_dic.ContainsKey(datalist[i]))
            {
                cb(_dic[datalist[i]]);
            }
        }
    }

    public void FlushItemForTemp(string _tag, long data, CallBack_LevelDataItem cb)
    {
        if (m_AllTempItem.ContainsKey(_tag) == false)
            return;

        Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all> _dic = m_AllTempItem[_tag];

        if (_dic.ContainsKey(data))
        {
            cb(_dic[data]);
        }
    }

    public void FlushItemForTemp(List<long> datalist, CallBack_LevelDataItem cb)
    {

        // Searches every group, so a level shown in several lists is refreshed in each one.
        foreach (KeyValuePair<string, Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all>> item in m_AllTempItem)
        {
            Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all> _dic = item.Value;
            for (int i = 0; i < datalist.Count; i++)
            {
                if (_dic.ContainsKey(datalist[i]))
                {
                    cb(_dic[datalist[i]]);
                }
            }
        }
    }

    public void FlushItemForTemp(long data, CallBack_LevelDataItem cb)
    {

        // Calls cb once for each group that holds the level id.
        foreach (KeyValuePair<string, Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all>> item in m_AllTempItem)
        {
            Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all> _dic = item.Value;
            if (_dic.ContainsKey(data))
            {
                cb(_dic[data]);
            }
        }
    }

    /// <summary>
    /// Cache of ranking-list UI rows keyed by tag and then by level id. Responses such as
    /// evaluations and new level words use it to update rows that are already on screen.
    /// </summary>
    public Dictionary<string , Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all>> m_AllTempItem = new Dictionary<string, Dictionary<long, Spy.Z_Ranking.SUI_ranking_ban_paiming_all>>();

    public void DownloadAndInitAllData() {
        // First-login data chain. Each step starts the next from its callback, in this order:
        // activity data, task data, friends, local save, time check, runtime data, then
        // Init_LocalData. If activity or task data fails, the chain stops after logging and no
        // later step runs.
        Debug.Log("FirstInit : 开始下载");
        FuiController.OpenConnectLoading();
        DownloadInit_ActivetyData();
    }

    //2.下载活动数据
    void DownloadInit_ActivetyData() {
        Debug.Log("FirstInit : 下载活动信息");
        DownloadRoleActivetyData(delegate (bool b) {
            if (b)
            {
                DownloadInit_TaskData();
            }
            else
            {
                Debug.LogError("下载活动信息失败");
            }
        });
    }

    //3.下载任务信息
    void DownloadInit_TaskData() {

        Debug.Log("FirstInit : 下载任务信息");

        DownloadTaskData(delegate (bool b) {
            if (b)
            {
                DownloadInit_Friends();
            }
            else
            {
                Debug.LogError("下载任务信息失败");
            }
        });
    }

    //4.下载好友信息
    void DownloadInit_Friends() {


        Debug.Log("FirstInit : 下载好友信息");

        FuiController.ui_LevelMode.InitFriends_GetData(delegate () {
            DownloadInit_LocalData();
        });
    }

    //5.读取本地信息
    void DownloadInit_LocalData() {
        Debug.Log("FirstInit : 读取本地信息");

        // The local save must be loaded before CheckLocalData, which compares server time with the
        // saved period start.
        ReadAllLocalData(delegate () {
            DownloadInit_ServerTime();
        });
    }

    //6.校对服务器时间
    void DownloadInit_ServerTime()
    {
        Debug.Log("FirstInit : 校对本地时间");
        CheckLocalData(delegate () {
            DownloadInit_InitDataManager();
        });
        
    }

    //7.刷新界面
    void DownloadInit_InitDataManager()
    {
        Debug.Log("FirstInit : 初始化运行数据");

        // Runs only after the local save is loaded and the hourly period is checked.
        UserDATAManager.InitData();

        Init_LocalData();
    }

    void Init_LocalData() {

		// An ads_switch of 1 turns ads on; any other value turns them off.
		GameGate.AdOpen = (ServerConfig.ads_switch==1);

        GetInstance().InitChangeUIData();

        FuiController.ui_Email.FlushNotice();

        FuiController.ui_LevelMode.InitHuoDongTitle();
        FuiController.ui_LevelMode.InitLoginAward();

        FuiController.ui_LevelMode.InitHuodong_Share();
        FuiController.ui_LevelMode.InitHuodong_ViewVideo();
        FuiController.ui_LevelMode.FLushHuodong_RecommendUI();

        FuiController.ui_LevelMode.FlushTask(true);
        FuiController.ui_LevelMode.FlushTTTData();
        FuiController.ui_LevelMode.InitHuodong_Code();
        FuiController.ui_LevelMode.InitHuodong_Re();
        FuiController.ui_Email.FlushEmail();
        // InitLifeTime runs before RecoverLife so that regeneration uses the configured interval
        // and cap rather than the defaults.
        InitLifeTime();
        RecoverLife();

        FuiController.ui_LevelMode.InitStoryAd();
        
        FuiFirstScreen.GetInstance().EnterGame(true);

        // Adds a new OnLineTimeCounter to this GameObject each time this runs.
        gameObject.AddComponent<OnLineTimeCounter>().InvokeCounter();

        FuiController.CloseConnectLoading();

        FuiController.GetInstance().gameObject.AddComponent<TeachManager>().Init();

        ShowRewardVideo(true);
    }

    //弹出elva
    public static void ShowElva(string p_playerName,
                                string p_playerUid,
                                string p_serverId,
                                string p_showConversationFlag)
    {
    }

    public static void ShowRewardVideo(bool p_fetch = false)
    {
        // The lambdas read the static fields when the video ends, so handlers bound later with
        // BindShowRewardVideoCallBack still apply.
        Ads.RewardVideo.Show(p_fetch, () => ShowRewardVideo_CallBack_complete(), () => ShowRewardVideo_CallBack_failed());
    }

    public static void ShowInsertAd() {
    }

    #region 视频广告回调

    /// <summary>
    /// 视频广告成功回调
    /// </summary>
    public static CallBack_0 ShowRewardVideo_CallBack_complete;

    /// <summary>
    /// 视频广告未完成回调
    /// </summary>
    public static CallBack_0 ShowRewardVideo_CallBack_incomplete;

    /// <summary>
    /// 视频广告失败回调
    /// </summary>
    public static CallBack_0 ShowRewardVideo_CallBack_failed;

    public static void BindShowRewardVideoCallBack(CallBack_0 _scb, CallBack_0 _fcb)
    {
        // Success is bound to _scb, and incomplete and failed are both bound to _fcb. Each also
        // gets a step that closes the loading overlay. With null handlers, only the overlay step
        // remains. Delegates are immutable, so the += on incomplete and on failed build separate
        // combined delegates and the closing step runs once for each.
        ShowRewardVideo_CallBack_complete = _scb;
        ShowRewardVideo_CallBack_incomplete = _fcb;
        ShowRewardVideo_CallBack_failed = _fcb;
        ShowRewardVideo_CallBack_complete += delegate ()
        {
			FuiController.CloseSLoading();
        };
        ShowRewardVideo_CallBack_incomplete += delegate ()
        {
			FuiController.CloseSLoading();
        };
        ShowRewardVideo_CallBack_failed += delegate ()
        {
			FuiController.CloseSLoading();
        };
    }

    #endregion
}
