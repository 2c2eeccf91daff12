/*
 * Receives decoded server responses from ProtoManager, applies their effects to the shared static
 * state in GameData and RoleData, and reports a per-protocol result to whoever subscribes to
 * RespEvent. Awake publishes the component through GetInstance, and Start reloads two cached
 * PlayerPrefs values before registering the one Response method for every handled protocol id.
 * OnDestroy removes the same registrations. Response switches on the protocol id, casts to the
 * concrete response type, and then either updates state inline or calls a private helper. Those
 * helpers parse LitJson text, replace dictionary entries, raise counters and call
 * JudgeTask.JudgeTaskIsFinish with fixed numbers. Last, Response invokes RespEvent with the
 * protocol id and a result object whose type depends on the protocol.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
namespace ZENDENOR{
    //服务器响应管理模块（服务器主动请求）
    public class ServerResponseManager : MonoBehaviour {
        /// <summary>
        /// Set by Awake, so it stays null until the component's Awake has run, and a second
        /// instance's Awake replaces the first.
        /// </summary>
        private static ServerResponseManager instance = null;
        
        //资源响应管理方法
        public ReturnDataCalculation.RespDelegate RespEvent;
        /// <summary>
        /// Read only by BindFacebookCallBack on status 1, where it is copied into
        /// LoginHttpInfo.facebook_id. It must therefore hold the id being bound before the bind
        /// response arrives.
        /// </summary>
        public string ed_facebook_id=string.Empty;
        /// <summary>
        /// Returns null if called before Awake, for example from another component's Awake that
        /// happens to run earlier.
        /// </summary>
        public static ServerResponseManager GetInstance() {
            return instance;           
        }
        /// <summary>
        /// Awake runs before any Start, so code in other components' Start methods can rely on
        /// GetInstance returning this object.
        /// </summary>
        private void Awake() {
            instance = this;
        }
        
        // Use this for initialization
        void Start () {
            // long.TryParse writes 0 into GameData.shop_ads_time when the stored text does not
            // parse. When the key is absent, the field keeps whatever value it already had.
            // BuyFromShop is what writes this key.
            if (PlayerPrefs.HasKey("shop_ads_time")) {
                long.TryParse(PlayerPrefs.GetString("shop_ads_time"),out GameData.shop_ads_time);
            }

            // The cached hash is trusted only when the cached notice text is stored too.
            // GetNoticeList reads that text back, so a hash without its text must never be kept.
            // In every other case the literal "false" is used as the hash value.
            if (PlayerPrefs.HasKey("noticeMD5")&& PlayerPrefs.HasKey("notice"))
            {
                GameData.noticeMD5 =  PlayerPrefs.GetString("noticeMD5");
            }
            else
            {
                GameData.noticeMD5 = "false";
            }
                   
            // Every protocol id here shares the same Response handler. This list must stay in step
            // with the one in OnDestroy and with the cases in Response, otherwise a response
            // either never reaches this object or reaches it with no case and reports a null
            // result.
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.GETRANDLEVELLIST, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.COLLECTLEVEL, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.DELETECOLLECTLEVEL, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.GETROLEACTIVITYDATA, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.UPLOADLEVELDATA, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.UPDATELIVENESS, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.UPDATAGOLD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.GETROLEACCOUNT, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.BUYFROMSHOP, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.LOGINAWARD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.VIEWVIDEOAWARD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.SHAREAWARD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.GETLIVENESSAWARD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.UPDATECURRENTPERSONAGE, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.WORLDLEVELSETTLEMENT, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.UNLOCKWORLDLEVEL, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.STORYLEVELSETTLEMENT, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.PLAYERLEVELSETTLEMENT, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.BABELLEVELSETTLEMENT, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.BUYPERSONAGE, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.LEVELITEMUNLOCK, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.LEVELCOUNTUNLOCK, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.EXPENDBABELLIFE, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.GETBABELAWARD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.FINISHGAMETASK, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.OPERATESTORYLEVEL, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.GETSTORYLEVELDATA, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.UPDATELEVELFASTESTDATA, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.RESPONDRECALL, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.TEACHINGSTATUS, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.GETPLAYERTASKDATA, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.WRITEFEEDBACK, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.USEINVITECODE, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.GETACTIVITYSTATUS, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.GETACTIVITYAWARD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.BINDFACEBOOK, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.FACEBOOKSHARE, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.ADPIONTSTATUS, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.UPDATEONLINETIME, new ProtoManager.responseDelegate(Response));
            // SERVERERROR is registered but has no case in Response, so it only produces a
            // RespEvent call with a null result.
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.SERVERERROR, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.GETLEVELADSAWARD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.GETNOTICELIST, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.GETPAYLOAD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.AddRespDelegate((int)ProtocolType.UPDATELOGOUTDATA, new ProtoManager.responseDelegate(Response));
        }

        
        /// <summary>
        /// 注销
        /// </summary>
        void OnDestroy() {
            // Each line builds a new delegate for the same method and target. C# delegates compare
            // equal by target and method, so these can match the instances added in Start if
            // ProtoManager removes by equality. Keep this list identical to Start's so that no
            // stale handler outlives the component.
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.GETRANDLEVELLIST, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.COLLECTLEVEL, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.DELETECOLLECTLEVEL, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.GETROLEACTIVITYDATA, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.UPLOADLEVELDATA, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.UPDATELIVENESS, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.UPDATAGOLD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.GETROLEACCOUNT, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.BUYFROMSHOP, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.LOGINAWARD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.VIEWVIDEOAWARD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.SHAREAWARD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.GETLIVENESSAWARD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.UPDATECURRENTPERSONAGE, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.WORLDLEVELSETTLEMENT, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.UNLOCKWORLDLEVEL, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.STORYLEVELSETTLEMENT, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.PLAYERLEVELSETTLEMENT, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.BABELLEVELSETTLEMENT, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.BUYPERSONAGE, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.LEVELITEMUNLOCK, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.LEVELCOUNTUNLOCK, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.EXPENDBABELLIFE, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.GETBABELAWARD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.FINISHGAMETASK, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.OPERATESTORYLEVEL, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.GETSTORYLEVELDATA, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.UPDATELEVELFASTESTDATA, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.RESPONDRECALL, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.TEACHINGSTATUS, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.GETPLAYERTASKDATA, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.WRITEFEEDBACK, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.USEINVITECODE, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.GETACTIVITYSTATUS, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.GETACTIVITYAWARD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.BINDFACEBOOK, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.FACEBOOKSHARE, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.ADPIONTSTATUS, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.UPDATEONLINETIME, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.SERVERERROR, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.GETLEVELADSAWARD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.GETNOTICELIST, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.GETPAYLOAD, new ProtoManager.responseDelegate(Response));
            ProtoManager.Instance.DelRespDelegate((int)ProtocolType.UPDATELOGOUTDATA, new ProtoManager.responseDelegate(Response));
        }
        /// <summary>
        /// Central dispatcher for all registered protocols: a single switch followed by one
        /// RespEvent call. Any exception thrown by a case or a helper leaves this method before
        /// RespEvent fires, so subscribers then get no notification for that response.
        /// </summary>
        private void Response(Resp r) {
            // Stays null for cases that never assign it: GETROLEACCOUNT, UPDATELIVENESS,
            // GETPLAYERTASKDATA, GETACTIVITYSTATUS, BINDFACEBOOK, FACEBOOKSHARE, ADPIONTSTATUS,
            // GETPAYLOAD, UPDATELOGOUTDATA, and any protocol without a case.
            object respResult = null;
            switch (r.GetProtocol()) {
                case (int)ProtocolType.GETRANDLEVELLIST:
                    // The result is a list of strings, or null when the response carried no JSON.
                    respResult = GetRandLevelList((r as GetRandLevelListResp).jsonString);
                    break;
                case (int)ProtocolType.COLLECTLEVEL:
                    CollectLevelResp collect = r as CollectLevelResp;
                    // A status of 1 means success. Only then is the level added locally, and the
                    // result becomes true; any other status gives false and leaves the list
                    // unchanged.
                    if (collect.status==1) {                        
                        CollectLevel(collect.level_id);
                        respResult = true;
                    }else {                        
                        respResult = false;
                    }
                    break;
                case (int)ProtocolType.DELETECOLLECTLEVEL:
                    DeleteCollectLevelResp deleteCollect = r as DeleteCollectLevelResp;
                    // Mirrors COLLECTLEVEL. Status 1 removes the level id locally and reports
                    // true.
                    if (deleteCollect.status==1) {                        
                        DeleteCollectLevel(deleteCollect.level_id);
                        respResult = true;
                    }else {                        
                        respResult = false;
                    }
                    break;
                case (int)ProtocolType.GETROLEACTIVITYDATA:
                    GetRoleActivityDataResp resq = r as GetRoleActivityDataResp;                    
                    // GetRoleActivityData always returns true, so subscribers cannot tell an empty
                    // payload from a full sync by this result.
                    respResult = GetRoleActivityData(resq.jsonString);
                    break;
                case (int)ProtocolType.UPLOADLEVELDATA:
                    UploadLevelDataResp LevelUp = r as UploadLevelDataResp;
                    // On success the result is 1, 2 or 0, mapped from the upload type by POrTLvel.
                    // On failure it is -1, so the ranges never overlap.
                    if (LevelUp.status) {                        
                        respResult= POrTLvel(LevelUp.udt);
                    } else {                        
                        respResult = -1;
                    }
                    break;
                case (int)ProtocolType.UPDATELIVENESS:
                    UpdateLivenessResp resq2 = r as UpdateLivenessResp;                    
                    // UpdateLiveness's 0 or 1 is only written to the error log. respResult is not
                    // assigned, so RespEvent receives null for this protocol.
                    Debug.LogError(UpdateLiveness(resq2));
                    break;
                case (int)ProtocolType.UPDATAGOLD:
                    UpdateGoldResp resq3 = r as UpdateGoldResp;                 
                    // The two bytes are passed through unchanged: index 0 is isSuccess and index 1
                    // is goldType. No local gold value is touched here.
                    byte[] result = new byte[2] { resq3.isSuccess, resq3.goldType };
                    respResult = result;
                    break;
                // Nothing is handled for this protocol, and subscribers receive null.
                case (int)ProtocolType.GETROLEACCOUNT:
                    break;
                case (int)ProtocolType.BUYFROMSHOP:
                    // The result is the goods_id on success and -1 otherwise. For example, a
                    // successful purchase of goods 3 reports 3. BuyFromShop also closes the
                    // connect-loading UI in both cases.
                    bool flag = BuyFromShop(r as ShopResp);                    
                    if (!flag) {
                        respResult = -1;
                    }                    
                    else {
                        respResult = (r as ShopResp).goods_id;
                    }
                    break;
                case (int)ProtocolType.LOGINAWARD:
                    LoginAwardResp loginResp = r as LoginAwardResp;
                    // Only status 1 advances the day count and stores the server's time. The whole
                    // response object is reported either way, so subscribers can read the status
                    // themselves.
                    if (loginResp.status == 1) {                        
                        GameData.loginAward_days =GameData.loginAward_days+ 1;
                        GameData.loginAward_time = loginResp.time;                       
                        JudgeTask.GetInstance().JudgeTaskIsFinish(7);
                    }
                    respResult = loginResp;
                    break;
                case (int)ProtocolType.SHAREAWARD:
                    //1成功获得分享奖励
                    ShareAwardResp shareResp = r as ShareAwardResp;                   
                    if (shareResp.status == 1) {                        
                        // Counted only on status 1. The response object is reported regardless of
                        // status.
                        GameData.share_count =GameData.share_count+ 1;
                    }
                    respResult = shareResp;
                    break;
                case (int)ProtocolType.VIEWVIDEOAWARD:
                    ViewVideoAwardResp viewResp = r as ViewVideoAwardResp;
                    if (viewResp.status == 1) {                        
                        // Both the lifetime video count and the daily task counter rise together.
                        // JudgeTaskIsFinish is then called with 12 and 23.
                        GameData.viewvideo_count =GameData.viewvideo_count+ 1;
                        GameData.TaskData.daily_vedioaward_count =GameData.TaskData.daily_vedioaward_count+ 1;
                        JudgeTask.GetInstance().JudgeTaskIsFinish(12);
                        JudgeTask.GetInstance().JudgeTaskIsFinish(23);
                    }
                    respResult = viewResp;
                    break;
                case (int)ProtocolType.GETLIVENESSAWARD:
                    GetLivenessAwardResp livenessResp = r as GetLivenessAwardResp;
                    // The subtraction must happen before the assignment below. The server sends a
                    // cumulative total, and count is the difference from the locally stored total.
                    // For example, local 2 and server 5 give count 3, and local becomes 5.
                    livenessResp.count = livenessResp.recommandlevel_award - GameData.recommandlevel_award;                    
                    GameData.recommandlevel_award = livenessResp.recommandlevel_award;
                    respResult = livenessResp;
                    break;
                case (int)ProtocolType.UPDATECURRENTPERSONAGE:
                    UpdateCurrentPersonageResp personageResp = r as UpdateCurrentPersonageResp;
                    // A chapter_id of -1 leaves the current personage unchanged. It is still
                    // reported, so subscribers see -1 as the failure value.
                    if (personageResp.chapter_id != -1){                      
                        RoleData.currentPersonage = personageResp.chapter_id.ToString();                        
                    }
                    respResult = personageResp.chapter_id;
                    break;
                case (int)ProtocolType.WORLDLEVELSETTLEMENT:                
                    WorldLevelSettlementResp worldLevel = r as WorldLevelSettlementResp;
                    respResult = WorldLevelSettlement(worldLevel);
                    break;
                case (int)ProtocolType.UNLOCKWORLDLEVEL:
                    UnlockWorldLevelResp unlockWolrd = r as UnlockWorldLevelResp;
                    // Keeps the larger of the server and local values, so this counter never
                    // decreases. For example, local 4 and server 3 leave it at 4.
                    GameData.worldlevel_unlock = unlockWolrd.worldlevel_unlock > GameData.worldlevel_unlock ? unlockWolrd.worldlevel_unlock : GameData.worldlevel_unlock;                 
                    respResult = unlockWolrd;
                    break;
                case (int)ProtocolType.PLAYERLEVELSETTLEMENT:
                    respResult = PlayerLevelSettlement(r as PlayerLevelSettlementResp);
                    // The (bool) casts here and below are valid because these helpers always
                    // return bool, and respResult is never null on these paths.
                    Debug.Log("PlayerLevelSettlement:" + (bool)respResult);
                    break;
                case (int)ProtocolType.BABELLEVELSETTLEMENT:
                    respResult = BabelLevelSettlement(r as BabelLevelSettlementResp);
                    Debug.Log("BabelLevelSettlement:" + (bool)respResult);
                    break;
                case (int)ProtocolType.STORYLEVELSETTLEMENT:
                    respResult = StoryLevelSettlement(r as StoryLevelSettlementResp);
                    break;
                case (int)ProtocolType.BUYPERSONAGE:
                    respResult = BuyPersonage(r as BuyPersonageResp);
                    Debug.Log("BuyPersonage:" + (bool)respResult);
                    break;
                case (int)ProtocolType.LEVELCOUNTUNLOCK:
                    LevelCountUnlockResp unlockResp = r as LevelCountUnlockResp;
                    if (unlockResp.status == 1) {                        
                        // Status 1 raises the unlock count by one and reports true; any other
                        // status reports false without a change.
                        RoleData.EditorLevelunLockCount =RoleData.EditorLevelunLockCount+ 1;
                        respResult = true;
                    } else {                        
                        respResult = false;
                    }
                    Debug.Log("LEVELCOUNTUNLOCK:" + (bool)respResult);
                    break;
                case (int)ProtocolType.LEVELITEMUNLOCK:
                    respResult = LevelItemUnlock(r as LevelItemUnlockResp);
                    Debug.Log("LEVELITEMUNLOCK:" + (bool)respResult);
                    break;                
                case (int)ProtocolType.GETBABELAWARD:
                    GetBabelAwardResp babelAward = r as GetBabelAwardResp;
                    // award_id -1 is the failure value and is reported as is. A successful award
                    // is recorded once under its string key with value 1, and repeats are ignored.
                    respResult = babelAward.award_id;
                    if (babelAward.award_id != -1 && !GameData.babelAwardDict.ContainsKey(babelAward.award_id.ToString())) {
                        GameData.babelAwardDict.Add(babelAward.award_id.ToString(), 1);
                    }
                    break;
                case (int)ProtocolType.EXPENDBABELLIFE:
                    ExpendBabelLifeResp expendResp = r as ExpendBabelLifeResp;
                    // The life count drops by one only on status 1. No lower bound is applied
                    // here.
                    if (expendResp.status == 1) {                       
                        GameData.babel_life =GameData.babel_life- 1;
                        respResult = true;
                    } else {
                        
                        respResult = false;
                    }
                    break;
                case (int)ProtocolType.FINISHGAMETASK:
                    FinishGameTaskResp taskResp = r as FinishGameTaskResp;
                    // -1 is the failure value. Otherwise the group id is passed to
                    // JudgeTask.UpdateTaskDict and reported back.
                    if (taskResp.task_groupid != -1) {                      
                        JudgeTask.GetInstance().UpdateTaskDict(taskResp.task_groupid);
                        respResult = taskResp.task_groupid;
                    } else {
                        respResult = -1;
                    }
                    break;
                case (int)ProtocolType.OPERATESTORYLEVEL:
                    OperateStoryLevelResp operateResp = r as OperateStoryLevelResp;
                    respResult = operateResp;
                    // Only the first successful operation on a level is stored. A later one on the
                    // same level keeps the earlier type, because existing keys are skipped rather
                    // than overwritten.
                    if (operateResp.status && !GameData.operateLevelDict.ContainsKey(operateResp.level_id.ToString())) {
                        GameData.operateLevelDict.Add(operateResp.level_id.ToString(), (int)operateResp.type);
                    }
                    Debug.Log(operateResp.status + "-" + operateResp.level_id + "-" + operateResp.type);
                    break;
                case (int)ProtocolType.GETSTORYLEVELDATA:
                    GetStoryLevelDataResp dataResp = r as GetStoryLevelDataResp;
                    // praise -1 is the failure value. On success a new StoryLevelData replaces any
                    // existing entry for the level, because Remove followed by Add works like
                    // assigning through the indexer.
                    if (dataResp.praise != -1) {
                        StoryLevelData data = new StoryLevelData();
                        data.praise = dataResp.praise;
                        data.trample = dataResp.trample;
                        if (GameData.storyLevelDataDict.ContainsKey(dataResp.level_id)) {
                            GameData.storyLevelDataDict.Remove(dataResp.level_id);
                            GameData.storyLevelDataDict.Add(dataResp.level_id, data);
                        } else {
                            GameData.storyLevelDataDict.Add(dataResp.level_id, data);
                        }
                        respResult= true;
                    } else {
                        respResult = false;
                    }
                    break;
                case (int)ProtocolType.UPDATELEVELFASTESTDATA:
                    UpdateLevelFastestDataResp fastestResp = r as UpdateLevelFastestDataResp;
                    // The response object is passed through as is, and only its status and fastest
                    // data are logged.
                    respResult= fastestResp;
                    Debug.Log(string.Concat(fastestResp.status, fastestResp.fastest_data));
                    break;
                case (int)ProtocolType.RESPONDRECALL:
                    RespondRecallResp recallResp = r as RespondRecallResp;
                    // Status 1 maps to true, and everything else maps to false.
                    respResult = recallResp.status==1 ? true : false;
                    break;
                case (int)ProtocolType.TEACHINGSTATUS:
                    TeachingStatusResp teachResp = r as TeachingStatusResp;
                    // The indexer assignment either creates or overwrites the step's entry with 1,
                    // so repeated responses for one step are harmless. -1 is the failure value.
                    if (teachResp.step != -1) {
                        GameData.teachDict[teachResp.step] = 1;
                        respResult = teachResp.step;
                    } else {
                        respResult = -1;
                    }
                    break;
                case (int)ProtocolType.GETPLAYERTASKDATA:
                    // GetPlayerTaskData fills GameData; RespEvent receives null for this protocol.
                    GetPlayerTaskData((r as GetPlayerTaskDataResp).json);
                    break;
                case (int)ProtocolType.WRITEFEEDBACK:
                    WriteFeedbackResp feedbackResp = r as WriteFeedbackResp;
                    // The feedback count and JudgeTaskIsFinish(6) run only on success. The bool
                    // status itself is reported.
                    if (feedbackResp.status) {                        
                        GameData.suggest_count =GameData.suggest_count+ 1;
                        JudgeTask.GetInstance().JudgeTaskIsFinish(6);
                    }
                    respResult = feedbackResp.status;
                    break;
                case (int)ProtocolType.USEINVITECODE:
                    UseInviteCodeResp useResp = r as UseInviteCodeResp;
                    respResult = useResp.status==1 ? true : false;
                    break;
                case (int)ProtocolType.GETACTIVITYSTATUS:
                    GetActivityStatusResp statusResp = r as GetActivityStatusResp;
                    // A null or empty status string keeps the previous ActivityStatus instead of
                    // clearing it.
                    if (statusResp.status != null && statusResp.status != string.Empty) {
                        GameData.activityStatus = JsonMapper.ToObject<ActivityStatus>(statusResp.status);
                    }
                    break;
                case (int)ProtocolType.GETACTIVITYAWARD:                    
                    // The raw response is forwarded, and all interpretation is left to
                    // subscribers.
                    respResult = r;
                    break;
                case (int)ProtocolType.BINDFACEBOOK:
                    // The bind and share callbacks below drive the UI directly, and subscribers
                    // receive null for these protocols.
                    BindFacebookCallBack((r as BindFacebookResp).status);
                    break;
                case (int)ProtocolType.FACEBOOKSHARE:
                    FacebookShareCallBack((r as FacebookShareResp).status);
                    break;
                case (int)ProtocolType.ADPIONTSTATUS:
                    AdPiontViewCountResp viewCount = r as AdPiontViewCountResp;
                    // A positive status is used as a key and recorded once with value 1. Zero,
                    // negative values and keys already present change nothing.
                    if (viewCount.status > 0 && !GameData.id_point.ContainsKey(viewCount.status)) {
                        GameData.id_point.Add(viewCount.status,1);
                    }
                    break;
                case (int)ProtocolType.UPDATEONLINETIME:
                    respResult= (r as UpdateOnlineTimeResp).isSuccessed;
                    break;
                case (int)ProtocolType.GETLEVELADSAWARD:
                    // isSuccess must be a bool for the cast below to hold. Only a success raises
                    // the daily level-ads counter.
                    respResult= (r as GetLevelAdsAwardResp).isSuccess;
                    if ((bool)respResult) {
                        GameData.TaskData.daily_level_ads =GameData.TaskData.daily_level_ads+ 1;
                        Debug.Log(GameData.TaskData.daily_level_ads);
                    }
                    break;
                case (int)ProtocolType.GETNOTICELIST:
                    // Returns the notice list, which is empty when the server answered "false".
                    respResult = GetNoticeList(r);
                    break;
                case (int)ProtocolType.GETPAYLOAD:
                    PayLoadResp resp = (r as PayLoadResp);
                    // GetPayload handles its own UI, and subscribers receive null for this
                    // protocol.
                    GetPayload(resp);
                    break;
                case(int)ProtocolType.UPDATELOGOUTDATA:
                    UpdateLogoutDataResp logoutresp = (r as UpdateLogoutDataResp);
                    if (logoutresp.status == 1) {
                        // This runs in reply to the UpdateLogoutDataReq sent at the end of
                        // GetRoleActivityData. Status 1 triggers LoginLog(0, "0").
                        LogRequestManager.GetInstace().LoginLog(0, "0");
                    }
                    break;
            }
            // Firing after the switch means subscribers always observe the GameData and RoleData
            // values already updated by this response.
            if (RespEvent!=null) {                
                RespEvent(r.GetProtocol(),respResult);
            }          
        }

        /// <summary>
        /// A null string gives null. Otherwise a JSON array of strings is deserialized, for example
        /// ["12","15"] gives a two-item list.
        /// </summary>
        private List<string> GetRandLevelList(string jsonString) {
            if (jsonString!=null) {               
                List<string> levelList = LitJson.JsonMapper.ToObject<List<string>>(jsonString);
                return levelList;
            }
            return null;
        }

        /// <summary>
        /// Ids are stored as decimal strings, matching the list loaded in GetRoleActivityData, and
        /// duplicates are skipped. Any exception, such as a null list, is swallowed, so the
        /// response still reports true.
        /// </summary>
        private void CollectLevel(long level_id) {
            try {               
                if (!GameData.collectLevelList.Contains(level_id.ToString())) {                    
                    GameData.collectLevelList.Add(level_id.ToString());
                }
            }catch {

            }           
        }

        private void DeleteCollectLevel(long level_id) {
            try {
                if (GameData.collectLevelList.Contains(level_id.ToString())) {
                    // Contains has already confirmed a match, so FindIndex never returns -1 here.
                    // Only the first equal entry is removed, which is enough because CollectLevel
                    // never adds duplicates.
                    int index = GameData.collectLevelList.FindIndex(x => x == level_id.ToString());
                    GameData.collectLevelList.RemoveAt(index);
                }                
            } catch {

            }
        }
       
        /// <summary>
        /// Full sync of the role's activity state. An empty string skips everything and still
        /// returns true. The parsing below is not wrapped in try/catch, so a malformed payload
        /// throws out of Response.
        /// </summary>
        private bool GetRoleActivityData(string jsonString) {
            if (jsonString != string.Empty) {
                JsonData jd = JsonMapper.ToObject(jsonString);

                // Each map is replaced only when its field is not the JSON empty string "".
                // Otherwise the local value is kept. operate_level and collect_level are read with
                // ToString, which for a LitJson string value yields its raw text, so these two
                // arrive as JSON encoded inside strings. The maps below are read with ToJson, as
                // embedded objects.
                if (jd["operate_level"].ToJson()!= "\"\"") {                    
                    GameData.operateLevelDict = JsonMapper.ToObject<Dictionary<string, int>>(jd["operate_level"].ToString());
                }

                if (jd["collect_level"].ToJson()!= "\"\"") {
                    GameData.collectLevelList = JsonMapper.ToObject<List<string>>(jd["collect_level"].ToString());
                }

                if (jd["recommandLevelItemStatusMap"].ToJson()!= "\"\"") {
                    // Each of these replacements swaps in a whole new dictionary, so entries held
                    // only locally are dropped.
                    GameData.recommandLevelItemStatusDict = JsonMapper.ToObject<Dictionary<string, LevelItemStatus>>(jd["recommandLevelItemStatusMap"].ToJson());
                }

                if (jd["worldLevelStatusMap"].ToJson()!= "\"\"") {
                    // Writes through GameData's _set accessors. The settlement helpers read these
                    // maps through _get and write through the _Add methods.
                    GameData.worldLevelItemStatusDict_set = JsonMapper.ToObject<Dictionary<string, LevelItemStatus>>(jd["worldLevelStatusMap"].ToJson());
                }

                if (jd["playerLevelStatusMap"].ToJson()!= "\"\"") {
                    GameData.playerLevelItemStatusDict = JsonMapper.ToObject<Dictionary<string, LevelItemStatus>>(jd["playerLevelStatusMap"].ToJson());
                }

                if (jd["storyLevelStatusMap"].ToJson()!= "\"\"") {
                    GameData.storyLevelItemStatusDict_set = JsonMapper.ToObject<Dictionary<string, LevelItemStatus>>(jd["storyLevelStatusMap"].ToJson());
                }

                if (jd["babelLevelStatusMap"].ToJson()!= "\"\"") {
                    GameData.babelLevelItemStatusDict = JsonMapper.ToObject<Dictionary<string, LevelItemStatus>>(jd["babelLevelStatusMap"].ToJson());
                }

                if (jd["shop_info"].ToJson()!= "\"\"") {
                    GameData.shopRefreshInfo = JsonMapper.ToObject<Dictionary<string, ShopRefreshInfo>>(jd["shop_info"].ToJson());
                }

                if (jd["babelAwardMap"].ToJson()!= "\"\"") {
                    GameData.babelAwardDict = JsonMapper.ToObject<Dictionary<string, int>>(jd["babelAwardMap"].ToJson());
                }
                // ToJson on a numeric value yields its digits, for example 12 gives "12". A value
                // sent as a JSON string would give "\"12\"", which int.Parse rejects, so these
                // fields must be JSON numbers.
                GameData.liveness = int.Parse(jd["liveness"].ToJson());
                GameData.liveness_date = int.Parse(jd["liveness_date"].ToJson());
                GameData.recommandlevel_award = int.Parse(jd["recommandlevel_award"].ToJson());
                GameData.loginAward_days = int.Parse(jd["loginAward_days"].ToJson());
                GameData.loginAward_time = int.Parse(jd["loginAward_time"].ToJson());
                GameData.viewvideo_count = int.Parse(jd["viewvideo_count"].ToJson());
                GameData.share_count = int.Parse(jd["share_count"].ToJson());
                GameData.worldlevel_unlock = int.Parse(jd["worldlevel_unlock"].ToJson());
                GameData.playerlevel_disk = int.Parse(jd["playerlevel_disk"].ToJson());
                GameData.babel_disk = int.Parse(jd["babel_disk"].ToJson());
                GameData.babel_life = int.Parse(jd["babel_life"].ToJson());
                GameData.story_perfect = int.Parse(jd["story_perfect"].ToJson());
                GameData.suggest_count = int.Parse(jd["suggest_count"].ToJson());
                GameData.world_perfect = int.Parse(jd["world_perfect"].ToJson());

                GameData.sendheart_count = int.Parse(jd["sendheart_count"].ToJson());
                GameData.sharelevel_count = int.Parse(jd["sharelevel_count"].ToJson());
                GameData.paycount = float.Parse(jd["paycount"].ToJson());

                GameData.story_stay = int.Parse(jd["story_stay"].ToJson());
                GameData.world_stay = int.Parse(jd["world_stay"].ToJson());
                // The last_ values start equal to the current ones. The settlement helpers copy
                // the current value into them just before raising it.
                GameData.last_story_stay = GameData.story_stay;
                GameData.last_world_stay = GameData.world_stay;
                // Rebuilds teachDict from a comma-separated list of step:value pairs.
                UpdateTeachingStatus(jd["teachingStatus"].ToString());
                GameData.daily_online_time =  jd["daily_online_time"].ToString();

                // Starts two follow-up requests once the sync is applied. Their replies come back
                // through the GETACTIVITYSTATUS and UPDATELOGOUTDATA cases of Response.
                SendRequestManager.GetInstance().GetActivityStatus();

                UpdateLogoutDataReq updatelogout = new UpdateLogoutDataReq(RoleData.uuid, (byte)LoginHttpInfo.register_type, (byte)LogInfo.platform, LogInfo.device_id);
                updatelogout.Send();

            }
            // Returned unconditionally, including for an empty payload.
            return true;
        }

        /// <summary>
        /// Maps UpdatePraiseCount to 1, UpdateTrampleCount to 2, and any other type to 0. -1 is
        /// only the initial value and is never returned.
        /// </summary>
        private int POrTLvel(UploadLevelDataType type) {
            int pOrt = -1;
            switch (type) {
                case UploadLevelDataType.UpdatePraiseCount:
                    pOrt = 1;
                    break;
                case UploadLevelDataType.UpdateTrampleCount:
                    pOrt = 2;
                    break;
                default:
                    pOrt = 0;
                    break;
            }
            return pOrt;
        }

        /// <summary>
        /// Returns 0 when value is -1, or when the item JSON fails to parse. Otherwise it stores
        /// the recommended level's status, adds value to liveness, and returns 1. For example,
        /// liveness 30 with value 5 becomes 35. An exception after the dictionary write still
        /// returns 1.
        /// </summary>
        private int UpdateLiveness(UpdateLivenessResp resp ) {
            int status = 0;
            if (resp.value != -1) {
                try {                  
                    LevelItemStatus item = JsonMapper.ToObject<LevelItemStatus>(resp.jsonString);

                    // Remove followed by Add replaces an existing entry, and both branches end
                    // with the same item stored under the id string.
                    if (GameData.recommandLevelItemStatusDict.ContainsKey(resp.recommand_id.ToString())) {
                        GameData.recommandLevelItemStatusDict.Remove(resp.recommand_id.ToString());
                        GameData.recommandLevelItemStatusDict.Add(resp.recommand_id.ToString(), item);
                        status = 1;
                    } else {                        
                        GameData.recommandLevelItemStatusDict.Add(resp.recommand_id.ToString(), item);
                        status = 1;
                    }
                    // Added only after the status entry is written, so a parse failure leaves
                    // liveness unchanged.
                    GameData.liveness += resp.value;
                    JudgeTask.GetInstance().JudgeTaskIsFinish(11);
                }
                catch(Exception e) {
                    Debug.Log(e);
                    return status;
                }
                return status;
            }
            return status;
        }

        /// <summary>
        /// Applies a world level result. A value of -1 means failure and returns false without
        /// changes. Otherwise the level status is stored and the world disks are increased. The
        /// perfect counters and their JudgeTaskIsFinish calls run only for a perfect result. An
        /// exception partway through logs it and returns false, but state changed before the throw
        /// stays changed.
        /// </summary>
        private bool WorldLevelSettlement(WorldLevelSettlementResp resp) {
            bool isSettLi = false;
            if (resp.value != -1) {
                try {                   
                    LevelItemStatus item = JsonMapper.ToObject<LevelItemStatus>(resp.jsonString);                  
                    // A world id already present is a replay, so only its status is refreshed. A
                    // new id also moves the stay marker.
                    if (GameData.worldLevelItemStatusDict_get.ContainsKey(resp.world_id.ToString())) {
                        GameData.worldLevelItemStatusDict_get.Remove(resp.world_id.ToString());
                        GameData.worldLevelItemStatusDict_Add(resp.world_id.ToString(), item);
                    } else {
                        GameData.worldLevelItemStatusDict_Add(resp.world_id.ToString(), item);
                        GameData.last_world_stay = GameData.world_stay;
                        // world_stay keeps the highest world id reached. For example, stay 7 and
                        // world 9 give last_world_stay 7 and world_stay 9, while world 5 would
                        // leave stay at 7.
                        GameData.world_stay = GameData.world_stay > resp.world_id ? GameData.world_stay : resp.world_id;
                    }
                    // resp.value is added for replays as well as first clears.
                    RoleData.world_disk += resp.value;
                    if (resp.perfect == 1) {
                        GameData.world_perfect =GameData.world_perfect+ 1;
                        GameData.TaskData.daily_worldperfect_count =GameData.TaskData.daily_worldperfect_count+ 1;
                        JudgeTask.GetInstance().JudgeTaskIsFinish(3);
                        JudgeTask.GetInstance().JudgeTaskIsFinish(21);
                    }
                    // Called on every successful settlement, after the perfect-only calls to 3 and
                    // 21.
                    JudgeTask.GetInstance().JudgeTaskIsFinish(4);
                    isSettLi = true;
                }
                catch(Exception e) {
                    Debug.Log(e);
                }
                return isSettLi;
            }
            return isSettLi;
        }
        /// <summary>
        /// Same flow as WorldLevelSettlement for story levels. It uses story_stay, RoleData.disk,
        /// the prefect flag, and JudgeTaskIsFinish 1 and 22 for a perfect result and 2 for every
        /// success.
        /// </summary>
        private bool StoryLevelSettlement(StoryLevelSettlementResp resp) {
            bool isSettLi = false;
            if (resp.value != -1) {
                try {
                    LevelItemStatus item = JsonMapper.ToObject<LevelItemStatus>(resp.jsonString);
                    if (GameData.storyLevelItemStatusDict_get.ContainsKey(resp.level_id.ToString())) {
                        GameData.storyLevelItemStatusDict_get.Remove(resp.level_id.ToString());
                        GameData.storyLevelItemStatusDict_Add(resp.level_id.ToString(), item);
                    } else {
                        GameData.storyLevelItemStatusDict_Add(resp.level_id.ToString(), item);
                        GameData.last_story_stay = GameData.story_stay;
                        // story_stay keeps the highest level id cleared. last_story_stay receives
                        // the previous value first, only on a first clear.
                        GameData.story_stay = GameData.story_stay > resp.level_id ? GameData.story_stay : resp.level_id;
                    }
                    RoleData.disk += resp.value;
                    if (resp.prefect == 1) {
                        GameData.story_perfect =GameData.story_perfect+ 1;
                        GameData.TaskData.daily_storyperfect_count =GameData.TaskData.daily_storyperfect_count+ 1;
                        JudgeTask.GetInstance().JudgeTaskIsFinish(1);
                        JudgeTask.GetInstance().JudgeTaskIsFinish(22);
                    }
                    JudgeTask.GetInstance().JudgeTaskIsFinish(2);
                    isSettLi = true;
                }
                catch(Exception e) {
                    Debug.Log(e);
                }
                return isSettLi;
            }
            return isSettLi;
        }
        /// <summary>
        /// Same replace-and-accumulate flow for player levels. It has no stay tracking and no
        /// JudgeTask calls, and it only adds value to playerlevel_disk.
        /// </summary>
        private bool PlayerLevelSettlement(PlayerLevelSettlementResp resp) {
            bool isSettLi = false;
            if (resp.value != -1) {
                try {
                    LevelItemStatus item = JsonMapper.ToObject<LevelItemStatus>(resp.jsonString);
                    if (GameData.playerLevelItemStatusDict.ContainsKey(resp.level_id.ToString())) {
                        GameData.playerLevelItemStatusDict.Remove(resp.level_id.ToString());
                        GameData.playerLevelItemStatusDict.Add(resp.level_id.ToString(), item);
                    } else {
                        GameData.playerLevelItemStatusDict.Add(resp.level_id.ToString(), item);

                    }
                    GameData.playerlevel_disk += resp.value;
                    isSettLi = true;
                }
                catch(Exception e) {
                    Debug.Log(e);
                }
                return isSettLi;
            }
            return isSettLi;
        }
        /// <summary>
        /// Babel levels use the same flow, adding value to babel_disk.
        /// </summary>
        private bool BabelLevelSettlement(BabelLevelSettlementResp resp) {
            bool isSettLi = false;
            if (resp.value != -1) {
                try {
                    LevelItemStatus item = JsonMapper.ToObject<LevelItemStatus>(resp.jsonString);
                    if (GameData.babelLevelItemStatusDict.ContainsKey(resp.level_id.ToString())) {
                        GameData.babelLevelItemStatusDict.Remove(resp.level_id.ToString());
                        GameData.babelLevelItemStatusDict.Add(resp.level_id.ToString(), item);
                    } else {                       
                        GameData.babelLevelItemStatusDict.Add(resp.level_id.ToString(), item);
                    }
                    GameData.babel_disk += resp.value;
                    isSettLi = true;                   
                }
                catch(Exception e) {
                    Debug.Log(e);
                }
                // Sits outside the try, so JudgeTaskIsFinish(14) runs even when parsing failed, as
                // long as value was not -1.
                JudgeTask.GetInstance().JudgeTaskIsFinish(14);
                return isSettLi;
            }
            return isSettLi;
        }
        /// <summary>
        /// Returns true for any status-1 purchase. Three things follow from the shop config entry
        /// for goods_id: whether an item is granted, whether the ad-purchase counter and timestamp
        /// are recorded, and whether a per-goods purchase record is kept. The loading UI is closed
        /// on every path.
        /// </summary>
        private bool BuyFromShop(ShopResp resp) {
            bool isBuy = false;
            if (resp.status == 1) {
                int id = 0;
                isBuy = true;
                // Goods whose item id is "101" or "102" grant no item. Any other item id must
                // parse as an int, or int.Parse throws out of Response.
                if (NetConfigManager.shopConfigManager.GetData(resp.goods_id).goods_itemid!= "101" && NetConfigManager.shopConfigManager.GetData(resp.goods_id).goods_itemid != "102") {
                    id = int.Parse(NetConfigManager.shopConfigManager.GetData(resp.goods_id).goods_itemid);
                    // The item is granted once with v = 1. Buying an item already owned adds
                    // nothing, but still returns true.
                    if (!RoleData.itemDict.ContainsKey(id.ToString())) {                       
                        Status sta = new Status();
                        sta.v = 1;
                        RoleData.itemDict.Add(id.ToString(), sta);
                    }
                    // Only these three item ids trigger JudgeTaskIsFinish, with 17, 18 and 19. The
                    // same mapping appears in BuyPersonage.
                    switch (id) {
                        case 4001002:
                            JudgeTask.GetInstance().JudgeTaskIsFinish(17);
                            break;
                        case 4001003:
                            JudgeTask.GetInstance().JudgeTaskIsFinish(18);
                            break;
                        case 4001004:
                            JudgeTask.GetInstance().JudgeTaskIsFinish(19);
                            break;
                    }
                } else if(NetConfigManager.shopConfigManager.GetData(resp.goods_id).resourcetype == 105){
                    GameData.TaskData.daily_shop_ads = GameData.TaskData.daily_shop_ads + 1;
                    // The timestamp is persisted to PlayerPrefs under the same key that Start
                    // reads, so it survives a restart.
                    GameData.shop_ads_time = Timestamp.GetNowTimestamp(false);
                    PlayerPrefs.SetString("shop_ads_time", GameData.shop_ads_time.ToString());
                }
                // Goods whose once_key is not "-1" keep a per-goods record keyed by the goods id
                // as a string. For example, a stored count of 2 becomes 3, and time is set to the
                // current liveness_date.
                if (NetConfigManager.shopConfigManager.GetData(resp.goods_id).once_key !="-1") {
                    if (GameData.shopRefreshInfo.ContainsKey(resp.goods_id + string.Empty)) {
                        ShopRefreshInfo info;
                        info = new ShopRefreshInfo();
                        // TryGetValue overwrites the freshly created info. Writing back through
                        // the indexer keeps the update whether ShopRefreshInfo is a class or a
                        // struct.
                        GameData.shopRefreshInfo.TryGetValue(resp.goods_id + string.Empty, out info);
                        info.count++;
                        info.time = GameData.liveness_date;
                        GameData.shopRefreshInfo[resp.goods_id + string.Empty] = info;
                    } else {
                        ShopRefreshInfo info;
                        info = new ShopRefreshInfo();
                        info.count = 1;
                        info.time = GameData.liveness_date;
                        GameData.shopRefreshInfo.Add(resp.goods_id + string.Empty, info);
                    }
                }                         
            }
            // Runs whether or not the purchase succeeded, so the loading indicator is always
            // dismissed when this protocol is handled.
            FuiController.CloseConnectLoading();
            return isBuy;
        }
        /// <summary>
        /// Returns true only when the server reports status 1 and the chapter was not already in
        /// itemDict. A chapter already owned gives false even on server success.
        /// </summary>
        private bool BuyPersonage(BuyPersonageResp resp) {
            bool isBuy = false;
            if (resp.status == 1) {
                Status sta = new Status();
                sta.v = 1;
                if(!RoleData.itemDict.ContainsKey(resp.chapter_id.ToString())) {
                    RoleData.itemDict.Add(resp.chapter_id.ToString(), sta);
                    isBuy = true;
                    // Same three ids and JudgeTaskIsFinish arguments as in BuyFromShop, since both
                    // purchase paths can grant these entries.
                    switch (resp.chapter_id) {
                        case 4001002:
                            JudgeTask.GetInstance().JudgeTaskIsFinish(17);
                            break;
                        case 4001003:
                            JudgeTask.GetInstance().JudgeTaskIsFinish(18);
                            break;
                        case 4001004:
                            JudgeTask.GetInstance().JudgeTaskIsFinish(19);
                            break;
                    }                      
                }
            }
            return isBuy;
        }
        /// <summary>
        /// Adds the item with v = 1 on status 1. Like BuyPersonage, it reports false if the item
        /// was already present.
        /// </summary>
        private bool LevelItemUnlock(LevelItemUnlockResp resp) {
            bool isUnlock = false;
            if (resp.status == 1) {
                Status sta = new Status();
                sta.v = 1;
                if (!RoleData.itemDict.ContainsKey(resp.item_id.ToString())) {
                    RoleData.itemDict.Add(resp.item_id.ToString(), sta);
                    isUnlock = true;
                }
            }
            return isUnlock;
        }

        /// <summary>
        /// Parses text such as "1:1,3:0" into {1:1, 3:0} after clearing the old entries. Empty
        /// segments like a trailing comma are skipped. A segment without ':' or with a non-numeric
        /// part, or a repeated step, throws, which leaves the dictionary partly filled.
        /// </summary>
        private void UpdateTeachingStatus(string teachingStatus) {            
            GameData.teachDict.Clear();
            string[] temp = teachingStatus.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < temp.Length; i++) {
                string[] temp2 = temp[i].Split(':');
                GameData.teachDict.Add(int.Parse(temp2[0]), int.Parse(temp2[1]));
            }
        }
        /// <summary>
        /// Builds the task schedule once, replaces TaskData when json is non-empty, calls
        /// JudgeTaskIsFinish for 1 through 23, and always sets getTaskFinish so waiting code can
        /// proceed.
        /// </summary>
        private void GetPlayerTaskData(string json) {
            // The schedule is built only while empty. The config is expected to hold contiguous
            // ids from 5001001 upward, one per entry in datas.
            if (GameData.taskSchedule.Count==0) {
                for (int i = 0; i < NetConfigManager.taskoneManager.datas.Count; i++) {
                    Config_taskone item = NetConfigManager.taskoneManager.GetData(5001001 + i);
                    // The key packs group id and group number as group * 1000 + number. For
                    // example, group 2 number 3 gives key 2003, mapped to config id 5001001 + i.
                    // This assumes the number stays below 1000 so keys cannot collide.
                    GameData.taskSchedule.Add(item.gametask_groupid * 1000 + item.taskgroup_nub, i + 5001001);
                }
            } 
            // An empty json keeps the previous TaskData and skips the checks, but still marks
            // tasks as fetched.
            if(json!= string.Empty){
                Task task = JsonMapper.ToObject<Task>(json);
                GameData.TaskData = task;
                // A new JudgeTask component is added to this GameObject, and the loop below calls
                // it directly instead of going through JudgeTask.GetInstance.
                JudgeTask judge = gameObject.AddComponent<JudgeTask>();
                for (int i = 1; i < 24; i++) {                   
                    judge.JudgeTaskIsFinish(i);
                }
            }

            // Set even when json was empty, so this flag only records that a task response was
            // processed.
            GameData.getTaskFinish = true;
        }

        /// <summary>
        /// Status 0 and 1 show their own messages, and every other value shows a third. Only status
        /// 1 stores ed_facebook_id and refreshes the player list in the level-mode UI.
        /// </summary>
        private void BindFacebookCallBack(byte status) {            
            FuiController.CloseConnectLoading();
            switch (status) {
                case 0:
                    FuiController.TipsPop(GameStringManager.GetString("notice_163"),null);
                    break;
                case 1:
                    LoginHttpInfo.facebook_id = ed_facebook_id;
                    FuiController.TipsPop(GameStringManager.GetString("notice_162"), null);
                    FuiController.ui_LevelMode.FlushPlayerList();
                    break;
                default:
                    FuiController.TipsPop(GameStringManager.GetString("notice_165"), null);
                    break;
            }
        }
        /// <summary>
        /// Status 1 shows one message and raises the daily share counter. Every other value only
        /// shows a different message.
        /// </summary>
        private void FacebookShareCallBack(byte status) {            
            FuiController.CloseConnectLoading();
            switch (status) {
                case 1:
                    FuiController.TipsPop(GameStringManager.GetString("notice_168"), null);
                    GameData.TaskData.daily_fbshare_count =GameData.TaskData.daily_fbshare_count+ 1;
                    return;
                default:
                    FuiController.TipsPop(GameStringManager.GetString("notice_170"), null);
                    return;
            }
        }

        /// <summary>
        /// The server's json field chooses the source. The literal "true" reuses the text cached in
        /// PlayerPrefs by an earlier call, "false" returns an empty list, and any other text is
        /// parsed as fresh notices and cached.
        /// </summary>
        private List<Notice> GetNoticeList(Resp r) {
            List<Notice> noticeList = new List<Notice>();
            GetNoticeResp resp = (GetNoticeResp)r;
            if (resp.json.Equals("true")) {
                // If the cache key is missing, GetString returns an empty string, which is then
                // parsed.
                string notice = PlayerPrefs.GetString("notice");
                try
                {
                    // Direct mapping is tried first. If it throws, the fallback reads each field
                    // by hand.
                    noticeList = JsonMapper.ToObject<List<Notice>>(notice);
                }
                catch
                {
                    // Each field is read through ToString and then parsed, so numbers sent either
                    // as JSON numbers or as strings work. For example, 12 and "12" both give
                    // noticeid 12. startTime and endTime are not read and are fixed at 0 and 1.
                    List<JsonData> noticeListJD = JsonMapper.ToObject<List<JsonData>>(notice);
                    for (int j = 0; j < noticeListJD.Count; j++)
                    {
                        Notice tempNotice = new Notice();
                        tempNotice.noticeid = int.Parse(noticeListJD[j]["noticeid"].ToString());
                        tempNotice.title = noticeListJD[j]["title"].ToString();
                        tempNotice.content = noticeListJD[j]["content"].ToString();
                        tempNotice.imgurl = noticeListJD[j]["imgurl"].ToString();
                        tempNotice.startDate = long.Parse(noticeListJD[j]["startDate"].ToString());
                        tempNotice.endDate = long.Parse(noticeListJD[j]["endDate"].ToString());
                        tempNotice.startTime = 0;
                        tempNotice.endTime = 1;
                        tempNotice.order = int.Parse(noticeListJD[j]["order"].ToString());
                        tempNotice.interval = int.Parse(noticeListJD[j]["interval"].ToString());
                        noticeList.Add(tempNotice);
                    }
                }
            }
            else if (!resp.json.Equals("false")) {
                // Parsed with the same two-stage approach as the cached branch.
                List<Notice> tempNewNotice = new List<Notice>();//新发布的公告
                try
                {
                   tempNewNotice = JsonMapper.ToObject<List<Notice>>(resp.json);
                }
                catch
                {
                    List<JsonData> tempNewNoticeJD = JsonMapper.ToObject<List<JsonData>>(resp.json);
                    for (int m = 0; m < tempNewNoticeJD.Count; m++)
                    {
                        Notice tempNotice = new Notice();
                        tempNotice.noticeid = int.Parse(tempNewNoticeJD[m]["noticeid"].ToString());
                        tempNotice.title = tempNewNoticeJD[m]["title"].ToString();
                        tempNotice.content = tempNewNoticeJD[m]["content"].ToString();
                        tempNotice.imgurl = tempNewNoticeJD[m]["imgurl"].ToString();
                        tempNotice.startDate = long.Parse(tempNewNoticeJD[m]["startDate"].ToString());
                        tempNotice.endDate = long.Parse(tempNewNoticeJD[m]["endDate"].ToString());
                        tempNotice.startTime = 0;
                        tempNotice.endTime = 1;
                        tempNotice.order = int.Parse(tempNewNoticeJD[m]["order"].ToString());
                        tempNotice.interval = int.Parse(tempNewNoticeJD[m]["interval"].ToString());
                        tempNewNotice.Add(tempNotice);
                    }
                }

                noticeList = tempNewNotice;
                //更新数据
                GameData.noticeMD5 = AHMD5Tools.GetMD5(resp.json);
                PlayerPrefs.SetString("noticeMD5", GameData.noticeMD5);
                PlayerPrefs.SetString("notice", resp.json);
                PlayerPrefs.SetInt("readnotice", 0);
            }

            return noticeList;
        }


        /// <summary>
        /// Validates the order returned by the server. A data value of "-1" shows the order-error
        /// popup right away. Otherwise the cart id is recovered from the order id, and the popup is
        /// shown when no shop config entry exists for it or when decoding throws.
        /// </summary>
        public void GetPayload(PayLoadResp resp)
        {
            if (resp.data.Equals("-1"))
            {
                FuiController.CloseConnectLoading();
                FuiController.TipsPopForAnnouncement(GameStringManager.GetString("title_1"), "Order id error!", GameStringManager.GetString("button_94"), GameStringManager.GetString("button_90"), null, null, 0);
            }
            else
            {
                try
                {
                    // The order id is read as base-62 text and turned into a base-10 number.
                    long id = ConvertGenericBinary.Code62To10(resp.order_id);
                    // The cart id is what remains after removing the response time and the user's
                    // uid. For example, 1000500 - 1000000 - 400 gives 100.
                    int cartid = (int)(id - resp.time - LoginHttpInfo.uid);
                    FuiController.CloseConnectLoading();

                    if (NetConfigManager.shopConfigManager.GetData(cartid) != null)
                    {

                    }
                    else
                    {
                        FuiController.TipsPopForAnnouncement(GameStringManager.GetString("title_1"), "Order id error!", GameStringManager.GetString("button_94"), GameStringManager.GetString("button_90"), null, null, 0);
                    }
                }
                catch
                {
                    // Any failure in decoding or lookup ends the same way as the "-1" case, with
                    // loading closed and the same popup shown.
                    FuiController.CloseConnectLoading();
                    FuiController.TipsPopForAnnouncement(GameStringManager.GetString("title_1"), "Order id error!", GameStringManager.GetString("button_94"), GameStringManager.GetString("button_90"), null, null, 0);
                }
            }
        }
    }
}
