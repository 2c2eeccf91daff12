/*
 * Turns server replies into client state and passes each reply on to listeners.
 * ReturnDataCalculation registers one Response handler with ProtoManager for a fixed set of
 * protocol ids in Start, removes the same set in OnDestroy, and also listens to HttpConnect's HTTP
 * replies. Each handler casts the reply to its concrete type, parses any JSON with LitJson, and
 * writes the result into the static stores RoleData, GameNetData and GameData. It then raises
 * RespEvent with the protocol id and a result object chosen per case, while static callbacks let
 * email and player screens react directly. The same file defines request and response messages
 * whose Serialize and Deserialize calls must keep a fixed field order, plus a Timestamp helper for
 * Unix-epoch conversions.
 */
using FairyGUI;
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace ZENDENOR
{
    /// <summary>
    /// Scene component that acts as the central reply handler. Other code reaches it through
    /// GetInstance and subscribes to RespEvent to learn when a protocol reply has been applied to
    /// the static game state.
    /// </summary>
    public class ReturnDataCalculation : MonoBehaviour
    {

        /// <summary>
        /// Set in Awake, so GetInstance returns null until some instance has woken. If several
        /// instances exist, it returns the one that woke last.
        /// </summary>
        private static ReturnDataCalculation instance;

        /// <summary>
        /// Listener signature: the protocol id of the reply, plus a result whose runtime type
        /// depends on the protocol (bool, long[], a Resp subclass, a list, or null).
        /// </summary>
        public delegate void RespDelegate(int type, object parameter);
        /// <summary>
        /// Invoked at the end of both Response and HttpResponse with no null check. At least one
        /// subscriber must therefore be attached before any registered reply arrives.
        /// </summary>
        public RespDelegate RespEvent;

        /// <summary>
        /// Raised once per AnalysisEmailJson call, after all parsed emails have been added to
        /// GameNetData.
        /// </summary>
        public static Action emailAddCallback;
        /// <summary>
        /// Raised on ACK_EMAIL_DELETE, before RespEvent fires for that reply.
        /// </summary>
        public static Action emailDeleteCallback;
        /// <summary>
        /// Receives another player's data right after it has been stored in
        /// GameNetData.otherRoleDict. It fires only when parsing succeeds.
        /// </summary>
        public static Action<OtherRoleData> otherRoleCallback;

        public Dictionary<long, string> LevelCache = new Dictionary<long, string>();
        /// <summary>
        /// Replaced in DownloadRoleData with the keys of the uploaded-level record. It stays as is
        /// when that record is empty.
        /// </summary>
        public List<string> my_level = new List<string>();

        public static ReturnDataCalculation GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Publishing the instance in Awake means scripts can find it in their own Start, before
        /// this component subscribes to the network events.
        /// </summary>
        private void Awake()
        {
            instance = this;
        }

        /// <summary>
        /// Subscribes in Start rather than Awake, so ProtoManager.Instance and HttpConnect's
        /// instance must already exist by the time this object starts. Every id registered here
        /// must also appear in OnDestroy.
        /// </summary>
        private void Start()
        {
            // HTTP replies come through a separate event and are routed to HttpResponse, not to
            // Response.
            NetFrame.HttpConnect.GetInstance().HttpRespEvent += HttpResponse;

            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.ACK_EMAIL_DELETE, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.ACK_FIND_OTHER_PLAYER_DATA, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.ACK_GET_TIME, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.ACK_EMAIL_SEND, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.ACK_EMAIL_RECEIVE, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.DOWNLOAD_FRIENDLIST_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.DOWNLOAD_LEVEL_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.UPLOADLEVELDATA_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.WORLDCHAT_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.UPLOAD_ROLE_DATA_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.WRITE_LEVEL_WORDS_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.DOWNLOAD_LEVEL_WORDS_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.GET_ACCESSORY_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.READ_EMAIL_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.DELETE_FRIEND_VALIDATION_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.OPENTHELEVEL_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.SAVELEVEL_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.SEARCHLEVEL_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.REMOVELOCALLEVEL_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_PRAISE_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_DEATH_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_NO_SOLUTION_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_CHALLENGE_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.DOWNLOAD_RANK_VELOCITY_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.GET_TIME_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.DOWNLOAD_LEVEL_RECOMMEND_RESP, Response);
            ProtoManager.Instance.AddRespDelegate((int)NetworkProtocol.ACK_FRIEND_VALIDATION, Response);
        }

        /// <summary>
        /// Removes exactly the handlers added in Start. An id left out here would keep delivering
        /// replies to this destroyed component's Response.
        /// </summary>
        private void OnDestroy()
        {
            NetFrame.HttpConnect.GetInstance().HttpRespEvent -= HttpResponse;

            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.ACK_EMAIL_DELETE, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.ACK_FIND_OTHER_PLAYER_DATA, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.ACK_GET_TIME, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.ACK_EMAIL_SEND, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.ACK_EMAIL_RECEIVE, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.DOWNLOAD_FRIENDLIST_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.DOWNLOAD_LEVEL_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.UPLOADLEVELDATA_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.WORLDCHAT_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.UPLOAD_ROLE_DATA_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.DOWNLOAD_LEVEL_WORDS_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.WRITE_LEVEL_WORDS_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.GET_ACCESSORY_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.READ_EMAIL_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.DELETE_FRIEND_VALIDATION_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.OPENTHELEVEL_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.SAVELEVEL_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.SEARCHLEVEL_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.REMOVELOCALLEVEL_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_PRAISE_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_DEATH_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_NO_SOLUTION_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_CHALLENGE_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.DOWNLOAD_RANK_VELOCITY_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.GET_TIME_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.DOWNLOAD_LEVEL_RECOMMEND_RESP, Response);
            ProtoManager.Instance.DelRespDelegate((int)NetworkProtocol.ACK_FRIEND_VALIDATION, Response);
        }


        /// <summary>
        /// Dispatches every ProtoManager reply. Each case casts r to the concrete Resp type for its
        /// protocol and may update shared static state. Every path that finishes without an
        /// exception calls RespEvent once with the protocol id and the chosen parameter.
        /// </summary>
        private void Response(Resp r)
        {

            // Stays null for the cases that set no result, such as delete, friend list, email
            // receive, world chat, level words and recommend. ACK_GET_TIME is registered but has
            // no case, so it also reports null. Listeners in those cases must read GameNetData
            // instead.
            object parameter = null;

            switch (r.GetProtocol())
            {
                case (int)NetworkProtocol.ACK_EMAIL_DELETE:
                    Debug.Log("删除邮件成功！");
                    if (emailDeleteCallback != null)
                    {
                        emailDeleteCallback();
                    }
                    break;
                case (int)NetworkProtocol.ACK_FIND_OTHER_PLAYER_DATA:
                    // The same protocol carries both the player's own data and another player's.
                    // For the player's own data, RoleData is filled and the parameter stays null.
                    // For another player, the parsed OtherRoleData is passed on, or null when
                    // parsing failed.
                    if (((DownloadRoleDataResp)r).isSelf)
                        DownloadRoleData(r);
                    else
                    {
                        OtherRoleData otherRoleData = DownloadOtherRoleData(r);
                        parameter = otherRoleData;

                    }

                    break;
                case (int)NetworkProtocol.UPLOAD_ROLE_DATA_RESP:
                    UploadRoleDataResp data = (UploadRoleDataResp)r;
                    int[] parameters = { data.status, data.type };
                    // Listeners get the whole UploadRoleDataResp and read its status and type
                    // fields themselves.
                    parameter = data;
                    break;
                case (int)NetworkProtocol.DOWNLOAD_FRIENDLIST_RESP:
                    DownloadFriendList(r);
                    break;
                case (int)NetworkProtocol.ACK_EMAIL_SEND:
                    SendEmail(r);
                    // SendEmail first updates counters and shows a tip, then the raw status is
                    // handed to listeners.
                    parameter = ((SendEmailResp)r).status;
                    break;
                case (int)NetworkProtocol.ACK_EMAIL_RECEIVE:
                    ReceiveEmail(r);
                    break;
                case (int)NetworkProtocol.DOWNLOAD_LEVEL_RESP:
                    parameter = DownloadLevelData(r);
                    break;
                case (int)NetworkProtocol.UPLOADLEVELDATA_RESP:
                    UploadLevelDataResp uploadLevelDataResp = (UploadLevelDataResp)r;
                    parameter = uploadLevelDataResp;
                    // The reply object is passed on as the parameter. UploadLevelData itself has
                    // no body.
                    UploadLevelData(uploadLevelDataResp);
                    break;
                case (int)NetworkProtocol.WORLDCHAT_RESP:
                    WorldChat(r);
                    break;
                case (int)NetworkProtocol.WRITE_LEVEL_WORDS_RESP:
                    WriteLevelWordsResp writeLevelWordsResp = (WriteLevelWordsResp)r;
                    // A status of 1 becomes true. Any other value becomes false.
                    parameter = writeLevelWordsResp.status == 1;
                    break;

                case (int)NetworkProtocol.DOWNLOAD_LEVEL_WORDS_RESP:
                    DownloadLevelWordsResp downloadLevelWordsResp = (DownloadLevelWordsResp)r;
                    DownloadLevelWords(downloadLevelWordsResp.jsonString, downloadLevelWordsResp.level_id);
                    break;

                case (int)NetworkProtocol.GET_ACCESSORY_RESP:
                    GetAccessoryResp getAccessoryResp = (GetAccessoryResp)r;
                    // On success, the returned items are applied to RoleData. On failure, the
                    // email screen is refreshed instead, and any exception from that refresh is
                    // dropped so that RespEvent still fires.
                    if (getAccessoryResp.status)
                    {
                        GetAccessory(getAccessoryResp);
                    }
                    else
                    {
                        try
                        {
                            FuiController.ui_Email.FlushEmail();
                        }
                        catch { }
                    }
                    // Listeners receive the whole reply, including its status, whether or not it
                    // succeeded.
                    parameter = getAccessoryResp;
                    break;

                case (int)NetworkProtocol.READ_EMAIL_RESP:
                    ReadEmailResp readEmailResp = (ReadEmailResp)r;
                    if (readEmailResp.status)
                    {
                        ReadEmail(readEmailResp);
                    }

                    parameter = readEmailResp;
                    break;

                case (int)NetworkProtocol.DELETE_FRIEND_VALIDATION_RESP:
                    DeleteFriendResp deleteFriendResp = (DeleteFriendResp)r;
                    // A deleted friend reports the result of removing the uid locally, which is
                    // false if the uid was not in the list. A status other than 1 reports false
                    // without touching the list.
                    if (deleteFriendResp.status == 1)
                    {
                        parameter = DeleteFriend(deleteFriendResp.target_uid);
                    }
                    else
                        parameter = false;
                    break;

                case (int)NetworkProtocol.OPENTHELEVEL_RESP:

                    OpenTheLevelResp openTheLevelResp = (OpenTheLevelResp)r;
                    parameter = openTheLevelResp.status == 1;
                    // Only a successful reply replaces the upload record and checks task 10.
                    // Listeners get true or false.
                    if (openTheLevelResp.status == 1)
                    {
                        RoleData.uploadLevelRecord = openTheLevelResp.record;
                        JudgeTask.GetInstance().JudgeTaskIsFinish(10);
                    }
                    break;
                case (int)NetworkProtocol.SAVELEVEL_RESP:
                    SaveLevelResp saveLevelResp = (SaveLevelResp)r;
                    // Listeners receive a small value object holding only the two ids. The record
                    // is not included.
                    SaveLevelReturnData sLRD = new SaveLevelReturnData();
                    sLRD.level_id = saveLevelResp.level_id;
                    sLRD.local_id = saveLevelResp.local_id;
                    // SaveLevelResp.Deserialize sets record to null when it could not be read. In
                    // that case the previous upload record is kept.
                    if (saveLevelResp.record != null)
                    {
                        RoleData.uploadLevelRecord= saveLevelResp.record;
                    }
                    
                    
                    parameter = sLRD;
                    break;

                case (int)NetworkProtocol.SEARCHLEVEL_RESP:
                    SearchLevelResp searchLevelResp = (SearchLevelResp)r;
                    // A null or empty body yields a null parameter, never an empty list. Otherwise
                    // the JSON array becomes a List of LevelData.
                    if (searchLevelResp.jsonData != null && searchLevelResp.jsonData != string.Empty)
                    {
                        Debug.Log(searchLevelResp.jsonData);
                        List<LevelData> listLevels = JsonMapper.ToObject<List<LevelData>>(searchLevelResp.jsonData);
                        parameter = listLevels;
                    }
                    else
                    {
                        parameter = null;
                    }
                    break;
                case (int)NetworkProtocol.REMOVELOCALLEVEL_RESP:
                    RemoveLocalLevelResp removeLocalLevelResp = (RemoveLocalLevelResp)r;
                    // Packed as {status, level_id}. The int status widens into the long array, so
                    // listeners read index 0 for status and index 1 for the level id.
                    long[] removeLocalLevelParameter = { removeLocalLevelResp.status, removeLocalLevelResp.level_id };
                    if (removeLocalLevelResp.status==1)
                    { RoleData.uploadLevelRecord = removeLocalLevelResp.record; }
                    

                    parameter = removeLocalLevelParameter;
                    break;

                case (int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_PRAISE_RESP:
                    // All five rank cases share this pattern. They parse a dictionary into
                    // GameNetData and report true. Any cast or parse failure is caught and
                    // reported as false, and the old dictionary is left in place.
                    bool isSuccessPraise = false;
                    try
                    {
                        DownloadLevelPraiseRankResp downloadLevelPraiseRankResp = (DownloadLevelPraiseRankResp)r;
                        GameNetData.levelPraiseRankDict = JsonMapper.ToObject<Dictionary<string, LevelRankData>>(downloadLevelPraiseRankResp.jsonData);
                        isSuccessPraise = true;
                    }
                    catch
                    {
                        isSuccessPraise = false;
                    }
                    parameter = isSuccessPraise;
                    break;

                case (int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_DEATH_RESP:
                    bool isSuccessDeath = false;
                    try
                    {
                        DownloadLevelDeathRankResp downloadLevelDeathRankResp = (DownloadLevelDeathRankResp)r;
                        GameNetData.levelDeathRankDict = JsonMapper.ToObject<Dictionary<string, LevelRankData>>(downloadLevelDeathRankResp.jsonData);
                        isSuccessDeath = true;
                    }
                    catch
                    {
                        isSuccessDeath = false;
                    }
                    parameter = isSuccessDeath;
                    break;

                case (int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_NO_SOLUTION_RESP:
                    bool isNoSolution = false;
                    try
                    {
                        DownloadLevelNoSolutionRankResp downloadLevelNoSolutionRankResp = (DownloadLevelNoSolutionRankResp)r;
                        GameNetData.levelNoSolutionRankDict = JsonMapper.ToObject<Dictionary<string, LevelRankData>>(downloadLevelNoSolutionRankResp.jsonData);
                        isNoSolution = true;
                    }
                    catch
                    {
                        isNoSolution = false;
                    }
                    parameter = isNoSolution;
                    break;

                case (int)NetworkProtocol.DOWNLOAD_RANK_LEVEL_CHALLENGE_RESP:
                    bool isChallenge = false;
                    try
                    {
                        DownloadLevelChallengeRankResp downloadLevelChallengeRankResp = (DownloadLevelChallengeRankResp)r;
                        // The challenge and velocity rankings deserialize into
                        // VelocityRankRoleData values. The praise, death and no-solution rankings
                        // use LevelRankData.
                        GameNetData.levelChallengeRankDict = JsonMapper.ToObject<Dictionary<string, VelocityRankRoleData>>(downloadLevelChallengeRankResp.jsonData);
                        isChallenge = true;
                    }
                    catch
                    {
                        isChallenge = false;
                    }
                    parameter = isChallenge;
                    break;

                case (int)NetworkProtocol.DOWNLOAD_RANK_VELOCITY_RESP:
                    bool isVelocity = false;
                    try
                    {
                        DownloadVelocityRankResp downloadVelocityRankResp = (DownloadVelocityRankResp)r;
                        GameNetData.VelocityRankDict = JsonMapper.ToObject<Dictionary<string, VelocityRankRoleData>>(downloadVelocityRankResp.jsonData);
                        isVelocity = true;
                    }
                    catch
                    {
                        isVelocity = false;
                    }
                    parameter = isVelocity;
                    break;

                case (int)NetworkProtocol.GET_TIME_RESP:
                    GetServerTimeResp getServerTimeResp = (GetServerTimeResp)r;
                    // The server timestamp is forwarded unchanged. No local state is updated.
                    parameter = getServerTimeResp.serverTimeStamp;
                    break;

                case (int)NetworkProtocol.DOWNLOAD_LEVEL_RECOMMEND_RESP:
                    DownloadLevelRecommendResp downloadLevelRecommendResp = (DownloadLevelRecommendResp)r;
                    // Unlike the rank cases, this parse has no try. Malformed JSON throws out of
                    // Response before RespEvent is raised.
                    GameNetData.recommendLevelDict = JsonMapper.ToObject<Dictionary<string, string>>(downloadLevelRecommendResp.jsonData);
                    break;
                case (int)NetworkProtocol.ACK_FRIEND_VALIDATION:
                    FriendValidationResp friendValidationResp = (FriendValidationResp)r;
                    
                    if (friendValidationResp.status == 1)
                    {
                        // Parameter is AddFriend's result: true once the friend is appended, false
                        // if its JSON did not parse. A status other than 1 reports false directly.
                        parameter = AddFriend(friendValidationResp.friend);
                    }
                    else
                        parameter = false;
                    break;
            }
         

            RespEvent(r.GetProtocol(), parameter);
        }

        /// <summary>
        /// Handles replies from HttpConnect. Unlike Response, it always passes the reply object
        /// itself as the parameter, whichever protocol it is.
        /// </summary>
        private void HttpResponse(int protocol, Resp r)
        {
            object parameter = r;
            switch (protocol)
            {
                case (int)NetworkProtocol.DOWNLOAD_LEVEL_HTTP:
                    {
                        DownloadLevelResp tresp = (DownloadLevelResp)r;

                        // The downloaded bytes are written to the reply's path only when status is
                        // positive. Listeners still receive the reply when status is zero or
                        // negative.
                        if (tresp.status > 0)
                        {
                            NetTools.byteToFile(tresp.path, tresp.bytes);
                           
                        }

                        break;
                    }
                case (int)NetworkProtocol.CHECKOUT_SELFLEVEL_HTTP:
                    CheckoutSelfLevelResp checkoutSelfLevelResp = (CheckoutSelfLevelResp)r;
                    CheckoutSelfLevel(checkoutSelfLevelResp.jsonData);
                    break;
               
            }
            RespEvent(protocol, parameter);
        }

        /// <summary>
        /// Copies the player's own profile from the reply's JSON into the static RoleData. It then
        /// derives the uploaded-level counts and the country flag name. Each key must be present
        /// and numeric where parsed, or a LitJson or Parse exception escapes to Response.
        /// </summary>
        public void DownloadRoleData(Resp r)
        {
            DownloadRoleDataResp down_roleDataResp = (DownloadRoleDataResp)r;

            JsonData json = JsonMapper.ToObject(down_roleDataResp.jsonString);

            RoleData.uid = long.Parse(json["uid"].ToString());
            RoleData.nickname = json["nickname"].ToString();
            RoleData.lv = int.Parse(json["lV"].ToString());
            RoleData.gold = int.Parse(json["gold"].ToString());
            RoleData.head = json["head"].ToString();
            RoleData.currentPersonage = json["currentPersonage"].ToString();
            RoleData.country = json["country"].ToString();
            RoleData.lvstar = json["lvStar"].ToString();
            // itemDict is replaced only when itemMap serializes to something other than an empty
            // string or an empty JSON string literal. Otherwise the previous item dictionary
            // stays.
            if (json["itemMap"].ToJson() != null && json["itemMap"].ToJson() != string.Empty && json["itemMap"].ToJson() != "\"\"")
            {   
                RoleData.itemDict = JsonMapper.ToObject<Dictionary<string, Status>>(json["itemMap"].ToJson());
            }
            RoleData.createTime = long.Parse(json["createTime"].ToString());
            RoleData.lastLoginTime =long.Parse(json["lastLoginTime"].ToString());
            RoleData.lastOnlineTime = long.Parse(json["lastOnlineTime"].ToString());
            RoleData.life = int.Parse(json["life"].ToString());
            RoleData.lifetime = long.Parse(json["lifeTime"].ToString());
            RoleData.loginData = json["loginData"].ToString();
            RoleData.disk = int.Parse(json["disk"].ToString());
            RoleData.recruitThroughCount = int.Parse(json["recruitThroughCount"].ToString());
            RoleData.uploadLevelRecord = json["uploadLevelRecord"].ToString();
            RoleData.accumulated_gold = int.Parse(json["accumulated_gold"].ToString());
            RoleData.max_gold = int.Parse(json["max_gold"].ToString());
            RoleData.season_disk = json["season_disk"].ToString();
            RoleData.hightest_floor= int.Parse(json["hightest_floor"].ToString());
            RoleData.world_disk = int.Parse(json["world_disk"].ToString());
            RoleData.rolePraiseCount = int.Parse(json["rolePraiseCount"].ToString());
            RoleData.roleTrampleCount= int.Parse(json["roleTrampleCount"].ToString());
            RoleData.EditorLevelunLockCount= int.Parse(json["EditorLevelunLockCount"].ToString());
            RoleData.fastestCount= int.Parse(json["fastestCount"].ToString());
            // The upload record is a JSON object mapping level keys to AHInt flags. Example: a
            // record with three entries, two of them equal to 1, gives uploadLevelCount 3 and adds
            // 2 to publicLevelCount.
            if (RoleData.uploadLevelRecord!=null&&RoleData.uploadLevelRecord!=string.Empty)
            {
                Dictionary<string, AHInt> uploadedLevelDictionary = JsonMapper.ToObject<Dictionary<string, AHInt>>(RoleData.uploadLevelRecord);
                List<AHInt>  uploadedLevelList= GameGetDataTool_.ToList(uploadedLevelDictionary);
                my_level = GameGetDataTool_.ToListByKey<string,AHInt>(uploadedLevelDictionary);
                for(int i=0;i<uploadedLevelList.Count;i++)
                {
                    if((int)uploadedLevelList[i]==1)
                        RoleData.publicLevelCount++;
                }
                RoleData.uploadLevelCount = uploadedLevelDictionary.Count;
                 // The invite code is computed only when an upload record exists. It comes from
                 // LoginHttpInfo.uid, not from the uid parsed above.
                 RoleData.inviteCode = ConvertGenericBinary.To62(LoginHttpInfo.uid);
            }
            // country must parse as an int, or this line throws. The flag name is set only when
            // the config table has that id.
            if (NetConfigManager._flagManager.dic.ContainsKey(int.Parse(RoleData.country)))
            {
                Config_flag _flag=new Config_flag();
                NetConfigManager._flagManager.dic.TryGetValue(int.Parse(RoleData.country),out _flag);
                LogInfo._contry = _flag.flag_name;
            }
        }

        /// <summary>
        /// Parses another player's profile and inserts or replaces it in GameNetData.otherRoleDict
        /// by uuid. It then notifies otherRoleCallback. Any failure, including a throwing callback,
        /// is logged and returns null.
        /// </summary>
        public OtherRoleData DownloadOtherRoleData(Resp r)
        {
            OtherRoleData otherRoleData = new OtherRoleData();
            try
            {
                otherRoleData = JsonMapper.ToObject<OtherRoleData>(((DownloadRoleDataResp)r).jsonString);
                if (GameNetData.otherRoleDict.ContainsKey(otherRoleData.uuid))
                {
                    GameNetData.otherRoleDict[otherRoleData.uuid] = otherRoleData;
                }
                else
                {
                    GameNetData.otherRoleDict.Add(otherRoleData.uuid, otherRoleData);
                }
                if (otherRoleCallback!=null)
                {
                    otherRoleCallback(otherRoleData);
                }
                return otherRoleData;
            }
            catch
            { Debug.Log("下载玩家数据失败"); return null; }
            
        }

        /// <summary>
        /// friendListDict acts as a list keyed by consecutive ints from 0. After removing the first
        /// friend whose role_b_uid matches, every later entry moves down one key. Example: keys 0–3
        /// with the match at 1; key 1 is removed, then 2 is copied to 1, 3 is copied to 2, and 3 is
        /// removed, leaving keys 0–2. Only the first match is removed.
        /// </summary>
        public bool DeleteFriend(long uid)
        {
            bool isContain = false;
            // The count is taken before the loop, because removals during the loop change Count.
            int tempInt = GameNetData.friendListDict.Count;
            for (int i = 0; i < tempInt; i++)
            {
                FriendsList friend = new FriendsList();
                GameNetData.friendListDict.TryGetValue(i, out friend);
                if(!isContain)
                { 
                    if (friend.role_b_uid == uid)
                    {
                        GameNetData.friendListDict.Remove(i);
                        isContain = true;
                    }
                    
                }else
                {
                    GameNetData.friendListDict[i - 1] = friend;
                    // Removes the now-duplicated highest key after the last entry has been copied
                    // down. When the match is itself the last key, the Remove above already
                    // handled it.
                    if (i == tempInt - 1)
                        GameNetData.friendListDict.Remove(i);
                }
            }
            return isContain;
        }

        /// <summary>
        /// The JSON is an object whose entries are keyed "0", "1", and so on. Each entry is added
        /// only when its index is not already a key, so existing entries at those indices are kept
        /// rather than overwritten.
        /// </summary>
        public void DownloadFriendList(Resp r)
        {
            DownloadFriendListResp res = (DownloadFriendListResp)r;
            JsonData json = JsonMapper.ToObject(res.jsonString);
            if (res.jsonString != string.Empty)
            {
                for (int i = 0; i < json.Count; i++)
                {
                    FriendsList friend = JsonMapper.ToObject<FriendsList>(json[i.ToString()].ToJson());
                    if (!GameNetData.friendListDict.ContainsKey(i))
                    {
                        GameNetData.friendListDict.Add(i, friend);
                    }
                }
            }
        }

        /// <summary>
        /// Appends at key Count, which keeps the consecutive-key layout that DeleteFriend relies
        /// on. A parse failure, or a key clash if the keys are not contiguous, returns false.
        /// </summary>
        public bool AddFriend(string friend)
        {
            try
            {
                FriendsList aa= JsonMapper.ToObject<FriendsList>(friend);
                GameNetData.friendListDict.Add(GameNetData.friendListDict.Count, aa);
            }
            catch
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// Updates local counters and task checks based on the email type, then shows a tip chosen
        /// by the status. Statuses outside the four listed cases show no tip.
        /// </summary>
        public void SendEmail(Resp r)
        {
            SendEmailResp sendEmailResp = (SendEmailResp)r;
            if (sendEmailResp.type == EmailType.SendHeart)
            {
                GameData.sendheart_count++;
                JudgeTask.GetInstance().JudgeTaskIsFinish(13);
            }
            else if (sendEmailResp.type == EmailType.SendLevel)
            {
                GameData.sharelevel_count++;
                //DailyTask 分享关卡计数
                GameData.TaskData.daily_sharelevel_count++;
                JudgeTask.GetInstance().JudgeTaskIsFinish(16);
                JudgeTask.GetInstance().JudgeTaskIsFinish(20);
            }
            switch (sendEmailResp.status)
            {
                case EmailReturn.Failed:
                    Debug.Log("消息发送失败！");
                    FuiController.TipsPop("notice_140", null);
                    break;
                case EmailReturn.NotFound:
                    Debug.Log("该用户不存在！");
                    FuiController.TipsPop("notice_141", null);
                    break;
                case EmailReturn.Successed:
                    Debug.Log("消息发送成功！");
                    if (sendEmailResp.type == EmailType.MakeFriend)
                    {
                        FuiController.TipsPop("notice_206", null);
                    }
                    else
                    {
                        FuiController.TipsPop("notice_142", null);
                    }
                    break;
                case EmailReturn.FriCountMax:
                    Debug.Log("对方好友已满！");
                    FuiController.TipsPop("notice_143", null);
                    break;
            }


        }

        /// <summary>
        /// First reads the JSON as an object of emails keyed "0" to "n-1", each carrying read and
        /// attachment flags. If anything in that pass throws, the whole string is parsed again as
        /// one email object without those flags. emailAddCallback fires once afterward.
        /// </summary>
        public void AnalysisEmailJson(string jsonString)
        {
            try
            {
                JsonData json = JsonMapper.ToObject(jsonString);

                for (int i = 0; i < json.Count; i++)
                {
                    GameNetData.EmailAdd(new MsgEmail
                    {
                        emailid = (long)json[i.ToString()]["emailid"],
                        source = (long)json[i.ToString()]["source"],
                        data = json[i.ToString()]["data"].ToString(),
                        type = (EmailType)(int)json[i.ToString()]["type"],
                        accessory = json[i.ToString()]["accessory"].ToString(),
                        time = Timestamp.ConvertTimestampToDateTime((long)json[i.ToString()]["time"]),
                        isGetAcc = (int)json[i.ToString()]["isGetAcc"] == 1,
                        isRead = (int)json[i.ToString()]["isRead"] == 1,
                    });
                }
            }
            catch
            {
                // Emails added before an exception in the loop are not removed. An exception here
                // is not caught and leaves the method without firing emailAddCallback.
                JsonData json = JsonMapper.ToObject(jsonString);
              
                GameNetData.EmailAdd(new MsgEmail
                {
                    emailid = long.Parse(json["emailid"].ToString()),
                    source = long.Parse(json["source"].ToString()),
                    accessory = json["accessory"].ToString(),
                    data = json["data"].ToString(),
                    type = (EmailType)int.Parse(json["type"].ToString()),
                    time = Timestamp.ConvertTimestampToDateTime(long.Parse(json["time"].ToString()))
                });
            }
            if (emailAddCallback != null)
            {
                emailAddCallback();
            }
        }

        public void ReceiveEmail(Resp r)
        {
            ReceiveEmailResp receiveEmailResp = (ReceiveEmailResp)r;
            // Only a null body is skipped. An empty string still goes to AnalysisEmailJson.
            if (receiveEmailResp.jsonString != null)
            {

                AnalysisEmailJson(receiveEmailResp.jsonString);
            }
            else
                Debug.Log("好友数据为空");
        }
       
        public void UploadLevelData(UploadLevelDataResp resp)
        {
                
        }
        /// <summary>
        /// Inserts or replaces the level in GameNetData.levelDataDict by level_id, and returns it
        /// so that Response can pass it to listeners.
        /// </summary>
        public LevelData DownloadLevelData(Resp r)
        {
            DownloadLevelDataResp downloadLevelDataResp = (DownloadLevelDataResp)r;
            LevelData data = JsonMapper.ToObject<LevelData>(downloadLevelDataResp.jsonData);

            if (!GameNetData.levelDataDict.ContainsKey(data.level_id))
            {
                GameNetData.levelDataDict.Add(data.level_id, data);
            }
            else
            {
                GameNetData.levelDataDict[data.level_id] = data;
            }

            JsonData json = (JsonData)JsonMapper.ToJson(data);
            
            return data;
        }

        /// <summary>
        /// Builds one chat message from the reply's JSON and appends it to
        /// GameNetData.worldChatList. The message time is the reply's timeStamp turned into a
        /// string.
        /// </summary>
        public void WorldChat(Resp r)
        {
            WorldChatResp resp = (WorldChatResp)r;
            WorldChatMesg worldChatMesg = new WorldChatMesg();
            JsonData json = JsonMapper.ToObject(resp.jsonString);
            
            worldChatMesg.source_uid = (long)json["source_uid"];
            worldChatMesg.source_nickname = json["source_nickname"].ToString();
            worldChatMesg.source_lv = (int)json["source_lv"];
            worldChatMesg.source_head = json["source_head"].ToString();
            worldChatMesg.source_country = json["source_country"].ToString();
            worldChatMesg.message = json["message"].ToString();
            worldChatMesg.time = resp.timeStamp + string.Empty;
            GameNetData.worldChatList.Add(worldChatMesg);
        }

        /// <summary>
        /// Builds the full comment list for a level from JSON entries keyed "0" to "n-1". It then
        /// replaces any list already stored for that level_id rather than appending to it.
        /// </summary>
        public void DownloadLevelWords(string jsonString,long level_id)
        {

            JsonData json = JsonMapper.ToObject(jsonString);
            List<LevelWordsData> words_list = new List<LevelWordsData>();
            for (int i = 0; i < json.Count; i++)
            {
                LevelWordsData levelWordsData = new LevelWordsData();

                levelWordsData.word_id = long.Parse(json[i.ToString()]["word_id"].ToString());
                levelWordsData.content = json[i.ToString()]["content"].ToString();
                levelWordsData.source_uid = long.Parse(json[i.ToString()]["source_uid"].ToString());
                levelWordsData.source_name= json[i.ToString()]["source_name"].ToString();
                levelWordsData.source_head= json[i.ToString()]["source_head"].ToString();
                levelWordsData.time = long.Parse(json[i.ToString()]["time"].ToString());
                words_list.Add(levelWordsData);
            }
            GameNetData.levelWordsDict[level_id] = words_list;
        }

        public void ReadEmail(ReadEmailResp resp)
        {

           
        }

        /// <summary>
        /// 获取附件后的返回值处理
        /// </summary>
        /// <param name="resp"></param>
        public void GetAccessory(GetAccessoryResp resp)
        {
            // RoleData fields are assigned one by one. An exception part way, such as a bad
            // item_list, leaves the earlier fields updated and is swallowed.
            try
            {
                RoleItems ro = JsonMapper.ToObject<RoleItems>(resp.jsonString);
                RoleData.gold = ro.gold;
                RoleData.itemDict = JsonMapper.ToObject<Dictionary<string, Status>>(ro.item_list);
                RoleData.max_gold = ro.max_gold;
                RoleData.accumulated_gold = ro.accumulated_gold;
                RoleData.life = ro.life;
                FuiController.ui_LevelMode.FlushRes();
                // For a life attachment, the reply's value is added to the daily life counter and
                // the email screen is refreshed.
                if (resp.isGetLife)
                {
                    GameData.TaskData.daily_get_life+= resp.value;
                    FuiController.ui_Email.FlushEmail();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Rebuilds the local-level index from scratch. Both collections are cleared first, so a
        /// null or empty body leaves them empty.
        /// </summary>
        public void CheckoutSelfLevel(string jsonString)
        {
            GameNetData.selfLevelLocalidList.Clear();
            GameNetData.selfLevelMD5Dict.Clear();
            if (jsonString == null || jsonString == string.Empty)
            {
                return;
            }
            JsonData json = JsonMapper.ToObject(jsonString);
            for (int i = 0; i < json.Count; i++)
            {
                CheckoutLevelData cld = new CheckoutLevelData();
                // Values are read through ToJson, which gives each value's serialized JSON text.
                // The numbers then go through Parse.
                cld.level_id = long.Parse(json[i.ToString()]["level_id"].ToJson());
                cld.local_id= int.Parse(json[i.ToString()]["local_id"].ToJson());
                cld.MD5 = json[i.ToString()]["MD5"].ToJson();
                GameNetData.selfLevelLocalidList.Add(cld.local_id);
                // A repeated local_id makes this Add throw after the list has already received the
                // id, and the remaining entries are not processed.
                GameNetData.selfLevelMD5Dict.Add(cld.local_id, cld);
            }
        }
    }
   

    /// <summary>
    ///保存我的关卡
    /// </summary>
    public class SaveLevelReq : Request
    {
        /// <summary>
        /// Serialized as a single byte. It is read back through GetIsCreat.
        /// </summary>
        private byte isCreat;
        /// <summary>
        /// Not set by the constructor. It stays 0 unless SetLevelid is called before sending.
        /// </summary>
        private int level_id;
        private int local_id;
        private string level_name;
        private short icon;
         
        public SaveLevelReq(byte isCreat, int local_id,string level_name,short icon)
        {
            this.isCreat = isCreat;
            this.local_id = local_id;
            this.level_name= level_name;
            this.icon = icon;
        }
        public void SetLevelid(int level_id)
        {
            this.level_id = level_id;
        }
        public byte GetIsCreat()
        {
            return isCreat;
        }
        public int GetLocalid()
        {
            return local_id;
        }

        public override int GetProtocol()
        {
            return (int)NetworkProtocol.SAVELEVEL_RESP;
        }

        /// <summary>
        /// Field order and widths (byte, int32, int32, string16, int16) after the base header make
        /// up the wire layout. Reordering them would shift every later field on the receiving side.
        /// </summary>
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteByte(isCreat);
            writer.WriteSInt32(level_id);
            writer.WriteSInt32(local_id);
            writer.WriteString16(level_name);
            writer.WriteSInt16(icon);
        }
    }

    /// <summary>
    /// 保存关卡返回值
    /// </summary>
    public class SaveLevelResp : Resp
    {
        public int local_id;
        public long level_id;
        public string record;
        public SaveLevelResp() { }

        public override int GetProtocol()
        {
            return (int)NetworkProtocol.SAVELEVEL_RESP;
        }
        /// <summary>
        /// Reads the two ids in the same order as they are written. The trailing record is
        /// optional: if reading it fails, record becomes null, and Response then keeps the existing
        /// upload record.
        /// </summary>
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            local_id = reader.ReadSInt32();
            level_id = reader.ReadSInt64();
            try
            {

                record = reader.ReadString16();
            }
            catch { record = null; }
        }
    }

    /// <summary>
    /// 查找自定义关卡
    /// </summary>
    public class SearchLevelReq : Request
    { int type;
        string searchCondition;
        
        public SearchLevelReq(int type,string searchCondition)
        {
            this.type = type;
            this.searchCondition=searchCondition;
        }

        public override int GetProtocol()
        {
            return (int)NetworkProtocol.SEARCHLEVEL_RESP;
        }

        /// <summary>
        /// Writes type as int32, then the search text as a string16, after the base header.
        /// </summary>
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(type);
            writer.WriteString16(searchCondition);
        }
    }

    public class SearchLevelResp : Resp
    {
        public string jsonData;

        public SearchLevelResp() { }


        public override int GetProtocol()
        {
            return (int)NetworkProtocol.SEARCHLEVEL_RESP;
        }

        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            // The body can be empty. Response turns an empty or null body into a null result.
            jsonData = reader.ReadString16();

        }
    }
    /// <summary>
    /// Static helpers for converting between Unix-epoch timestamps and DateTime.
    /// </summary>
    public class Timestamp : MonoBehaviour
    {
        //时间差运算
        public static TimeSpan GetTimeSpan(long timestamp1, long timestamp2)
        {
            // Treats the difference as seconds. There are 10,000,000 ticks per second, so a
            // difference of 90 gives a span of 1 minute 30 seconds.
            TimeSpan temp = new TimeSpan((timestamp1 - timestamp2) * 10000000);
            return temp;
        }

        /// <summary>
        /// 时间戳转换为时间
        /// </summary>
        /// <param name="timestamp">参数单位：秒或毫秒</param>
        /// <returns></returns>
        public static DateTime ConvertTimestampToDateTime(long timestamp)
        {
            // Values above the threshold are treated as milliseconds (10,000 ticks each), and the
            // rest as seconds (10,000,000 ticks each). Example: 90 becomes a span of 90 seconds,
            // while a 13-digit value is read as milliseconds.
            int powNum = timestamp > 100000000000 ? 10000 : 1 * 10000000;
            TimeSpan temp = new TimeSpan(timestamp * powNum);
            // The epoch is shifted to local time before the span is added, so the result is local
            // wall-clock time.
            DateTime time = TimeZone.CurrentTimeZone.ToLocalTime(
                new DateTime(1970, 1, 1, 0, 0, 0, 0)).Add(temp);
            return time;
        }

        /// <summary>
        /// 时间转换时间戳
        /// </summary>
        /// <param name="time">过去或将来的时间</param>
        /// <param name="isMicrosecond">是否转换为毫秒</param>
        /// <returns></returns>
        public static long ConvertDateTimeToTimestamp(DateTime time, bool isMicrosecond)
        {
            // time is subtracted exactly as given, with no UTC conversion. Convert.ToInt64 rounds
            // the fractional total to the nearest whole unit.
            TimeSpan ts = time - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            if (isMicrosecond)
            {
                return Convert.ToInt64(ts.TotalMilliseconds);
            }
            else
            {
                return Convert.ToInt64(ts.TotalSeconds);
            }

        }

        /// <summary>
        /// 获取UTC当前时间戳
        /// </summary>
        /// <param name="isMicrosecond">是否以毫秒计算</param>
        /// <returns></returns>
        public static long GetNowTimestamp(bool isMicrosecond)
        {

            // Uses UtcNow, so the result does not depend on the device's time zone.
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            if (isMicrosecond)
            {
                return Convert.ToInt64(ts.TotalMilliseconds);
            }

            else
            {
                return Convert.ToInt64(ts.TotalSeconds);
            }
        }

        //获取从 参数时间（格式为yyyyMMdd）到 现在stamp 间差多少天
        public static int CompareToDate(int time)
        {
            DateTime stampTime = Timestamp.ConvertTimestampToDateTime(LoginHttpInfo.loginTime);
            DateTime _time = DateTime.ParseExact(time.ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            Debug.Log(_time.ToString("yyyy/MM/dd HH:mm:ss"));
            return stampTime.Subtract(_time).Days;
        }

        //获取 参数时间 到 天礼包原本时间(liveness_date)间差多少天
        public static int TimeLagWithShortDate(int time)
        {
            // Both dates are taken at midnight, so the result is a whole number of days. It is
            // positive when liveness_date comes after the argument. A value that is not a valid
            // yyyyMMdd date makes ParseExact throw.
            DateTime stampTime = DateTime.ParseExact(GameData.liveness_date.ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            DateTime _time = DateTime.ParseExact(time.ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            Debug.Log(_time.ToString("yyyy/MM/dd HH:mm:ss"));
            return stampTime.Subtract(_time).Days;
        }
    }

    public class UploadLevelDataReq : Request
    {
        int type;
        string jsonData;

        public UploadLevelDataReq(UploadLevelDataType type, string jsonData)
        {
            this.type = (int)type;
            this.jsonData = jsonData;
        }

        public override int GetProtocol()
        {
            return (int)NetworkProtocol.UPLOADLEVELDATA_RESP;
        }

        /// <summary>
        /// Writes type as int32, then the JSON as a string16, after the base header.
        /// </summary>
        public override void Serialize(DataStream writer)
        {
            base.Serialize(writer);
            writer.WriteSInt32(type);
            writer.WriteString16(jsonData);
        }
    }

    public class UploadLevelDataResp : Resp
    {
        public bool status;
        public UploadLevelDataType udt;

        public UploadLevelDataResp() { }

        public override int GetProtocol()
        {
            return (int)NetworkProtocol.UPLOADLEVELDATA_RESP;
        }

        /// <summary>
        /// status is read as an int16 and is true only when it equals 1. The upload type follows as
        /// an int32, matching the request's field order.
        /// </summary>
        public override void Deserialize(DataStream reader)
        {
            base.Deserialize(reader);
            status = reader.ReadSInt16() == 1 ? true : false;
            udt = (UploadLevelDataType)reader.ReadSInt32();
        }
    }
}
