/*
 * Turns game actions into server traffic. Most public methods build one request object from their
 * arguments and call Send on it, while saving and browsing levels go to HttpConnect as a
 * dictionary of string form fields. Awake stores the component in a static field that GetInstance
 * returns, so callers reach it only after the component has woken. Start launches a coroutine
 * that, every 30 seconds, either raises the disconnected flag or sends a heartbeat. SaveLevel and
 * SaveLevelHttpCallback share one cached request, so SaveLevel must run before the callback.
 */
using UnityEngine;
using System.Collections;
using ZENDENOR.NetFrame;
using System.Collections.Generic;
using LitJson;
namespace ZENDENOR
{
    public class GameSceneNetManager : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake. GetInstance returns null until an instance has woken, and a later instance
        /// that wakes overwrites an earlier one.
        /// </summary>
        static private GameSceneNetManager instance;
        public bool isConnected;
        /// <summary>
        /// Written by SaveLevel and read by SaveLevelHttpCallback. It holds the create flag and
        /// local id until the HTTP step reports back. Each SaveLevel call replaces it, so only the
        /// latest pending save is remembered.
        /// </summary>
        private SaveLevelReq SaveLevel_Chache;//保存关卡的协议缓存
        public GameSceneNetManager()
        {
            
           
        }
        static public GameSceneNetManager GetInstance()
        {
          
            return instance;
        }
        private void Awake()
        {
            // Awake runs before Start, so registration happens before the heartbeat coroutine
            // begins.
            instance = this;
        }
        // Use this for initialization
        void Start()
        {
            // The coroutine loops for as long as the component lives. Unity stops it when the
            // GameObject is deactivated or destroyed.
            StartCoroutine(GameNetHeart());
        }

