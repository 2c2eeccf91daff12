/*
 * A Unity component that acts as the one access point for sending game requests: most public
 * methods build a single request object from their arguments and from GameData caches, then call
 * Send on it. Awake puts the component in a static field that GetInstance returns, so callers get
 * null until Awake has run. The settlement methods share a pattern: they compare the disk and
 * diamond statuses just earned with the statuses cached for that level, count only newly earned
 * items, carry already-earned statuses forward, and serialize the merged disk list with LitJson.
 * UpdateTeachingStatus is the one method that may decide not to send and reports this through its
 * return value.
 */
using System.Collections.Generic;
using ZENDENOR;
using UnityEngine;

namespace ZENDENOR
{
    public class SendRequestManager : MonoBehaviour
    {
        /// <summary>
        /// Holds the component whose Awake ran last; it stays null until the first Awake.
        /// </summary>
        private static SendRequestManager instance;

        /// <summary>
        /// Returns the stored component, or null if no Awake has run yet.
        /// </summary>
        public static SendRequestManager GetInstance() {
            return instance;
        }
        void Awake()
        {
            // No check for an existing instance, so a second component's Awake replaces the first
            // one here.
            instance = this;
        }
        /// <summary>
        /// 大厅页面的，随机关卡数据
        /// </summary>
        public void GetRandLevelList() {
            GetRandLevelListReq r = new GetRandLevelListReq();
            r.Send();
        }
        /// <summary>
        /// 收藏关卡数据
        /// </summary>
        public void CollectLevel(long level_id) {
            CollectLevelReq r = new CollectLevelReq(level_id);
            r.Send();
        }
        /// <summary>
        /// 删除收藏关卡数据
        /// </summary>
        /// <param name="level_id"></param>
        public void DeleteCollectLevel(long level_id)
        {
            DeleteCollectLevelReq r = new DeleteCollectLevelReq(level_id);
            r.Send();
        }
        /// <summary>
        /// 获取活跃度数据
        /// </summary>
        public void GetRoleActivetyData() {
            GetRoleActivityDataReq r = new GetRoleActivityDataReq();
            r.Send();
        }
        /// <summary>
        /// 推荐关卡领取活跃度奖励
        /// </summary>
        public void UpdateLiveness(string recommand_id,List<DiskStatus> dslist,int diamondStatus)
        {
            // normal counts disks first earned in this run; gold becomes 1 only when the diamond
            // is first earned in this run.
            int normal = 0;
            int gold = 0;
            //取出服务器数据
            LevelItemStatus lis = new LevelItemStatus();
            // Without a cached entry the level counts as completed for the first time, and the
            // else branch runs.
            if (GameData.recommandLevelItemStatusDict.ContainsKey(recommand_id))
            {
                GameData.recommandLevelItemStatusDict.TryGetValue(recommand_id,out lis);
                // lis.dsList is read with the same indices as dslist, so the cached list must hold
                // at least dslist.Count entries or indexing throws.
                for (int i=0;i< dslist.Count; i++) {
                    // Example: cached statuses [1,0,0] and new statuses [0,1,1] give normal = 2
                    // here, and the next check turns dslist into [1,1,1].
                    if (lis.dsList[i].status == 0 && dslist[i].status == 1) {
                        //需要增加的活跃度数据
                        normal++;
                    }
                    // Copies an earlier earned status into the list being sent, so a disk won
                    // before is never reported as unearned. This writes to the caller's DiskStatus
                    // objects, which the compiler allows only because DiskStatus is a class.
                    if (lis.dsList[i].status == 1) {
                        //待领奖信息为获得奖励
                        dslist[i].status = 1;
                    }
                }
                //对钻石信息做处理
                if (lis.diamondStatus == 0 && diamondStatus == 1) {
                    // Only a change from 0 in the cache to 1 now grants gold; a diamond earned
                    // earlier grants none.
                    gold = 1;
                }
                if (lis.diamondStatus == 1) {
                    // Only the local parameter changes; it is the value passed to the request
                    // below.
                    diamondStatus = 1;
                }
            }
            else
            {
                //第一次完成关卡，统计关卡活跃度数据
                for (int i = 0; i < dslist.Count; i++)
                {
                    if (dslist[i].status == 1)
                    {
                        // On first completion every earned disk counts toward activity.
                        normal++;
                    }
                }
                //第一次获取钻石奖励
                if (diamondStatus == 1)
                {
                    gold = 1;
                }
            }
            // Serialized after the merge, so the JSON holds the combined old and new statuses.
            string dsStr = LitJson.JsonMapper.ToJson(dslist);
            // int.Parse throws if recommand_id is not a decimal integer string.
            UpdateLivenessReq l = new UpdateLivenessReq(int.Parse(recommand_id),normal,dsStr,diamondStatus,gold);
            l.Send();
        }
        /// <summary>
        /// 购买一个商品$
        /// </summary>
        /// <param name="goods_id"></param>
        /// <param name="count"></param>
        /// <param name="token"></param>
        public void BuySomething(int goods_id, int count, string token, string purchase_token = "", byte pay_type = 0)
        {
            // The loading view opens before sending and is not closed in this method.
            FuiController.OpenConnectLoading();
            // The same timestamp goes into the token prefix and is passed to ShopReq, so both
            // carry matching values.
            long ts = ZENDENOR.Timestamp.GetNowTimestamp(false);
            // goods_id reaches the request only through this prefix; ShopReq receives no separate
            // goods id.
            string guid = ConvertGenericBinary.To62(ts + goods_id + LoginHttpInfo.uid);
            // A '#' separates the generated prefix from the caller's token.
            token = guid + "#" + token;

            ShopReq sr = new ShopReq(ts, count, token, purchase_token, pay_type);
            sr.Send();
        }
        /// <summary>
        /// 获取登陆信
        /// </summary>
        public void GetLoginAward()
        {
            //计算时间差
            int time=ZENDENOR.Timestamp.TimeLagWithShortDate(GameData.loginAward_time);
            // Sends the time lag between GameData.loginAward_time and now, as computed by
            // Timestamp.TimeLagWithShortDate.
            LoginAwardReq s = new LoginAwardReq(time);
            s.Send();
        }
        /// <summary>
        /// 分享成功
        /// </summary>
        public void GetShareAward() {
            ShareAwardReq s = new ShareAwardReq();
            s.Send();
        }
        /// <summary>
        /// 观看视频
        /// </summary>
        public void GetViewVideoAward() {
            ViewVideoAwardReq s = new ViewVideoAwardReq();
            s.Send();
        }
        /// <summary>
        /// 机械界面收集关卡
        /// </summary>
        /// <param name="world_id"></param>
        /// <param name="dslist"></param>
        /// <param name="diamondStatus"></param>
        public void WorldLevelSettleMent(string world_id,List<DiskStatus> dslist,int diamondStatus) {
            // d counts every disk that ends up earned, new or earlier, and is used for the
            // gachapon check below.
            int normal = 0;//用于增加活跃度
            int gold = 0;
            // Stays 0 unless the condition after the loops is met.
            byte gachapon=0;//扭蛋状态
            int d = 0;//扭蛋相关
            //取出服务器数据
            LevelItemStatus lis = new LevelItemStatus();
            if (GameData.worldLevelItemStatusDict_get.ContainsKey(world_id))
            {
                GameData.worldLevelItemStatusDict_get.TryGetValue(world_id, out lis);
                for (int i = 0; i < dslist.Count; i++)
                {
                    // A disk whose cached status is 0 and new status is 1 is counted once here; a
                    // cached 1 is counted once by the next check, so no disk is counted twice.
                    if (lis.dsList[i].status == 0 && dslist[i].status == 1)
                    {
                        //需要增加的活跃度数据
                        normal++;
                        // Newly earned disks raise both the activity count and d.
                        d++;
                    }
                    if (lis.dsList[i].status == 1)
                    {
                        //待领奖信息为获得奖励
                        dslist[i].status = 1;
                        // Disks earned earlier still count toward d but not toward activity.
                        d++;
                    }
                }
                //对钻石信息做处理
                if (lis.diamondStatus == 0 && diamondStatus == 1)
                {
                    gold = 1;
                }
                if (lis.diamondStatus == 1)
                {
                    diamondStatus = 1;
                }
            }
            else
            {
                //第一次完成关卡，统计关卡活跃度数据
                for (int i = 0; i < dslist.Count; i++)
                {
                    if (dslist[i].status == 1)
                    {
                        normal++;
                        // On first completion d equals normal, since every earned disk is new.
                        d++;
                    }
                }
                //第一次获取钻石奖励
                if (diamondStatus == 1)
                {
                    gold = 1;
                }
            }
            // Example: cached [1,1,0] and new [1,1,1] give d = 3 and normal = 1, so gachapon = 1;
            // replaying with cached [1,1,1] gives normal = 0 and no gachapon. The fixed 3 means a
            // list of another length never qualifies.
            if (d == 3 && normal > 0) {
                gachapon = 1;
            }
            string dsStr = LitJson.JsonMapper.ToJson(dslist);
            // int.Parse throws if world_id is not a decimal integer string; d is sent along with
            // the gachapon flag.
            WroldLevelSettlementReq w = new WroldLevelSettlementReq(int.Parse(world_id),normal,dsStr,diamondStatus,gold,gachapon,d);
            w.Send();
        }
        /// <summary>
        /// 领取活跃值奖励
        /// </summary>
        public void GetLivessAward()
        {
            GetLivenessAwardReq g = new GetLivenessAwardReq();
            g.Send();
        }
        /// <summary>
        /// 更新当前的章节信息
        /// </summary>
        public void UpdateCurrentPersonage(int chapter_id) {
            UpdateCurrentPersonageReq u = new UpdateCurrentPersonageReq(chapter_id);
            u.Send();
        }
        /// <summary>
        /// 解锁机械关卡
        /// </summary>
        public void UnlockWorldLevel() {
            UnlockWorldLevelReq u = new UnlockWorldLevelReq();
            u.Send();
        }
        /// <summary>
        /// 剧情关卡
        /// </summary>
        /// <param name="level_id"></param>
        /// <param name="dslist"></param>
        /// <param name="diamondStatus"></param>
        public void StoryLevelSettleMent(int level_id,List<DiskStatus> dslist,int diamondStatus) {
            int normal = 0;//用于增加活跃度
            int gold = 0;
            byte gachapon = 0;//扭蛋状态
            int d = 0;//扭蛋相关
            //取出服务器数据
            LevelItemStatus lis = new LevelItemStatus();
            // The cache is keyed by the level id as a string, so the int is converted for both
            // lookups.
            if (GameData.storyLevelItemStatusDict_get.ContainsKey(level_id.ToString()))
            {
                GameData.storyLevelItemStatusDict_get.TryGetValue(level_id.ToString(), out lis);
                for (int i = 0; i < dslist.Count; i++)
                {
                    if (lis.dsList[i].status == 0 && dslist[i].status == 1)
                    {
                        //需要增加的活跃度数据
                        normal++;
                        // Same rule as the world settlement: newly earned disks raise both normal
                        // and d.
                        d++;
                    }
                    if (lis.dsList[i].status == 1)
                    {
                        //待领奖信息为获得奖励
                        dslist[i].status = 1;
                        d++;
                    }
                }
                //对钻石信息做处理
                if (lis.diamondStatus == 0 && diamondStatus == 1)
                {
                    gold = 1;
                }
                if (lis.diamondStatus == 1)
                {
                    diamondStatus = 1;
                }
            }
            else
            {
                //第一次完成关卡，统计关卡活跃度数据
                for (int i = 0; i < dslist.Count; i++)
                {
                    if (dslist[i].status == 1)
                    {
                        normal++;
                        d++;
                    }
                }
                //第一次获取钻石奖励
                if (diamondStatus == 1)
                {
                    gold = 1;
                }
            }
            // Same three-disk rule as the world settlement: all three earned with at least one
            // new.
            if (d == 3 && normal > 0)
            {
                gachapon = 1;
            }
            string dsStr = LitJson.JsonMapper.ToJson(dslist);
            // Unlike the world settlement, level_id is already an int and needs no parsing.
            StoryLevelSettlementReq s = new StoryLevelSettlementReq(level_id,normal,dsStr,diamondStatus,gold,gachapon,d);
            s.Send();
        }
        /// <summary>
        /// 玩家编辑关卡
        /// </summary>
        /// <param name="level_id"></param>
        /// <param name="dslist"></param>
        /// <param name="diamondStatus"></param>
        public void PlayerLevelSettleMent(long level_id,List<DiskStatus> dslist,int diamondStatus) {
            int normal = 0;//用于增加活跃度
            int gold = 0;
            //取出服务器数据
            LevelItemStatus lis = new LevelItemStatus();
            // Keyed by the long level id as a string; this path has no d count and no gachapon
            // flag.
            if (GameData.playerLevelItemStatusDict.ContainsKey(level_id.ToString()))
            {
                GameData.playerLevelItemStatusDict.TryGetValue(level_id.ToString(), out lis);
                for (int i = 0; i < dslist.Count; i++)
                {
                    if (lis.dsList[i].status == 0 && dslist[i].status == 1)
                    {
                        //需要增加的活跃度数据
                        normal++;
                    }
                    if (lis.dsList[i].status == 1)
                    {
                        //待领奖信息为获得奖励
                        dslist[i].status = 1;
                    }
                }
                //对钻石信息做处理
                if (lis.diamondStatus == 0 && diamondStatus == 1)
                {
                    gold = 1;
                }
                if (lis.diamondStatus == 1)
                {
                    diamondStatus = 1;
                }
            }
            else
            {
                //第一次完成关卡，统计关卡活跃度数据
                for (int i = 0; i < dslist.Count; i++)
                {
                    if (dslist[i].status == 1)
                    {
                        normal++;
                    }
                }
                //第一次获取钻石奖励
                if (diamondStatus == 1)
                {
                    gold = 1;
                }
            }
            // Serialized after the merge, so previously earned disks stay marked in the sent JSON.
            string dsStr = LitJson.JsonMapper.ToJson(dslist);
            PlayerLevelSettlementReq p = new PlayerLevelSettlementReq(level_id,normal,dsStr,diamondStatus,gold);
            p.Send();
        }
        /// <summary>
        /// 巴别塔通关
        /// </summary>
        public void BabelLevelSettleMent(int level_id,List<DiskStatus> dslist,int diamondStatus) {
            int normal = 0;//用于增加活跃度
            int gold = 0;
            //取出服务器数据
            LevelItemStatus lis = new LevelItemStatus();
            // Tower levels are cached under the level id as a string.
            if (GameData.babelLevelItemStatusDict.ContainsKey(level_id.ToString()))
            {
                GameData.babelLevelItemStatusDict.TryGetValue(level_id.ToString(), out lis);
                for (int i = 0; i < dslist.Count; i++)
                {
                    if (lis.dsList[i].status == 0 && dslist[i].status == 1)
                    {
                        //需要增加的活跃度数据
                        normal++;
                    }
                    if (lis.dsList[i].status == 1)
                    {
                        //待领奖信息为获得奖励
                        dslist[i].status = 1;
                    }
                    // Runs once per element of dslist and only when the level already has a cached
                    // entry; first completions in the else branch never reach it.
                    JudgeTask.GetInstance().JudgeTaskIsFinish(14);
                }
                //对钻石信息做处理
                if (lis.diamondStatus == 0 && diamondStatus == 1)
                {
                    gold = 1;
                }
                if (lis.diamondStatus == 1)
                {
                    diamondStatus = 1;
                }
            }
            else
            {
                //第一次完成关卡，统计关卡活跃度数据
                for (int i = 0; i < dslist.Count; i++)
                {
                    if (dslist[i].status == 1)
                    {
                        normal++;
                    }
                }
                //第一次获取钻石奖励
                if (diamondStatus == 1)
                {
                    gold = 1;
                }
            }
            string dsStr = LitJson.JsonMapper.ToJson(dslist);
            // Only normal and gold carry reward information; there is no gachapon handling here.
            BabelLevelSettlementReq b = new BabelLevelSettlementReq(level_id, normal, dsStr, diamondStatus, gold);
            b.Send();
        }
        /// <summary>
        /// 购买章节
        /// </summary>
        /// <param name="chapter_id"></param>
        public void BuyPersonage(int chapter_id) {
            BuyPersonageReq b = new BuyPersonageReq(chapter_id);
            b.Send();
        }
        /// <summary>
        /// 解锁关卡
        /// </summary>
        public void LevelCountUnlock() {
            LevelCountUnlockReq l = new LevelCountUnlockReq();
            l.Send();
        }
        /// <summary>
        /// 解锁物体
        /// </summary>
        /// <param name="item_id"></param>
        public void LevelItemUnlock(int item_id) {
            LevelItemUnlockReq l = new LevelItemUnlockReq(item_id);
            l.Send();
        }
        /// <summary>
        /// 消耗巴别塔生命
        /// </summary>
        public void ExpendBabelLife() {
            ExpendBabelLifeReq e = new ExpendBabelLifeReq();
            e.Send();
        }
        /// <summary>
        /// 获得巴别塔奖励
        /// </summary>
        /// <param name="award_id"></param>
        public void GetBabelAward(int award_id) {
            // The number of cached tower level entries is sent with the award id.
            int count = GameData.babelLevelItemStatusDict.Count;
            GetBabelAwardReq g = new GetBabelAwardReq(award_id, count);
            g.Send();
        }
        /// <summary>
        /// 完成任务
        /// </summary>
        public void FinishGameTask(int group_id) {
            // The request carries the task id that JudgeTask.GetTaskID maps from the group id, not
            // the group id itself.
            int finish_id = JudgeTask.GetTaskID(group_id);
            FinishGameTaskReq f = new FinishGameTaskReq(finish_id);
            f.Send();
        }
        /// <summary>
        /// 运营剧情关卡
        /// </summary>
        /// <param name="level_id"></param>
        /// <param name="type"></param>
        public void OperateStoryLevel(int level_id,short type) {
            // type is passed unchanged; its meaning is defined by OperateStoryLevelReq.
            OperateStoryLevelReq o = new OperateStoryLevelReq(level_id,type);
            o.Send();
        }
        /// <summary>
        /// 获取剧情关卡数据
        /// </summary>
        /// <param name="level_id"></param>
        public void GetStoryLevelData(int level_id) {
            GetStoryLevelDataReq g = new GetStoryLevelDataReq(level_id);
            g.Send();
        }
        /// <summary>
        /// 更新所有关卡总时间
        /// </summary>
        /// <param name="level_id"></param>
        /// <param name="time"></param>
        public void UpdateLevelFastestData(long level_id, int time) {
            // Forwards the level id and time as given, with no local comparison against an earlier
            // best.
            UpdateLevelFastestDataReq u = new UpdateLevelFastestDataReq(level_id, time);
            u.Send();
        }
        /// <summary>
        /// 召回朋友，域：friends，服务：recall
        /// </summary>
        public void RespondRecall(long source_id, string source_name, string nickname)
        {
            // Forwards the three values unchanged.
            RespondRecallReq r = new RespondRecallReq(source_id, source_name, nickname);
            r.Send();
        }
        /// <summary>
        /// 缓存教学信息,更新teach_id的value
        /// </summary>
        /// <param name="teaching_id"></param>
        public bool UpdateTeachingStatus(int teaching_id)
        {
            //更新本地teach信息
            GameData.teachDict[teaching_id] = 1;
            // Marks the given teaching step done locally before building the string, so it is
            // included even if the send below is skipped.
            int value = 0;

            string teach_content = string.Empty;
            // Walks keys 1 to Count in order and assumes the keys are contiguous from 1. A missing
            // key reads as 0, and a key above Count is left out: with keys 1 and 2 and teaching_id
            // 5, Count becomes 3, key 3 reads 0, and key 5 never appears.
            for (int i = 1; i <= GameData.teachDict.Count; i++)
            {
                if (i == 1)
                {
                    GameData.teachDict.TryGetValue(1, out value);
                    // The first pair has no leading comma; later pairs are appended as ",i:value".
                    teach_content = 1 + ":" + value;
                }
                else
                {
                    GameData.teachDict.TryGetValue(i, out value);
                    teach_content = teach_content + "," + i + ":" + value;
                }
            }
            // Example: entries {1:1, 2:0, 3:1} build "1:1,2:0,3:1", 11 characters, so it is sent
            // and true is returned; two entries build only 7 characters, so nothing is sent.
            if (teach_content.Length > 10)
            {
                TeachingStatusReq t = new TeachingStatusReq(teach_content, teaching_id);
                t.Send();
                return true;
            }
            else
            {
                // false means no request was sent.
                return false;
            }
        }
        /// <summary>
        /// 获取玩家任务数据
        /// </summary>
        public void GetTaskData() {
            GetPlayerTaskDataReq g = new GetPlayerTaskDataReq();
            g.Send();
        }
        /// <summary>
        /// 玩家提交建议
        /// </summary>
        /// <param name="content"></param>
        public void WriteFeedback(string content) {
            WriteFeedbackReq w = new WriteFeedbackReq(content);
            w.Send();
        }
        /// <summary>
        /// 使用邀请码
        /// </summary>
        public void UserInviteCode(string inviteCode)
        {
            Debug.LogError("-0-???");
            // The invite code string goes through ConvertGenericBinary.Code62To10 before sending,
            // so the request carries the converted number.
            UseInviteCodeReq u = new UseInviteCodeReq(ConvertGenericBinary.Code62To10(inviteCode));
            u.Send();
        }
        /// <summary>
        /// 获取运营活动数据
        /// </summary>
        public void GetActivityStatus() {
            GetActivityStatusReq g = new GetActivityStatusReq();
            g.Send();
        }
        /// <summary>
        /// 使用兑换码
        /// </summary>
        public void UseRedeemCode(string redeem) {
            // The redeem string is sent as given.
            UseRedeemCodeReq u = new UseRedeemCodeReq(redeem);
            u.Send();
        }
        /// <summary>
        /// 绑定facebook
        /// </summary>
        /// <param name="fb_id"></param>
        public void BindFacebook(string fb_id) {
            BindFacebookReq b = new BindFacebookReq(fb_id);
            b.Send();
        }

