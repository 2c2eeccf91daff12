/*
 * Numeric protocol and event ids shared by requests, replies and HTTP handlers. Resp derives from
 * NetProtocol, so reply classes such as EntryGameResp use these constants unqualified. The same
 * number often appears under several names across these types. Request and reply classes also
 * return many of these values as literals, so renumbering one name must be matched everywhere else
 * by hand.
 */
namespace ZENDENOR
{
    /// <summary>
    /// 协议号（请求与响应共用同一协议号）
    /// </summary>
    public class NetProtocol
    {
        public const int CreatRole_P = 16;
        public const int EntryGame_P = 256;
        /// <summary>
        /// This constant and the next four equal ACK_FRIEND_VALIDATION, GET_ACCESSORY_RESP,
        /// READ_EMAIL_RESP, OPENTHELEVEL_RESP and REMOVELOCALLEVEL_RESP, in that order.
        /// </summary>
        public const int protocol_friendvalidation = 268435478;
        public const int protocol_getaccessory = 268435491;
        public const int protocol_ReadEmail = 268435492;
        public const int protocol_openthelevel = 268435494;
        public const int protocol_removelocallevel = 268435506;
        public const int protocol_queryserverconfig = 268435507;
        /// <summary>
        /// Same value as GET_TIME_RESP and ServerResponese.GetTimestampResp.
        /// </summary>
        public const int protocol_getservertime = 268435513;
    }

    public enum NetworkProtocol
    {
        /// <summary>
        /// HttpConnect raises DownloadLevelResp under 7 and CheckoutSelfLevelResp under 8 through
        /// HttpRespEvent.
        /// </summary>
        DOWNLOAD_LEVEL_HTTP = 7,
        CHECKOUT_SELFLEVEL_HTTP = 8,
        ACK_EMAIL_SEND = 17,
        ACK_EMAIL_RECEIVE = 18,
        ACK_EMAIL_DELETE = 19,
        ACK_GET_TIME = 20,
        ACK_FIND_OTHER_PLAYER_DATA = 268435476,
        UPLOAD_ROLE_DATA_RESP = 268435477,
        ACK_FRIEND_VALIDATION = 268435478,
        DOWNLOAD_FRIENDLIST_RESP = 268435479,
        /// <summary>
        /// Same value as ProtocolType.UPLOADLEVELDATA and ServerResponese.UploadLevelDataResp.
        /// </summary>
        UPLOADLEVELDATA_RESP = 268435480,
        DOWNLOAD_LEVEL_RESP = 268435481,
        WORLDCHAT_RESP = 268435488,
        WRITE_LEVEL_WORDS_RESP = 268435489,
        DOWNLOAD_LEVEL_WORDS_RESP = 268435490,
        GET_ACCESSORY_RESP = 268435491,
        READ_EMAIL_RESP = 268435492,
        DELETE_FRIEND_VALIDATION_RESP = 268435493,
        OPENTHELEVEL_RESP = 268435494,
        SAVELEVEL_RESP = 268435497,
        SEARCHLEVEL_RESP = 268435505,
        REMOVELOCALLEVEL_RESP = 268435506,
        DOWNLOAD_RANK_LEVEL_PRAISE_RESP = 268435508,
        DOWNLOAD_RANK_LEVEL_DEATH_RESP = 268435509,
        DOWNLOAD_RANK_LEVEL_NO_SOLUTION_RESP = 268435510,
        DOWNLOAD_RANK_LEVEL_CHALLENGE_RESP = 268435511,
        DOWNLOAD_RANK_VELOCITY_RESP = 268435512,
        GET_TIME_RESP = 268435513,
        DOWNLOAD_LEVEL_RECOMMEND_RESP = 268435520,
    }

