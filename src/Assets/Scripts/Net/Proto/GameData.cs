/*
 * Holds process-wide game state as static fields, plus plain data classes that those fields and
 * other code fill in. Because everything on GameData is static, every reader and writer in the
 * process shares one copy, and nothing here loads or saves it. Level item status is kept per level
 * mode in dictionaries keyed by level id as a string. The story and world dictionaries are private
 * and can be reached only through an Add method, a setter that swaps the whole dictionary, and a
 * getter that returns the live instance.
 */
using System;
using System.Collections.Generic;

namespace ZENDENOR
{
    public class ActivityStatus
    {
        public int babel_start_time;//尖塔的开启时刻
        public int babel_excel_id;//表中的id
    }
    public class ItemAward
    {
        public int item_id;
        public int taskitem_num;
    }
    public class StoryLevelData
    {
        public int praise;
        public int trample;
    }
    /// <summary>
    /// Groups a diamond status with a list of DiskStatus name and status pairs. dsList starts empty
    /// rather than null, so callers can add to it right away.
    /// </summary>
    public class LevelItemStatus
    {
        public int diamondStatus;
        public List<DiskStatus> dsList = new List<DiskStatus>();
    }
    /// <summary>
    /// Plain counters with one int per task kind, plus the daily variants and their *_count
    /// companions. All start at 0, and ad_point is the only string, which starts null.
    /// </summary>
    public class Task
    {
        public int story_perfect;   //通过指定剧情关卡并获得 x 个星星
        public int story_pass;      //通关x关剧情关卡
        public int world_perfect;   //通关指定连续冒险关卡，并且获得x个星星
        public int world_pass;      //通关x关连续冒险关卡
        public int share_game;      //分享游戏
        public int couple_back;     //召回离线x小时的朋友，要对方来进行游戏
        public int login_game;      //让朋友每天都来游玩
        public int praise_count;    //点赞获得活力100点
        public int trample_count;   //对好友的关卡进行1次踩，需要对好友进行留言说明
        public int uplevel_count;   //将玩家生产的关卡提升到精选关卡列表
        public int liveness;        //成为游戏中的活跃玩家
        public int video_award;     //看广告获得x个奖励
        public int send_heart;      //给好友赠送体力，通过指定好友送达
        public int challage_pass;   //通事小the关卡，然后再通关一些指定玩家创作的关卡
        public int creat_level;     //制作 x 个关卡并通过
        public int share_level;     //分享 x 个关卡给其他玩家游玩
        public int own_alia;
        public int own_marcus;
        public int own_david;

        public int daily_sharelevel;     //分享 x 个关卡给其他玩家游玩
        public int daily_worldperfect;   //通关指定连续冒险关卡，并且获得x个星星
        public int daily_storyperfect;   //通过指定剧情关卡并获得 x 个星星
        public int daily_vedioaward;     //看广告获得x个奖励
        public int daily_sendheart;      //给好友赠送体力

        public int daily_sharelevel_count;     //分享 x 个关卡给其他玩家游玩，在前面daily_sharelevel基础上加的能处理时间有关的任务
        public int daily_worldperfect_count;   //通关指定连续冒险关卡，并且获得x个星星，在前面daily_worldperfect基础上加的能处理时间有关的任务
        public int daily_storyperfect_count;   //通过指定剧情关卡并获得 x 个星星，在前面daily_storyperfect基础上加的能处理时间有关的任务
        public int daily_vedioaward_count;     //看广告获得x个奖励，在前面daily_vedioaward基础上加的能处理时间有关的任务
        public int daily_sendheart_count;      //给好友赠送体力，在前面daily_sendheart基础上加的能处理时间有关的任务
        public int daily_fbshare_count;      //分享到fb，在前面av基础上加的能处理时间有关的任务

        public string ad_point;
        public int daily_shop_ads;
        public int daily_level_ads;
        public int daily_get_life;
    }
    public class GameData
    {
        /// <summary>
        /// Starts false and is shared by every user of GameData until some code sets it.
        /// </summary>
        public static bool getTaskFinish = false;
        public static string noticeMD5 = "true";

