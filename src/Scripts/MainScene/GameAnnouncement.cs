/*
 * Startup gate: it checks connectivity, updates configuration, queries server status and then
 * enters the story scene or shows a blocking popup. With no network, it offers quit or retry, and
 * retry shows the same popup until a connection exists. Otherwise a ConfigUpdate component runs,
 * and its callback loads net config and strings and sends the status request. GetServerStaticCB
 * parses the status JSON and compares the version and server flag to pick the next step.
 */
using UnityEngine;

public class GameAnnouncement : MonoBehaviour
{
    private static GameAnnouncement instance;
    private static CallBack_0 fq;

    public static GameAnnouncement GetInstance()
    {
        return instance;
    }

    void Start()
    {
        // Set in Start, so GetInstance returns null until this scene has started.
        instance = this;
        FuiController.OpenNullBg();
        CheckAndCreateXmlConfigToOut.GetInstance().CheckXMl();
        FuiController.CloseProgressLoading();
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            FuiController.TipsPopForAnnouncement("提示", "该设备尚未连接网络，请连接网络后重新尝试！", "退出", "重试",QuitGame,TryAgain,0);
        }
        else {
            CheckConfig();
        }
    }

    private void CheckConfig()
    {
        FuiController.OpenConnectLoading();
        // A new ConfigUpdate component is added on each check, including each retry.
        ConfigUpdate Down = this.gameObject.AddComponent<ConfigUpdate>();
        Down.CheckConfig(ConfigUpdateCB);
    }

    private void ConfigUpdateCB()
    {
        NetConfigManager.LoadData();
        GameStringManager.Init();
        GetServerStatic();
    }

    private void GetServerStatic()
    {
        NetFrame.HttpConnect.GetInstance().SendHttpResquest("GetServerStatus",null, NetFrame.HttpServerSelected.MANAGE,true);
    }

    public void GetServerStaticCB(string data) {
        LitJson.JsonData jsondata = LitJson.JsonMapper.ToObject(data);
        string version = jsondata["version"].ToString();
        // The switches must be JSON numbers: ToJson keeps a string's quotes, and byte.Parse
        // rejects that text.
        ZENDENOR.ServerConfig.ads_switch = byte.Parse(jsondata["ads"].ToJson());
        ZENDENOR.ServerConfig.pay_switch = byte.Parse(jsondata["pay"].ToJson());
        ZENDENOR.ServerConfig.chat_switch = byte.Parse(jsondata["chat"].ToJson());
        int serverStatic = int.Parse(jsondata["main_server"].ToJson());
        ZENDENOR.ServerConfig.levelWords_switch = byte.Parse(jsondata["levelMsg"].ToJson());
        ZENDENOR.ServerConfig.log_switch = byte.Parse(jsondata["log"].ToJson());
        FuiController.CloseConnectLoading();
        string clientVersion = Application.version;
        // Exact string comparison with Application.version, so any difference, e.g. 1.2 against
        // 1.2.0, brings up the update popup with store and quit buttons.
        if (!version.Equals(clientVersion))
        {
            FuiController.TipsPopForAnnouncement(GameStringManager.GetString("title_1"), GameStringManager.GetString("notice_175"), GameStringManager.GetString("button_94"), GameStringManager.GetString("button_90"), JumpToMarket, QuitGame, 1);
        }
        else
        {
            // A main_server value of 0 shows a popup whose two buttons both quit; any other value
            // proceeds.
            if (serverStatic == 0)
            {
                FuiController.TipsPopForAnnouncement(GameStringManager.GetString("title_1"), GameStringManager.GetString("notice_174"), GameStringManager.GetString("button_94"), GameStringManager.GetString("button_90"), QuitGame, QuitGame, 0);
            }
            else {
                JumpToNextScene();
            }
        }
    }

    private void TryAgain() {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            FuiController.TipsPopForAnnouncement("提示", "该设备尚未连接网络，请连接网络后重新尝试！", "退出", "重试", QuitGame, TryAgain, 0);
        }
        else
        {
            CheckConfig();
        }
    }

    private void QuitGame()
    {
        Application.Quit();
    }

    private void JumpToNextScene()
    {
        FuiController.CloseNullBg();
        FuiController.SetProgressLoadingValue(50);
        GameSceneController.ExchangeScene(GameSceneController.SceneTag.StoryShow);
    }

    public static void JumpToMarket()
    {
        // Outside the editor, builds an Android VIEW intent with a market URI for the id in URL
        // config entry 1016002, limits it to the package in entry 1016003, and starts it from
        // Unity's current activity.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent");
            intent.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_VIEW"));
            AndroidJavaClass uri = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject content = uri.CallStatic<AndroidJavaObject>("parse", "market://details?id=" + NetConfigManager.config_urlManager.GetData(1016002).url);
            intent.Call<AndroidJavaObject>("setData", content);
            intent.Call<AndroidJavaObject>("setPackage", NetConfigManager.config_urlManager.GetData(1016003).url);
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("startActivity", intent);
        }
        // Quits after launching the intent; in the editor it quits directly.
        Application.Quit();
    }

}
