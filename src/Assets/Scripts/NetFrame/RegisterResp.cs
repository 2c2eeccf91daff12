/*
 * RegisterAll binds each response class to a numeric protocol id on ProtoManager. Each id must
 * equal the value that class returns from GetProtocol, and the value its request counterpart
 * sends. For example, DownloadRoleDataResp is bound to 268435476, the same number
 * DownloadRoleDataReq returns. The calls are grouped loosely rather than in id order, so a new id
 * has to be checked against the whole list.
 */
using UnityEngine;

namespace ZENDENOR
{
    public class RegisterResp
    {
        public static void RegisterAll()
        {
            // Game entry and NetHeartResp use the small ids 256 and 257.
            ProtoManager.Instance.AddProtocol<EntryGameResp>(256);

            ProtoManager.Instance.AddProtocol<NetHeartResp>(257);
            // 16 matches CreatRoleReq and CreatRoleResp; deserializing that response updates the
            // role flag that LoginNetManager reads.
            ProtoManager.Instance.AddProtocol<CreatRoleResp>(16);

            // The mail classes use 17, 18 and 19, which match the send, receive and remove request
            // and response classes.
            ProtoManager.Instance.AddProtocol<SendEmailResp>(17);
            ProtoManager.Instance.AddProtocol<ReceiveEmailResp>(18);
            ProtoManager.Instance.AddProtocol<RemoveEmailResp>(19);

            // From here the ids are large values. TestAResp's 268435457 matches TestAReq.
            ProtoManager.Instance.AddProtocol<TestAResp>(268435457);
            ProtoManager.Instance.AddProtocol<DownloadRoleDataResp>(268435476);
            ProtoManager.Instance.AddProtocol<UploadRoleDataResp>(268435477);
            ProtoManager.Instance.AddProtocol<FriendValidationResp>(268435478);
            ProtoManager.Instance.AddProtocol<DownloadFriendListResp>(268435479);
            ProtoManager.Instance.AddProtocol<DownloadLevelDataResp>(268435481);
            ProtoManager.Instance.AddProtocol<WorldChatResp>(268435488);

            // 268435480 is registered after 268435488, another sign the list is not sorted by id.
            ProtoManager.Instance.AddProtocol<UploadLevelDataResp>(268435480);
            ProtoManager.Instance.AddProtocol<WriteLevelWordsResp>(268435489);
            ProtoManager.Instance.AddProtocol<DownloadLevelWordsResp>(268435490);
            ProtoManager.Instance.AddProtocol<GetAccessoryResp>(268435491);
            ProtoManager.Instance.AddProtocol<ReadEmailResp>(268435492);
            ProtoManager.Instance.AddProtocol<BytesTestResp>(268435459);
            ProtoManager.Instance.AddProtocol<DeleteFriendResp>(268435493);
            ProtoManager.Instance.AddProtocol<OpenTheLevelResp>(268435494);
            ProtoManager.Instance.AddProtocol<SaveLevelResp>(268435497);
            ProtoManager.Instance.AddProtocol<SearchLevelResp>(268435505);
            ProtoManager.Instance.AddProtocol<RemoveLocalLevelResp>(268435506);
            ProtoManager.Instance.AddProtocol<QueryServerConfigResp>(268435507);
            // The rank downloads take the consecutive ids 268435508 through 268435512: praise,
            // death, no-solution, challenge and velocity. Each matches its request class.
            ProtoManager.Instance.AddProtocol<DownloadLevelPraiseRankResp>(268435508);
            ProtoManager.Instance.AddProtocol<DownloadLevelDeathRankResp>(268435509);
            ProtoManager.Instance.AddProtocol<DownloadLevelNoSolutionRankResp>(268435510);
            ProtoManager.Instance.AddProtocol<DownloadLevelChallengeRankResp>(268435511);
            ProtoManager.Instance.AddProtocol<DownloadVelocityRankResp>(268435512);
            ProtoManager.Instance.AddProtocol<GetServerTimeResp>(268435513);

            // 268435520 matches DownloadLevelRecommendReq.
            ProtoManager.Instance.AddProtocol<DownloadLevelRecommendResp>(268435520);
            ProtoManager.Instance.AddProtocol<GetRandLevelListResp>(268435521);
            ProtoManager.Instance.AddProtocol<CollectLevelResp>(268435522);
            ProtoManager.Instance.AddProtocol<DeleteCollectLevelResp>(268435523);
            ProtoManager.Instance.AddProtocol<GetRoleActivityDataResp>(268435524);
            ProtoManager.Instance.AddProtocol<UpdateLivenessResp>(268435525);
            ProtoManager.Instance.AddProtocol<UpdateGoldResp>(268435526);
            ProtoManager.Instance.AddProtocol<UpdateLifeResp>(268435527);
            ProtoManager.Instance.AddProtocol<ShopResp>(268435528);
            ProtoManager.Instance.AddProtocol<LoginAwardResp>(268435529);
            ProtoManager.Instance.AddProtocol<ViewVideoAwardResp>(268435536);
            ProtoManager.Instance.AddProtocol<ShareAwardResp>(268435537);
            ProtoManager.Instance.AddProtocol<GetLivenessAwardResp>(268435539);
            

            ProtoManager.Instance.AddProtocol<UpdateCurrentPersonageResp>(268435540);
            ProtoManager.Instance.AddProtocol<UnlockWorldLevelResp>(268435541);
            // 268435538 and 268435542 are registered among neighbours with higher ids, again out
            // of numeric order.
            ProtoManager.Instance.AddProtocol<WorldLevelSettlementResp>(268435538);
            ProtoManager.Instance.AddProtocol<PlayerLevelSettlementResp>(268435543);
            ProtoManager.Instance.AddProtocol<BabelLevelSettlementResp>(268435544);
            ProtoManager.Instance.AddProtocol<StoryLevelSettlementResp>(268435542);
            ProtoManager.Instance.AddProtocol<BuyPersonageResp>(268435545);

            ProtoManager.Instance.AddProtocol<LevelItemUnlockResp>(268435552);
            ProtoManager.Instance.AddProtocol<LevelCountUnlockResp>(268435553);
            ProtoManager.Instance.AddProtocol<ExpendBabelLifeResp>(268435554);
            ProtoManager.Instance.AddProtocol<GetBabelAwardResp>(268435555);
            ProtoManager.Instance.AddProtocol<FinishGameTaskResp>(268435556);
            ProtoManager.Instance.AddProtocol<OperateStoryLevelResp>(268435557);
            ProtoManager.Instance.AddProtocol<GetStoryLevelDataResp>(268435558);
            ProtoManager.Instance.AddProtocol<UpdateLevelFastestDataResp>(268435559);
            ProtoManager.Instance.AddProtocol<RespondRecallResp>(268435560);
            ProtoManager.Instance.AddProtocol<TeachingStatusResp>(268435561);

            ProtoManager.Instance.AddProtocol<GetPlayerTaskDataResp>(268435568);
            ProtoManager.Instance.AddProtocol<WriteFeedbackResp>(268435569);
            ProtoManager.Instance.AddProtocol<UseInviteCodeResp>(268435570);
            ProtoManager.Instance.AddProtocol<GetActivityStatusResp>(268435571);
            ProtoManager.Instance.AddProtocol<UseRedeemCodeResp>(268435572);
            ProtoManager.Instance.AddProtocol<BindFacebookResp>(268435573);
            ProtoManager.Instance.AddProtocol<FacebookShareResp>(268435574);

            ProtoManager.Instance.AddProtocol<AdPiontViewCountResp>(268435575);
            ProtoManager.Instance.AddProtocol<UpdateOnlineTimeResp>(268435576);
            ProtoManager.Instance.AddProtocol<NetHeartResp>(257);
            ProtoManager.Instance.AddProtocol<GetLevelAdsAwardResp>(268435577);

            ProtoManager.Instance.AddProtocol<GetNoticeResp>(268435584);
            ProtoManager.Instance.AddProtocol<PayLoadResp>(268435585);
            ProtoManager.Instance.AddProtocol<UpdateLogoutDataResp>(268435586);
        }
    }
}