        public static Dictionary<string, int> operateLevelDict = new Dictionary<string, int>();//level_id is string.
        public static List<string> collectLevelList = new List<string>();
        public static Task TaskData = new Task();
        public static System.Int64 shop_ads_time = 1520000000000;//用户最近一次观看广告的时间戳
        public static int liveness;
        public static int liveness_date;
        public static int recommandlevel_award;//0为不显示领取按钮，1为可领取，2已领取
        public static int loginAward_days;
        public static int loginAward_time;
        public static int viewvideo_count;
        public static int worldlevel_unlock;
        public static int playerlevel_disk;
        public static int babel_disk;
        public static int babel_life;
        public static int suggest_count;
        public static int sendheart_count;
        public static int sharelevel_count;
        public static string daily_online_time = string.Empty;
        public static float paycount = 0;
        public static int share_count { get; set; }
        public static Dictionary<int, int> teachDict = new Dictionary<int, int>();
        /// <summary>
        /// Each level mode keeps its own dictionary, so the same level id string can have separate
        /// entries in the recommended, world, player, babel and story maps.
        /// </summary>
        public static Dictionary<string, LevelItemStatus> recommandLevelItemStatusDict = new Dictionary<string, LevelItemStatus>();
        private static Dictionary<string, LevelItemStatus> worldLevelItemStatusDict = new Dictionary<string, LevelItemStatus>();
        public static Dictionary<string, LevelItemStatus> playerLevelItemStatusDict = new Dictionary<string, LevelItemStatus>();
        public static Dictionary<string, LevelItemStatus> babelLevelItemStatusDict = new Dictionary<string, LevelItemStatus>();
        private static Dictionary<string, LevelItemStatus> storyLevelItemStatusDict = new Dictionary<string, LevelItemStatus>();
        public static Dictionary<int, StoryLevelData> storyLevelDataDict = new Dictionary<int, StoryLevelData>();
        /// <summary>
        /// Uses Dictionary.Add, which throws ArgumentException when the key already exists. A
        /// second Add for the same level id fails instead of overwriting the first entry.
        /// </summary>
        public static void storyLevelItemStatusDict_Add(string key, LevelItemStatus value)
        {
            storyLevelItemStatusDict.Add(key, value);
        }
        /// <summary>
        /// Write-only. Assigning replaces the dictionary reference, so entries added earlier
        /// through the Add method are gone unless the new dictionary holds them. Any reference
        /// taken earlier from the getter still points at the old dictionary.
        /// </summary>
        public static Dictionary<string, LevelItemStatus> storyLevelItemStatusDict_set
        {
            set { storyLevelItemStatusDict = value; }
        }
        /// <summary>
        /// Read-only. Returns the same instance rather than a copy, so callers that change it
        /// change the shared state directly.
        /// </summary>
        public static Dictionary<string, LevelItemStatus> storyLevelItemStatusDict_get
        {
            get { return storyLevelItemStatusDict; }
        }
        /// <summary>
        /// Same rule as the story Add: a duplicate level id throws instead of replacing the
        /// existing entry.
        /// </summary>
        public static void worldLevelItemStatusDict_Add(string key, LevelItemStatus value)
        {
            worldLevelItemStatusDict.Add(key, value);
        }
        /// <summary>
        /// Swaps the whole world dictionary. References obtained earlier from the getter keep
        /// pointing at the replaced one.
        /// </summary>
        public static Dictionary<string, LevelItemStatus> worldLevelItemStatusDict_set
        {
            set { worldLevelItemStatusDict = value; }
        }
        /// <summary>
        /// Returns the live world dictionary, so changes made through it are seen by every other
        /// user of GameData.
        /// </summary>
        public static Dictionary<string, LevelItemStatus> worldLevelItemStatusDict_get
        {
            get { return worldLevelItemStatusDict; }
        }
        /// <summary>
        /// Both auto-properties start at 0 and, like the fields around them, are shared across the
        /// whole process.
        /// </summary>
        public static int story_perfect { get; set; } = 0;
        public static int world_perfect { get; set; } = 0;

        public static Dictionary<int, TaskStatus> taskStatusDict = new Dictionary<int, TaskStatus>();
        public static Dictionary<int, int> taskSchedule = new Dictionary<int, int>();
        public static int story_stay; // 剧情闯关关卡
        public static int world_stay; // 连续冒险关卡
        public static int last_story_stay; // 记录上次剧情闯关结束停留值
        public static int last_world_stay; // 记录上次连续冒险结束停留值
        public static Dictionary<string, int> babelAwardDict = new Dictionary<string, int>();
        public static Dictionary<string, ShopRefreshInfo> shopRefreshInfo = new Dictionary<string, ShopRefreshInfo>();
        /// <summary>
        /// Maps one byte to one byte. It starts empty and is filled only by code outside this
        /// class.
        /// </summary>
        public static Dictionary<byte, byte> id_point = new Dictionary<byte, byte>();
        /// <summary>
        /// A single shared instance whose two int fields read as 0 until something assigns them.
        /// </summary>
        public static ActivityStatus activityStatus = new ActivityStatus();
    }

}