        IEnumerator HttpTest()
        {
            while (true)
            {
                yield return new WaitForSeconds(0.05f);
                UserLogin.GetInstance().TouristLogin();
            }
        }
        /// <summary>
        /// The wait comes first in each pass, so nothing is checked or sent during the first 30
        /// seconds after Start.
        /// </summary>
        IEnumerator GameNetHeart()
        {
            while (true)
            {
                yield return new WaitForSeconds(30.0f);
                // This branch runs when a logged-in user (uid above zero) has no socket and no
                // reconnect is already under way. It closes the loading UI and raises the
                // disconnected flag instead of sending. The continue skips this tick's heartbeat,
                // and the check repeats 30 seconds later.
                if (LoginHttpInfo.uid > 0 && !SocketHelper.GetInstance().reconneting && SocketHelper.GetInstance().GetSocket() == null)
                {
                    FuiController.CloseConnectLoading();
                    SocketHelper.GetInstance().disconnected = true;
                    continue;
                }
                // Also reached when uid is zero or a reconnect is in progress, so a heartbeat goes
                // out in those cases too.
                NetHeartReq nhr = new NetHeartReq(10);
                nhr.Send();
                
            }
        }
        /// <summary>
        /// 下载角色数据请求包入队 --- 作废
        /// </summary>
        /// <param name="isSelf">是否是下载自己的数据</param>
        /// <param name="targetUID">目标的Uid，如果自己下载自己，传入自己的Uid</param>
        public void DownLoadRoleData(bool isSelf, long targetUID)
        {
            // isSelf and targetUID are passed through unchanged. The method does no checks of its
            // own.
            DownloadRoleDataReq drdr = new DownloadRoleDataReq(isSelf, targetUID);
            drdr.Send();
        }
        /// <summary>
        /// 下载角色好友信息（完整的数据）
        /// </summary>
        public void DownLoadFriendList()
        {
            // The request takes no arguments, so the whole friend list is asked for each time.
            DownloadFriendListReq dflr = new DownloadFriendListReq();   
            dflr.Send();
        }
        /// <summary>
        /// （可仅上传相关的数据）
        /// 控制每个等级需要的数值，作废
        /// </summary>
        /// <param name="roleDataString">数据，json字符串</param>
        /// <param name="lrdt">数据类型</param>
        public void UpLoadRoleData(string roleDataString, LoadRoleDataType lrdt)
        {
            // The JSON text and the data type go out as given. The UI manager builds the text from
            // RoleData fields.
            UploadRoleDataReq urdr = new UploadRoleDataReq(roleDataString,lrdt);
            urdr.Send();
        }
        //发送邮件
        /// <summary>
        /// 发送邮件请求包
        /// </summary>
        /// <param name="targetUUID">目标用户的uuid</param>
        /// <param name="data">消息内容</param>
        /// <param name="type">消息类型，详情查看邮件类型枚举</param>
        public void SendEmail(string targetUUID , string data,int type)
        {
            //检查uuid是否符合9位
            if (targetUUID.Length != 9)
            {
                Debug.Log("您输入的uid格式有误");
                return;
            }
            // Only 9-character ids reach this point, and a null targetUUID throws at the Length
            // check above. The id text is passed to ConvertGenericBinary.To10, and the resulting
            // long is range-checked next.
            long targetUid = ConvertGenericBinary.To10(targetUUID);
            //uuid范围检查
            if (targetUid < 1200000000000 || targetUid > 2200000000000)
            { 
                // Ids outside 1200000000000 to 2200000000000 inclusive stop here with only a log
                // line. No request is sent, and the caller gets no result.
                Debug.Log(targetUid + "：该用户不存在！");
                return;
            }
            // The mail body is one JSON object with source, target, data, type, accessory and
            // time. The serialized text is sent together with the target uid and type as separate
            // values.
            JsonData jd = new JsonData();
            jd["source"] = RoleData.uid;
            jd["target"] = targetUid;
            jd["data"] = data;
            jd["type"] = type;
            // Custom-type mail carries a fixed accessory JSON string. Every other type sends an
            // empty accessory.
            if (type == (int)EmailType.Custom)
            {
                jd["accessory"]= "{\"0\":{\"count\":1,\"item_id\":102}}";
            }
            else
            {
                jd["accessory"]= string.Empty;
            }

            jd["time"] = Timestamp.GetNowTimestamp(false); 
            string text = jd.ToJson();
            SendEmailReq em = new SendEmailReq(text, targetUid, type);
            em.Send();
        }
        /// <summary>
        /// Same id checks and JSON layout as the three-argument overload. The difference is that
        /// the accessory string comes from the caller and is stored without checks, whatever the
        /// type.
        /// </summary>
        public void SendEmail(string targetUUID, string data,string accessory ,int type)
        {
            //检查uuid是否符合9位
            if (targetUUID.Length != 9)
            {
                Debug.Log("您输入的uid格式有误");
                return;
            }
            long targetUid = ConvertGenericBinary.To10(targetUUID);
            //uuid范围检查
            if (targetUid < 1200000000000 || targetUid > 2200000000000)
            {
                Debug.Log(targetUid + "：该用户不存在！");
                return;
            }
            JsonData jd = new JsonData();
            jd["source"] = RoleData.uid;
            jd["target"] = targetUid;
            jd["data"] = data;
            jd["type"] = type;
            jd["accessory"] = accessory;
            jd["time"] = Timestamp.GetNowTimestamp(false);
            string text = jd.ToJson();
            SendEmailReq em = new SendEmailReq(text, targetUid, type);
            em.Send();
        }
        /// <summary>
        /// 下载离线邮件包
        /// </summary>
        public void ReceiveOfflineEmail()
        {
            ReceiveEmailReq email = new ReceiveEmailReq();
            email.Send();
        }
        /// <summary>
        /// 删除邮件
        /// </summary>
        /// <param name="emailid"></param>
        public void RemoveEmail(long emailid)
        {
            RemoveEmailReq rem = new RemoveEmailReq(emailid);
            rem.Send();
        }
        /// <summary>
        /// 好友申请（添加）
        /// </summary>
        /// <param name="emailid">邮件id</param>
        /// <param name="targetuid">发送者uid</param>
        /// <param name="validationState">回复结果</param>
       
