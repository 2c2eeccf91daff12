/*
 * Defines the records held in GameNetData and RoleData, plus the enums the game uses for email,
 * role data, level updates and server responses. The classes are plain public fields with no
 * behavior except the uuid properties. These turn a numeric uid into base-32 text from
 * ConvertGenericBinary on every read. Only LevelData is marked Serializable.
 */
using System;
using System.Collections.Generic;

namespace ZENDENOR
{
    /// <summary>
    /// 关卡数据（本地缓存用BinaryFormatter保存）
    /// </summary>
    [Serializable]
    public class LevelData
    {
        /// <summary>
        /// Serializable covers every field here. Adding, removing or renaming a field therefore
        /// changes the stored shape that cached levels are read back with.
        /// </summary>
        public long level_id;
        public int local_id;
        public string name;
        public bool Public;
        public int praise_count;
        public int trample_count;
        public int challenge_count;
        public int successed_count;
        public int failed_count;
        public string fastest_data;
        public long creator_uid;
        public string creator_name;
        public string creator_lv;
        public string creator_country;
        public string creator_head;
    }

    /// <summary>
    /// 其他玩家数据
    /// </summary>
    public class OtherRoleData
    {
        public long uid;
        public string nickname;
        public string head;
        public string country;
        public int lv;
        public int gold;
        public int life;
        public int disk;
        public int fastestCount;
        public int recruitThroughCount;
        public int rolePraiseCount;
        public int roleTrampleCount;
        public int uploadLevelCount;
        public string uploadLevelRecord;

        public string uuid
        {
            // Computed on each read, so it always follows uid; uid 1000 reads as "V8".
            get { return ConvertGenericBinary.To32(uid); }
        }
    }

    /// <summary>
    /// 邮件
    /// </summary>
    public class MsgEmail
    {
        public long emailid;
        public long source;
        public string data;
        /// <summary>
        /// GameNetData.EmailAdd compares this with MakeFriend to file friend requests.
        /// </summary>
        public EmailType type;
        public string accessory;
        public DateTime time;
        public bool isGetAcc;
        public bool isRead;
    }

    /// <summary>
    /// 好友
    /// </summary>
    public class FriendsList
    {
        public long role_b_uid;
        public string role_b_nickname;
        public int lv;
        public long lastSendHeartTime;

        public string uuid
        {
            get { return ConvertGenericBinary.To32(role_b_uid); }
        }
    }

    /// <summary>
    /// 拥有的物品状态
    /// </summary>
    public class Status
    {
        public int v;
    }
}

/// <summary>
/// 世界聊天消息
/// </summary>
public class WorldChatMesg
{
    public long source_uid;
    public string source_nickname;
    public int source_lv;
    public string source_head;
    public string source_country;
    public string message;
    public string time;
}

/// <summary>
/// 商品限购刷新信息
/// </summary>
public class ShopRefreshInfo
{
    public int count;
    public int time;
}

/// <summary>
/// 自己上传关卡的校验信息
/// </summary>
public class CheckoutLevelData
{
    public long level_id;
    public int local_id;
    public string MD5;
}

public class SaveLevelReturnData
{
    public long level_id;
    public int local_id;
}

/// <summary>
/// 邮件附件
/// </summary>
public class AccessoryItems
{
    public int item_id;
    public int count;
}

public class AHString
{
}

public enum AHInt
{
    yes = 1,
}

public enum EmailType
{
    /// <summary>
    /// The values are explicit, so reordering members keeps their numbers; 3 maps to no member.
    /// </summary>
    Custom = 0,
    MakeFriend = 1,
    SendHeart = 2,
    SendLevel = 4,
}

public enum EmailReturn
{
    Failed = 0,
    Successed = 1,
    NotFound = 2,
    FriCountMax = 3,
}

public enum LoadRoleDataType
{
    /// <summary>
    /// No explicit values, so ALLUSUALDATA is 0 and SKIN is 11; inserting a member shifts every
    /// later number.
    /// </summary>
    ALLUSUALDATA,
    NICKNAME,
    HEAD,
    LV,
    GOLD,
    COUNTRY,
    LVSTAR,
    ITEMLIST,
    LIFE,
    LIFETIME,
    BADGE,
    SKIN,
}

public enum UploadLevelDataType
{
    /// <summary>
    /// Numbered from 1, so the default value 0 names no member.
    /// </summary>
    UpdatePraiseCount = 1,
    UpdateTrampleCount = 2,
    UpdateSuccessCount = 3,
    UpdateFailedCount = 4,
    ChangeLevelName = 5,
}

/// <summary>
/// 搜索关卡方式（下拉框序号）
/// </summary>
public enum SearchLevelType
{
    /// <summary>
    /// Only index 3 is named; other drop-down indices have no member here.
    /// </summary>
    ByPlayerUID = 3,
}

/// <summary>
/// Backed by byte but with no members, so any of the values 0 to 255 exists only through a cast.
/// </summary>
public enum AdPoint : byte
{
}

/// <summary>
/// 服务器响应中界面关心的操作（协议号）
/// </summary>
public enum OperateType
{
    Res_UpLoadWorldData = 268435538,
    Res_UnlockWorld = 268435541,
}
