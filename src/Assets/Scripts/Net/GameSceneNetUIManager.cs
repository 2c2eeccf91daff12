/*
 * A test panel for the network layer. Start finds its child widgets by fixed path names, builds
 * the friend list, and subscribes DelegateTest to two response events, and that handler mostly
 * logs what arrives. Button handlers forward input to GameSceneNetManager or send requests
 * themselves. ShowFriendsList and ShowEmailList only add rows for entries beyond the current child
 * count, so they append rather than rebuild. Update keeps both scroll contents within bounds
 * derived from 110-unit rows. The selected mail is remembered as an index into
 * GameNetData.emailList, which the accept button reads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LitJson;
namespace ZENDENOR
{
    public class GameSceneNetUIManager : MonoBehaviour
    {
        private Transform sendMessagePanel;
        private InputField targetUIDInput;
        private InputField messageInput;
        private Dropdown emailTypeSelect;

        private ScrollRect friendsList;

        private Transform emailPanel;
        private ScrollRect emailList;

        private Text emailFromText;
        private Text timeFromText;
        private Text msgFromText;

        /// <summary>
        /// Set by the first instance constructed; later instances leave it unchanged.
        /// </summary>
        static GameSceneNetUIManager instance;
        /// <summary>
        /// Index into GameNetData.emailList of the mail shown in the detail texts. -1 means nothing
        /// is selected, and the accept button then does nothing.
        /// </summary>
        int currentSelectedEmail = -1;//当前选择的邮件
        public GameSceneNetUIManager()
        {
            if (instance == null)
            {
                instance = this;
            }
        }
        static public GameSceneNetUIManager GetInstance()
        {
            return instance;
        }
        // Use this for initialization
        void Start()
        {
            // Each lookup expects these child names to exist. Transform.Find returns null for a
            // missing name, and the GetComponent call that follows then throws.
            sendMessagePanel = transform.Find("SendEmailPanel");
            targetUIDInput = sendMessagePanel.Find("TargetUID").GetComponent<InputField>();
            messageInput = sendMessagePanel.Find("Message").GetComponent<InputField>();
            emailTypeSelect = sendMessagePanel.Find("EmailTypeSelect").GetComponent<Dropdown>();


            friendsList = transform.Find("FriendsList").GetComponent<ScrollRect>();

            // Runs before emailPanel and the detail texts are assigned; it uses only friendsList.
            ShowFriendsList();

            emailPanel = transform.Find("EmailPanel");
            emailList = emailPanel.Find("EmailList").GetComponent<ScrollRect>();


            emailFromText = emailPanel.Find("EmailInformation/from").GetComponent<Text>();
            timeFromText = emailPanel.Find("EmailInformation/time").GetComponent<Text>();
            msgFromText = emailPanel.Find("EmailInformation/msg").GetComponent<Text>();

            //对返回数据包添加代理
            ReturnDataCalculation.GetInstance().RespEvent += new ReturnDataCalculation.RespDelegate(DelegateTest);
            // Both event sources feed the same handler, so a response code is handled the same way
            // whichever manager raises it.
            ServerResponseManager.GetInstance().RespEvent += new ReturnDataCalculation.RespDelegate(DelegateTest);
        }
        /// <summary>
        /// Dispatches on the response code. The runtime type of parameter differs per case, and
        /// each cast expects the sender to pass that type. For example, GetTimestampResp expects a
        /// long and DownloadLevelPraiseRankResp a List&lt;LevelRankData&gt;; any other type throws
        /// an InvalidCastException.
        /// </summary>
        private void DelegateTest(int type, object parameter)
        {
            switch (type)
            {
                case ServerResponese.DownloadFriendsListResp:
                    Debug.Log("下载好友列表成功！");
                    break;

                case ServerResponese.UploadRoleDataResp:
                    Debug.Log("上传角色数据成功！");
                    break;
                case ServerResponese.GetAccessoryResp:
                    Debug.Log("领取前金币：" + RoleData.gold);
                    Debug.Log("领取前生命：" + RoleData.life);
                    // The gold and life logged above are read before this refresh request is made.
                    SendRequestManager.GetInstance().GetRoleActivetyData();
                    break;
                case ServerResponese.UploadLevelDataResp://配置下载成功
                    UploadLevelDataType tt = (UploadLevelDataType)parameter;
                    Debug.Log("委托：" + tt.ToString());
                    break;
                case ServerResponese.GetRecommandLevelResp://获取推荐关卡成功
                    {
                        break;
                    }
                case ServerResponese.GetTimestampResp:
                    {
                        //根据服务器返回的秒级时间戳来转化成时间格式
                        long aa = (long)parameter;
                        // The seconds value is turned into a DateTime and printed in
                        // year-month-day hour:minute:second form.
                        Debug.Log(Timestamp.ConvertTimestampToDateTime(aa).ToString("yyyy-MM-dd HH:mm:ss"));
                        break;
                    }
                case ServerResponese.DownloadLevelRecemmandListResp:
                    {
                        //输出推荐关卡列表
                        for (int i = 1; i <= GameNetData.recommendLevelDict.Count; i++)
                        {
                            // Keys "1" through Count are looked up as strings. A missing key
                            // leaves text null, and that null is logged as is.
                            string text;
                            GameNetData.recommendLevelDict.TryGetValue((i).ToString(), out text);
                            Debug.Log(text);
                        }
                        break;
                    }
                case ServerResponese.DownloadLevelPraiseRankResp:
                    {
                        //评价等级排行榜返回
                        List<LevelRankData> praiseRankList = (List<LevelRankData>)parameter;
                        // Each ranking entry is logged as level id, name and challenge count, in
                        // list order.
                        for (int i = 0; i < praiseRankList.Count; i++)
                        {
                            Debug.Log(praiseRankList[i].level_id + " -- " + praiseRankList[i].level_name + " -- " + praiseRankList[i].challenge_count);
                        }
                        break;
                    }
                case ServerResponese.DemoTestResp:
                    {
                        Debug.Log("这里有个测试请求:" + GameData.liveness);
                        Debug.Log(GameData.liveness + "-" + GameData.recommandlevel_award);
                        List<DiskStatus> ds = new List<DiskStatus>();
                        DiskStatus diskTest1 = new DiskStatus("ds1", 1);
                        DiskStatus diskTest2 = new DiskStatus("ds2", 1);
                        DiskStatus diskTest3 = new DiskStatus("ds3", 1);
                        ds.Add(diskTest1);
                        ds.Add(diskTest2);
                        ds.Add(diskTest3);
                        break;
                    }
                case ServerResponese.DemoSettingTestResp:
                    {
                        Debug.Log("修改后：" + GameData.liveness + "-" + GameData.recommandlevel_award);
                        break;
                    }
            }

        }
        /// <summary>
        /// Removing with a new delegate instance works because delegates compare equal by target
        /// and method.
        /// </summary>
        private void OnDisable()
        {
            //关闭游戏页面取消代理
            ReturnDataCalculation.GetInstance().RespEvent -= new ReturnDataCalculation.RespDelegate(DelegateTest);
        }
        private void OnDestroy()
        {
            ServerResponseManager.GetInstance().RespEvent -= new ReturnDataCalculation.RespDelegate(DelegateTest);
        }
        // Update is called once per frame
        void Update()
        {
            // With more than 5 rows, the content's y position is clamped between 0 and (childCount
            // - 5) * 110 - 40. With 8 friends the upper limit is 3 * 110 - 40 = 290.
            if (friendsList.content.childCount > 5)
            {
                if (friendsList.content.transform.localPosition.y < 0)
                {
                    friendsList.content.transform.localPosition = new Vector2(0, 0);
                }
                else if (friendsList.content.transform.localPosition.y > (friendsList.content.childCount - 5) * 110 - 40)
                {
                    friendsList.content.transform.localPosition = new Vector2(0, (friendsList.content.childCount - 5) * 110 - 40);
                }
            }
            // The email list uses the same clamp. With 5 or fewer rows no clamp applies, and
            // ShowEmailList turns vertical scrolling off instead.
            if (emailList.content.childCount > 5)
            {
                if (emailList.content.transform.localPosition.y < 0)
                {
                    emailList.content.transform.localPosition = new Vector2(0, 0);
                }
                else if (emailList.content.transform.localPosition.y > (emailList.content.childCount - 5) * 110 - 40)
                {
                    emailList.content.transform.localPosition = new Vector2(0, (emailList.content.childCount - 5) * 110 - 40);
                }
            }
        }

        public void OnSendEmailButtonClick()
        {
            // The dropdown's selected index is used directly as the mail type number, so the
            // option order must match the mail type values.
            GameSceneNetManager.GetInstance().SendEmail(targetUIDInput.text, messageInput.text, emailTypeSelect.value);
        }
        public void OnReceiveOfflineEmail()
        {
            GameSceneNetManager.GetInstance().ReceiveOfflineEmail();
        }
        public void OnUploadDataButtonClick()
        {
            // Builds a JSON object keyed by LoadRoleDataType names, with numeric fields sent as
            // strings, and uploads it as ALLUSUALDATA.
            JsonData jd = new JsonData();
            jd[LoadRoleDataType.LV.ToString()] = RoleData.lv.ToString();
            jd[LoadRoleDataType.GOLD.ToString()] = RoleData.gold.ToString();
            jd[LoadRoleDataType.HEAD.ToString()] = RoleData.head;
            jd[LoadRoleDataType.COUNTRY.ToString()] = RoleData.country;
            jd[LoadRoleDataType.LIFE.ToString()] = RoleData.life.ToString();
            jd[LoadRoleDataType.LIFETIME.ToString()] = RoleData.lifetime.ToString();
            GameSceneNetManager.GetInstance().UpLoadRoleData(jd.ToJson(), LoadRoleDataType.ALLUSUALDATA);
        }
        public void OnDownLoadDataButtonClick()
        {
            GameSceneNetManager.GetInstance().DownLoadRoleData(true, 1200000000001);
        }
        public void OnDeleteFirstEmailButtonClick()
        {
            //删除第一份邮件
            if (GameNetData.emailList.Count > 0)
            {
                // Removes only the first mail held in memory; nothing happens when the list is
                // empty.
                GameSceneNetManager.GetInstance().RemoveEmail(GameNetData.emailList[0].emailid);
            }
        }
        public void OnDLFriendsListButtonClick()
        {
            // Sends the same request as GameSceneNetManager.DownLoadFriendList, but builds it here
            // directly.
            DownloadFriendListReq dflr = new DownloadFriendListReq();
            dflr.Send();
        }
        public void OnOpenSendEmail()
        {
            sendMessagePanel.gameObject.SetActive(true);
        }
        public void OnOpenEmailList()
        {
            emailPanel.gameObject.SetActive(true);
        }
        public void CloseSendEmail()
        {
            sendMessagePanel.gameObject.SetActive(false);
        }
        public void OnCloseEmailList()
        {
            emailPanel.gameObject.SetActive(false);
        }
        /// <summary>
        /// 内存中好友列表改变时刷新此界面的具体好友系统枚举
        /// </summary>
        public void ShowFriendsList()
        {
            // fl is created only so the out argument starts with a value; TryGetValue replaces it
            // on each pass.
            FriendsList fl = new FriendsList();
            // Starting at the current child count adds only entries not yet shown, keyed 0, 1, 2
            // and so on. With 2 rows and 4 friends, keys 2 and 3 are instantiated.
            for (int i = friendsList.content.childCount; i < GameNetData.friendListDict.Count; i++)
            {

                GameNetData.friendListDict.TryGetValue(i, out fl);
                GameObject go = GameObject.Instantiate(Resources.Load("Prefabs/NetTest/InformationButton", typeof(GameObject)) as GameObject, friendsList.content);
                go.name = fl.uuid + "";
                go.transform.Find("Text").GetComponent<Text>().text = " uuid:" + fl.uuid +
                    "\n 昵 称:" + fl.role_b_nickname + "\n lv:" + fl.lv;
                // Each new row moves down by 60 plus 110 per earlier row. The child count already
                // includes the new row, hence the minus 1. The third row (count 3) moves down 60 +
                // 220 = 280.
                go.transform.localPosition = new Vector2(go.transform.localPosition.x, go.transform.localPosition.y - 60 - (friendsList.content.childCount - 1) * 110);
            }
            // Vertical scrolling is switched off for 5 or fewer rows and is not switched back on
            // anywhere in this class.
            if (friendsList.content.childCount <= 5)
            {
                friendsList.vertical = false;
            }
        }
        /// <summary>
        /// 内存中邮件列表改变时刷新此界面的具体邮件系统枚举
        /// 
        /// </summary>
        public void ShowEmailList()
        {
            for (int i = emailList.content.childCount; i < GameNetData.emailList.Count; i++)
            {
                MsgEmail em = GameNetData.emailList[i];
                GameObject go = GameObject.Instantiate(Resources.Load("Prefabs/NetTest/InformationButton", typeof(GameObject)) as GameObject, emailList.content);
                go.name = em.emailid + "";
                // The sender is shown as ConvertGenericBinary.To32 of the numeric source id, with
                // the time in year/month/day form.
                go.transform.Find("Text").GetComponent<Text>().text = " 发送者:" + ConvertGenericBinary.To32(em.source) +
                    "\n 时间:" + em.time.ToString("yyyy/MM/dd HH:mm:ss");
                go.transform.localPosition = new Vector2(go.transform.localPosition.x, go.transform.localPosition.y - 60 - (emailList.content.childCount - 1) * 110);
                // The listener captures go and reads its name on click, so the mail is matched by
                // emailid rather than by row position.
                go.GetComponent<Button>().onClick.AddListener(() => {
                    OnEmailButtonClick(go.name);
                });
            }
            if (emailList.content.childCount <= 5)
            {
                emailList.vertical = false;
            }
        }

        /// <summary>
        /// Scans the whole list and parses name on every pass, so a non-numeric name makes
        /// long.Parse throw. If ids repeat, the last match wins, because the loop does not stop
        /// early.
        /// </summary>
        public void OnEmailButtonClick(string name)
        {
            for (int i = 0; i < GameNetData.emailList.Count; i++)
            {
                if (GameNetData.emailList[i].emailid == long.Parse(name))
                {
                    emailFromText.text = "发 送 者:" + ConvertGenericBinary.To32(GameNetData.emailList[i].source);
                    timeFromText.text = "发送时间:" + GameNetData.emailList[i].time.ToString("yyyy/MM/dd HH:mm:ss");
                    msgFromText.text = "内容:" + GameNetData.emailList[i].data;
                    currentSelectedEmail = i;
                }
            }
        }
        public void OnAcceptButtonClick()
        {
            // Only a selected MakeFriend mail leads to a request. It sends state 1 with the mail
            // id and uses the mail's source as the target uid; any other type does nothing.
            if (currentSelectedEmail != -1)
            {
                if (GameNetData.emailList[currentSelectedEmail].type == EmailType.MakeFriend)
                {
                    long emid = GameNetData.emailList[currentSelectedEmail].emailid;
                    long targetuid = GameNetData.emailList[currentSelectedEmail].source;
                    int validationstate = 1;
                    GameSceneNetManager.GetInstance().FriendValidationServer(emid, targetuid, validationstate);
                }
            }
        }
        public void OnDownloadLevelButtonClick()
        {
            GameSceneNetManager.GetInstance().DownloadLevelData(10000000);
        }

        public void OnSendChatButtonClick()
        {
            GameSceneNetManager.GetInstance().SendChatMessage("Hello World!");
        }

    }
}
