/*
 * Holds server data in static lists and dictionaries that live for the whole process and are
 * shared by every caller. All collections are created when the type initializes, so they start
 * empty rather than null. EmailAdd and EmailDelete keep emailList and friendRequstList in step,
 * and IsSystemId classifies a sender uid by its range.
 */
using System.Collections.Generic;

namespace ZENDENOR
{
    /// <summary>
    /// 从服务器下载的数据缓存
    /// </summary>
    public class GameNetData
    {
        public static List<MsgEmail> emailList = new List<MsgEmail>();
        public static List<MsgEmail> friendRequstList = new List<MsgEmail>();
        public static Dictionary<int, FriendsList> friendListDict = new Dictionary<int, FriendsList>();
        public static Dictionary<string, OtherRoleData> otherRoleDict = new Dictionary<string, OtherRoleData>();
        public static Dictionary<long, LevelData> levelDataDict = new Dictionary<long, LevelData>();
        public static Dictionary<long, List<LevelWordsData>> levelWordsDict = new Dictionary<long, List<LevelWordsData>>();
        public static Dictionary<string, LevelRankData> levelPraiseRankDict = new Dictionary<string, LevelRankData>();
        public static Dictionary<string, LevelRankData> levelDeathRankDict = new Dictionary<string, LevelRankData>();
        public static Dictionary<string, LevelRankData> levelNoSolutionRankDict = new Dictionary<string, LevelRankData>();
        public static Dictionary<string, VelocityRankRoleData> levelChallengeRankDict = new Dictionary<string, VelocityRankRoleData>();
        public static Dictionary<string, VelocityRankRoleData> VelocityRankDict = new Dictionary<string, VelocityRankRoleData>();
        public static Dictionary<string, string> recommendLevelDict = new Dictionary<string, string>();
        public static List<int> selfLevelLocalidList = new List<int>();
        public static Dictionary<int, CheckoutLevelData> selfLevelMD5Dict = new Dictionary<int, CheckoutLevelData>();
        public static List<WorldChatMesg> worldChatList = new List<WorldChatMesg>();

        /// <summary>
        /// 收到邮件：好友申请另外放入申请列表
        /// </summary>
        public static void EmailAdd(MsgEmail email)
        {
            emailList.Add(email);
            if (email.type == EmailType.MakeFriend)
            {
                // A friend request is the same MsgEmail object in both lists, so EmailDelete can
                // remove it from each by reference.
                friendRequstList.Add(email);
            }
        }

        public static void EmailDelete(MsgEmail email)
        {
            emailList.Remove(email);
            // Remove returns false and changes nothing when the email is absent, so emails that
            // are not requests need no type check.
            friendRequstList.Remove(email);
        }

        /// <summary>
        /// 系统邮件的发送者不在玩家uid范围内
        /// </summary>
        public static bool IsSystemId(long uid)
        {
            // Both bounds count as player ids: 1200000000000 and 2200000000000 return false, while
            // 1199999999999 and 0 return true.
            return uid < 1200000000000 || uid > 2200000000000;
        }
    }
}
