/*
 * Holds the player's own data as static fields, so there is one copy per process, shared by all
 * callers. Values stay at their defaults (0, null, an empty itemDict) until filled. uuid derives
 * the visible ID from uid.
 */
using System.Collections.Generic;

namespace ZENDENOR
{
    /// <summary>
    /// 玩家自己的角色数据（DownloadRoleData 填写）
    /// </summary>
    public class RoleData
    {
        public static long uid;
        public static string nickname;
        public static int lv;
        public static int gold;
        public static string head;
        public static string currentPersonage;
        public static string country;
        public static string lvstar;
        /// <summary>
        /// Item state keyed by string; each entry is a Status holding a single int v.
        /// </summary>
        public static Dictionary<string, Status> itemDict = new Dictionary<string, Status>();
        public static long createTime;
        public static long lastLoginTime;
        public static long lastOnlineTime;
        public static int life;
        public static long lifetime;
        public static string loginData;
        public static int disk;
        public static int recruitThroughCount;
        public static string uploadLevelRecord;
        public static int accumulated_gold;
        public static int max_gold;
        public static string season_disk;
        public static int hightest_floor;
        public static int world_disk;
        public static int rolePraiseCount;
        public static int roleTrampleCount;
        public static int EditorLevelunLockCount;
        public static int fastestCount;
        public static int publicLevelCount;
        public static int uploadLevelCount;
        public static string inviteCode;

        /// <summary>
        /// 显示给玩家的ID（uid的32进制），未登录时为空
        /// </summary>
        public static string uuid
        {
            // Any uid of 0 or below gives an empty string; uid 1000 gives "V8".
            get { return uid > 0 ? ConvertGenericBinary.To32(uid) : string.Empty; }
        }
    }
}