        /// <summary>
        /// 扣除钻石
        /// </summary>
        public void UpdateGold(int value, UpdateGoleType ugt)
        {
            // -Mathf.Abs makes the amount zero or negative whatever sign the caller passes: 5 and
            // -5 both send -5.
            UpdateGoldReq u = new UpdateGoldReq(-Mathf.Abs(value), ugt);
            u.Send();
        }
        /// <summary>
        /// 扣除钻石
        /// </summary>
        public void UpdateGold(int value)
        {
            // Same sign rule as the overload above, sent without an UpdateGoleType.
            UpdateGoldReq u = new UpdateGoldReq(- Mathf.Abs(value));
            u.Send();
        }
        /// <summary>
        /// 广告
        /// </summary>
        public void UpdateAdPointViewCount(AdPoint ap)
        {
            // The enum value is cast to a byte and used both as the cache key and as a request
            // field.
            byte key = (byte)ap;
            // The second field is 0 when GameData.id_point already has this key; otherwise it
            // repeats the key.
            AdPiontViewCountReq a = new AdPiontViewCountReq(key, (GameData.id_point.ContainsKey(key))? (byte)0 : key);
            a.Send();
        }
        /// <summary>
        /// 更新玩家每日最大时长
        /// </summary>
        /// <param name="daily_online_time"></param>
        public void UpdateOnlineTime(string daily_online_time) {
            // The string is passed unchanged.
            UpdateOnlineTimeReq u = new UpdateOnlineTimeReq(daily_online_time);
            u.Send();
        }
        /// <summary>
        /// 获取每日免费领金币
        /// </summary>
        public void GetLevelAdsAward() {
            GetLevelAdsAwardReq g = new GetLevelAdsAwardReq();
            g.Send();
        }
        /// <summary>
        /// 公告
        /// </summary>
        public void GetNotice()
        {
            // Sends the cached GameData.noticeMD5 with the request.
            GetNoticeReq r = new GetNoticeReq(GameData.noticeMD5);
            r.Send();
        }
        /// <summary>
        /// 获取IAP等支付的token
        /// </summary>
        public void GetPayloadToken(int id)
        {
            // The id is passed unchanged to PayLoadReq.
            PayLoadReq r = new PayLoadReq(id);
            r.Send();
        }
    }
}