        public void FriendValidationServer(long emailid,long targetuid,int validationState)
        {
            // All three values are forwarded untouched. The accept button in GameSceneNetUIManager
            // passes 1 as the validation state.
            FriendValidationReq fvr = new FriendValidationReq(emailid,targetuid, validationState);
            fvr.Send();
        }
      /// <summary>
      /// 删除好友
      /// </summary>
      /// <param name="target_uid">被删除者uid</param>
        public void DeleteFriend(long target_uid)
        {
            DeleteFriendReq dfr = new DeleteFriendReq(target_uid);
            dfr.Send();
        }
        /// <summary>
        /// 配置数据下载
        /// </summary>
        /// <param name="type">下载数据的类型</param>
        /// <param name="jsonData"></param>
        public void UploadLevelData(UploadLevelDataType type,string jsonData)
        {
            // Every upload is logged as type and raw JSON before it is sent.
            Debug.Log(type + "_" + jsonData);
            UploadLevelDataReq uldr = new UploadLevelDataReq(type,jsonData);
            uldr.Send();
        }
        /// <summary>
        /// 保存关卡
        /// </summary>
        /// <param name="level_name">关卡名字</param>
        /// <param name="local_id">本地ID</param>
        /// <param name="level_id">网络关卡id</param>
        /// <param name="path">保存路径</param>
        /// <param name="icon">骰子类型</param>
        public void SaveLevel(string level_name,int local_id,string level_id,string path,short icon)
        {
            // Reads the level file at path into bytes, serializes them with JsonMapper as a JSON
            // array, and hashes them with NetTools. The form carries the JSON text and the hash,
            // plus the local and network ids.
            Dictionary<string, string> pstData = new Dictionary<string, string>();
            byte[] levelByte = NetTools.GetBytes(path);
            JsonData arrTemArrT = JsonMapper.ToJson(levelByte);
            string md5 = NetTools.GetHashFromBytes(levelByte);
            int temLevelId = 0;
            int.TryParse(level_id, out temLevelId);
            pstData.Add("nid",local_id.ToString());
            pstData.Add("lid", level_id);
            pstData.Add("md5", md5);
            pstData.Add("level",arrTemArrT.ToString());
            pstData.Add("verfity", GetHttpVerfity());
            // The socket request is built here but not sent. A level_id of exactly "0" gives
            // create flag 1; any other string, "00" included, gives 0. SaveLevelHttpCallback
            // decides later whether it goes out.
            SaveLevel_Chache = new SaveLevelReq(level_id.Equals("0") ? (byte)1 : (byte)0, local_id, level_name,icon);
            HttpConnect.GetInstance().SendHttpResquest("SaveLevel", pstData, HttpServerSelected.LEVELS, true);
        }
        /// <summary>
        /// Finishes a save once a level id is known, and depends on SaveLevel having filled
        /// SaveLevel_Chache, which is read whenever level_id is positive.
        /// </summary>
        public void SaveLevelHttpCallback(int level_id)
        {
            if (level_id > 0)
            {
                // Create flag 1 stamps the new server id into the cached request and sends it over
                // the socket. For example, SaveLevel with "0" followed by a callback of 57 sends
                // the request carrying 57.
                if (SaveLevel_Chache.GetIsCreat() == 1)
                {
                    //第一次保存的情况下将结果继续发送服务器
                    SaveLevel_Chache.SetLevelid(level_id);
                    SaveLevel_Chache.Send();
                }
                else
                {
                    //更新已经存储的关卡
                    SaveLevelReturnData srd = new SaveLevelReturnData();
                    // For an update no socket request is sent. Listeners get SaveLevelResp
                    // directly, with the server id and the cached local id.
                    srd.level_id = level_id;
                    srd.local_id = SaveLevel_Chache.GetLocalid();
                    ReturnDataCalculation.GetInstance().RespEvent(ServerResponese.SaveLevelResp, srd);
                }
            }
            else
            {
                // A zero or negative id is reported as an empty SaveLevelResp object under the
                // same event code. Listeners therefore receive either a SaveLevelReturnData or a
                // SaveLevelResp and must tell them apart.
                ReturnDataCalculation.GetInstance().RespEvent(ServerResponese.SaveLevelResp, new SaveLevelResp());
            }
        }
        private string GetHttpVerfity()
        {
            return null;
        }
        /// <summary>
        /// 打开关卡
        /// </summary>
        /// <param name="local_id">本地ID</param>
        public void OpenTheLevel(int local_id)
        {
            OpenTheLevelReq ot = new OpenTheLevelReq(local_id);
            ot.Send();
        }
        /// <summary>
        /// 查看自己关卡
        /// </summary>
        public void CheckoutSelfLevel()
        {
            // With no own levels, the empty response is raised at once and nothing goes to the
            // network.
            if (ReturnDataCalculation.GetInstance().my_level.Count == 0)
            {
                ReturnDataCalculation.GetInstance().RespEvent(ServerResponese.CheckoutSelfLevel, new CheckoutSelfLevelResp());
            }
            else
            {
                Dictionary<string, string> parDic = new Dictionary<string, string>();
                // The form has a count field plus one field per level, keyed by index. Two levels
                // give count=2, "0"=first id, "1"=second id.
                parDic.Add("count", ReturnDataCalculation.GetInstance().my_level.Count.ToString());
                for (int i = 0; i < ReturnDataCalculation.GetInstance().my_level.Count; i++)
                {
                    parDic.Add(i.ToString(), ReturnDataCalculation.GetInstance().my_level[i]);
                }
                HttpConnect.GetInstance().SendHttpResquest("CheckoutLevel", parDic, HttpServerSelected.LEVELS, true);//改回成HTTP请求
            }
        }
        /// <summary>
        /// 查看关卡数据
        /// </summary>
        /// <param name="level_id">关卡ID</param>
        public void CheckoutOtherLevel(long level_id)
        {
            Dictionary<string, string> parDic = new Dictionary<string, string>();
            parDic.Add("id", level_id.ToString());
            HttpConnect.GetInstance().SendHttpResquest("CheckoutOneLevel", parDic, HttpServerSelected.LEVELS, true);//改回成HTTP请求
        }
        /// <summary>
        /// 下载关卡
        /// </summary>
        /// <param name="level_id">关卡ID</param>
        /// <param name="path">保存路径</param>
        public void DownloadLevel(long level_id, string path)
        {
            // Sends the level id, the path and the logged-in uid as form fields. The path is only
            // passed along; no file is written in this method.
            Dictionary<string, string> parDic = new Dictionary<string, string>();
            parDic.Add("level_id", level_id.ToString());
            parDic.Add("path", path);
            parDic.Add("uid", LoginHttpInfo.uid.ToString());
            HttpConnect.GetInstance().SendHttpResquest("DownloadLevel", parDic, HttpServerSelected.LEVELS, true);//改回成HTTP请求
        }
        /// <summary>
        /// 搜索关卡
        /// </summary>
        /// <param name="type">搜索类型</param>
        /// <param name="searchCondition">搜索条件</param>
        public void SearchLevel(SearchLevelType type,string searchCondition)
        {
            // The search type enum is sent as its int value.
            SearchLevelReq slr = new SearchLevelReq((int)type,searchCondition);
            slr.Send();
        }
        /// <summary>
        /// 下载关卡数据
        /// </summary>
        /// <param name="level_id">关卡ID</param>
        public void DownloadLevelData(long level_id)
        {
            DownloadLevelDataReq dldr = new DownloadLevelDataReq(level_id);
            dldr.Send();
        }
        /// <summary>
        /// 世界聊天接口
        /// </summary>
        /// <param name="message"></param>
        public void SendChatMessage(string message)
        {
            // Chat is only sent when RoleData.nickname is set; otherwise the message is dropped
            // with a log line.
            if (RoleData.nickname != null)
            {
                // Each message carries the sender's uid, nickname, level, head and country from
                // RoleData next to the text, packed into one JSON string.
                JsonData jd = new JsonData();
                jd["source_uid"] = RoleData.uid;
                jd["source_nickname"] = RoleData.nickname;
                jd["source_lv"] = RoleData.lv;
                jd["source_head"] = RoleData.head;
                jd["source_country"] = RoleData.country;
                jd["message"] = message;
                WorldChatReq wcr = new WorldChatReq(jd.ToJson());
                wcr.Send();
            }
            else
            {
                Debug.Log("未获取用户信息！");
            }
        }
        /// <summary>
        /// 给关卡留言
        /// </summary>
        /// <param name="level_id">关卡ID</param>
        /// <param name="content">留言信息</param>
        public void SendLevelWords(long level_id, string content)
        {
            // level_id is stored as a string here, unlike the numeric ids in the mail body. The
            // nickname is not checked for null, unlike in SendChatMessage.
            JsonData jd = new JsonData();
            jd["level_id"] = level_id.ToString();
            jd["content"] = content;
            jd["source_name"] = RoleData.nickname;
            jd["source_head"] = RoleData.head;
            WriteLevelWordsReq wlwr = new WriteLevelWordsReq(jd.ToJson());
            wlwr.Send();
        }
        /// <summary>
        /// 下载留言板
        /// </summary>
        /// <param name="level_id">关卡ID</param>
        public void DownloadLevelWords(long level_id)
        {
            DownloadLevelWordsReq dlwr = new DownloadLevelWordsReq(level_id);
            dlwr.Send();
        }
        /// <summary>
        /// 已读邮件（小红点提示）
        /// </summary>
        /// <param name="emailid">邮件ID</param>
        public void ReadEmail(long emailid)
        {
            ReadEmailReq rdr = new ReadEmailReq(emailid);
            rdr.Send();
        }
        /// <summary>
        /// 领取
        /// </summary>
        /// <param name="emailid">邮件ID</param>
        public void GetAccessory(long emailid)
        {
            GetAccessoryReq gdr = new GetAccessoryReq(emailid);
            gdr.Send();
        }
        /// <summary>
        /// 删除一个已经上传到官方服务器的本地关卡
        /// </summary>
        /// <param name="level_id">关卡ID</param>
        /// <param name="isPublic">是否公开</param>
        public void RemoveLocalLevel(long level_id, bool isPublic)
        {
            // The public flag travels as one byte: 1 for true, 0 for false.
            RemoveLocalLevelReq gdr = new RemoveLocalLevelReq(level_id, isPublic ? (byte)1 : (byte)0);
            gdr.Send();
        }
        /// <summary>
        /// 获取关卡难度排行榜
        /// </summary>
        public void GetLevelPraiseRankList()
        {
            // This and the other rank-list methods send requests with no parameters; only the
            // request type differs.
            DownloadLevelPraiseRankReq dlprr = new DownloadLevelPraiseRankReq();
            dlprr.Send();
        }
        /// <summary>
        /// 获取挑战死亡排行榜
        /// </summary>
        public void GetLevelDeathRankList()
        {
            DownloadLevelDeathRankReq dldrr = new DownloadLevelDeathRankReq();
            dldrr.Send();
        }
        /// <summary>
        /// 获取关卡世界没有解排行榜
        /// </summary>
        public void GetLevelNoSolutionRankList()
        {
            DownloadLevelNoSolutionRankReq dlnsrr = new DownloadLevelNoSolutionRankReq();
            dlnsrr.Send();
        }
        /// <summary>
        /// 获取挑战次数排行榜
        /// </summary>
        public void GetLevelChallengeRankList()
        {
            DownloadLevelChallengeRankReq dlcrr = new DownloadLevelChallengeRankReq();
            dlcrr.Send();
        }
        /// <summary>
        /// 获取骰子速通排行榜
        /// </summary>
        public void GetVelocityRankList()
        {
            DownloadVelocityRankReq dvrr = new DownloadVelocityRankReq();
            dvrr.Send();
        }
        /// <summary>
        /// 获取服务器时间（获取后保存起来）
        /// </summary>
        public void GetServerTime()
        {
            // The UI manager's GetTimestampResp case reads the reply as a long of seconds.
            GetServerTimeReq gstr = new GetServerTimeReq();
            gstr.Send();
        }
        /// <summary>
        /// 获取推荐关卡
        /// </summary>
        public void GetLevelRecommend()
        {
            DownloadLevelRecommendReq dlrr = new DownloadLevelRecommendReq();
            dlrr.Send();
        }
    }
}