    /// <summary>
    /// Shares its name with System.Net.Sockets.ProtocolType, and inside ZENDENOR this one wins name
    /// lookup. That is why SocketHelper writes the socket enum fully qualified.
    /// </summary>
    public enum ProtocolType
    {
        SERVERERROR = 258,
        UPLOADLEVELDATA = 268435480,
        GETRANDLEVELLIST = 268435521,
        COLLECTLEVEL = 268435522,
        DELETECOLLECTLEVEL = 268435523,
        GETROLEACTIVITYDATA = 268435524,
        /// <summary>
        /// Shares its value with ServerResponese.GetRecommandLevelResp.
        /// </summary>
        UPDATELIVENESS = 268435525,
        /// <summary>
        /// UpdateGoldReq and UpdateGoldResp return this value as a literal. Likewise, the Shop
        /// classes return BUYFROMSHOP, and the ShareAward, UpdateCurrentPersonage,
        /// UnlockWorldLevel, StoryLevelSettlement, UpdateLevelFastestData and TeachingStatus
        /// classes return the matching entries. Changing a number here does not change theirs.
        /// </summary>
        UPDATAGOLD = 268435526,
        GETROLEACCOUNT = 268435527,
        BUYFROMSHOP = 268435528,
        LOGINAWARD = 268435529,
        VIEWVIDEOAWARD = 268435536,
        SHAREAWARD = 268435537,
        WORLDLEVELSETTLEMENT = 268435538,
        GETLIVENESSAWARD = 268435539,
        UPDATECURRENTPERSONAGE = 268435540,
        UNLOCKWORLDLEVEL = 268435541,
        STORYLEVELSETTLEMENT = 268435542,
        PLAYERLEVELSETTLEMENT = 268435543,
        BABELLEVELSETTLEMENT = 268435544,
        BUYPERSONAGE = 268435545,
        LEVELITEMUNLOCK = 268435552,
        LEVELCOUNTUNLOCK = 268435553,
        EXPENDBABELLIFE = 268435554,
        GETBABELAWARD = 268435555,
        FINISHGAMETASK = 268435556,
        OPERATESTORYLEVEL = 268435557,
        GETSTORYLEVELDATA = 268435558,
        UPDATELEVELFASTESTDATA = 268435559,
        RESPONDRECALL = 268435560,
        TEACHINGSTATUS = 268435561,
        GETPLAYERTASKDATA = 268435568,
        WRITEFEEDBACK = 268435569,
        USEINVITECODE = 268435570,
        GETACTIVITYSTATUS = 268435571,
        GETACTIVITYAWARD = 268435572,
        BINDFACEBOOK = 268435573,
        FACEBOOKSHARE = 268435574,
        ADPIONTSTATUS = 268435575,
        UPDATEONLINETIME = 268435576,
        GETLEVELADSAWARD = 268435577,
        GETNOTICELIST = 268435584,
        GETPAYLOAD = 268435585,
        UPDATELOGOUTDATA = 268435586,
    }

    /// <summary>
    /// 响应事件号（RespEvent 的第一个参数）
    /// </summary>
    public class ServerResponese
    {
        /// <summary>
        /// Tied to the HTTP event id, so it matches what HttpConnect raises for CheckoutLevel
        /// replies.
        /// </summary>
        public const int CheckoutSelfLevel = (int)NetworkProtocol.CHECKOUT_SELFLEVEL_HTTP;
        public const int DemoTestResp = 268435457;
        /// <summary>
        /// Equal to the protocol BytesTestResp returns.
        /// </summary>
        public const int DemoSettingTestResp = 268435459;
        public const int UploadRoleDataResp = 268435477;
        public const int DownloadFriendsListResp = 268435479;
        public const int UploadLevelDataResp = 268435480;
        public const int GetAccessoryResp = 268435491;
        public const int SaveLevelResp = 268435497;
        public const int DownloadLevelPraiseRankResp = 268435508;
        public const int GetTimestampResp = 268435513;
        public const int DownloadLevelRecemmandListResp = 268435520;
        public const int GetRecommandLevelResp = 268435525;
    }
}
