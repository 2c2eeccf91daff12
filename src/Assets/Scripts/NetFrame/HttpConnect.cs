/*
 * Sends form-encoded HTTP requests to one of three servers and hands each reply back on the Unity
 * main thread through SocketHelper's action queue. The completion callback runs on a worker
 * thread, keeps the body only for a 2xx reply, and posts HttpResp. HttpResp turns level downloads
 * and level checks into Resp objects raised through HttpRespEvent, and passes text replies to the
 * login, announcement and level-save handlers. A transport failure or non-2xx status still posts,
 * with a null body, so the same handler sees empty text or a zero status.
 */
global using NetFrame = ZENDENOR.NetFrame;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

// HTTP 接口：POST 表单到 <服务器地址>/<apiName>，回复在主线程处理（见 HttpConnectResult）
// MAIN   DeviceIDLogin{DeviceID} GoogleLogin/FacebookLogin{token,device_id} UsernameLogin{username,password}
//        回复 {"loginTime":秒,"uid":long,"facebook_id":"","google_id":"","isHasRole":-1|0|1,"type":"Tourist"|"FB"|"GP","new":0|1,"data":""}
//        uid<0 为错误(-1账号 -2密码 -5封停：data 为 ProhibitData 的 JSON 字符串)
//        UserRegister{username,password,email,deviceid} 回复 {"data":{"uid":long,"isHasRole":int,"loginTime":秒}}
// MANAGE GetServerStatus{} 回复 {"version":"1.0.0","ads":0|1,"pay":0|1,"chat":0|1,"main_server":0|1,"levelMsg":0|1,"log":0|1}
//        Log{type,uid,ip,device_id,platform,country,data} 无需回复
// LEVELS SaveLevel{nid,lid,md5,level(关卡文件字节的JSON数组),verfity} 回复关卡id文本（<=0 失败）
//        CheckoutLevel{count,"0".."count-1"=level_id} 回复 {"0":{"level_id":long,"local_id":int,"MD5":"hex"},...}
//        CheckoutOneLevel{id} 回复关卡文件MD5(hex)文本；DownloadLevel{level_id,path,uid} 回复关卡文件字节（非200为失败）
namespace ZENDENOR.NetFrame
{
    public enum HttpServerSelected
    {
        MAIN,
        LEVELS,
        MANAGE,
    }

    public class HttpConnect
    {
        public delegate void HttpRespDelegate(int protocol, Resp r);
        public event HttpRespDelegate HttpRespEvent;

        private static HttpConnect instance;
        /// <summary>
        /// One HttpClient serves every request made through the singleton.
        /// </summary>
        private HttpClient client = new HttpClient();
        /// <summary>Requests sent and not yet answered (the player stand-in waits for them before it calls the game idle).</summary>
        public static int Pending;

        public static HttpConnect GetInstance()
        {
            if (instance == null)
            {
                instance = new HttpConnect();
            }
            return instance;
        }

        public void SendHttpResquest(string apiName, Dictionary<string, string> data, HttpServerSelected server, bool isPost)
        {
            // MAIN and LEVELS pick their own base URLs, and every other value falls through to the
            // manage URL. The API name is appended after the base's trailing slash.
            string url = (server == HttpServerSelected.MAIN ? ConnectConfig.main_server_url : server == HttpServerSelected.LEVELS ? ConnectConfig.levels_server_url : ConnectConfig.manage_server_url) + apiName;
            // A null data map sends an empty form.
            FormUrlEncodedContent form = new FormUrlEncodedContent(data ?? new Dictionary<string, string>());
            // Counted before the request starts and released only after the reply has been queued.
            // Pending can therefore reach 0 while a reply is still waiting in the main-thread
            // queue with its handler not yet run.
            Interlocked.Increment(ref Pending);
            // GET puts the same encoded pairs in the query string, so with no pairs the URL ends
            // in a bare '?'.
            Task<HttpResponseMessage> task = isPost ? client.PostAsync(url, form) : client.GetAsync(url + "?" + form.ReadAsStringAsync().Result);
            // Fetched on the calling thread because GetInstance may create a GameObject, which
            // Unity allows only on the main thread. The continuation then uses this captured
            // instance.
            SocketHelper mainThread = SocketHelper.GetInstance();
            task.ContinueWith(delegate (Task<HttpResponseMessage> t)
            {
                byte[] body = null;
                // Faulted or cancelled tasks and non-2xx statuses leave body null, which the
                // handlers read as failure.
                if (t.IsCompletedSuccessfully && t.Result.IsSuccessStatusCode)
                {
                    body = t.Result.Content.ReadAsByteArrayAsync().Result;
                }
                // Runs later inside SocketHelper.Update, so handlers may touch Unity objects.
                mainThread.Post(delegate () { HttpResp(apiName, data, body); });
                Interlocked.Decrement(ref Pending);
            });
        }

        /// <summary>
        /// Turns the raw reply into text (empty when body is null) and picks a handler by API name.
        /// The request's own form data supplies the ids that the reply lacks.
        /// </summary>
        private void HttpResp(string apiName, Dictionary<string, string> data, byte[] body)
        {
            string text = body == null ? string.Empty : Encoding.UTF8.GetString(body);
            switch (apiName)
            {
                case "DownloadLevel":
                    DownloadLevelResp download = new DownloadLevelResp();
                    download.status = body == null ? 0 : 1;
                    // level_id and path come from the sent form, so a DownloadLevel call without
                    // them throws KeyNotFoundException here, on the main thread.
                    download.level_id = long.Parse(data["level_id"]);
                    download.path = data["path"];
                    download.bytes = body;
                    RespEvent((int)NetworkProtocol.DOWNLOAD_LEVEL_HTTP, download);
                    break;
                case "CheckoutLevel":
                    CheckoutSelfLevelResp self = new CheckoutSelfLevelResp();
                    self.jsonData = text;
                    RespEvent((int)NetworkProtocol.CHECKOUT_SELFLEVEL_HTTP, self);
                    break;
                case "CheckoutOneLevel":
                    CheckoutOtherLevelResp other = new CheckoutOtherLevelResp();
                    other.level_id = long.Parse(data["id"]);
                    other.MD5 = text;
                    // This reply is raised under event number 16, not under a NetworkProtocol
                    // value.
                    RespEvent(16, other);
                    break;
                default:
                    HttpResult(apiName, text);
                    break;
            }
        }

        /// <summary>
        /// With no subscribers the reply is dropped.
        /// </summary>
        private void RespEvent(int protocol, Resp r)
        {
            if (HttpRespEvent != null)
            {
                HttpRespEvent(protocol, r);
            }
        }

        /// <summary>
        /// 文本回复交给登录、公告、保存关卡的处理者
        /// </summary>
        private void HttpResult(string apiName, string text)
        {
            // API names with no case here, such as Log, have their replies discarded.
            switch (apiName)
            {
                case "DeviceIDLogin":
                case "GoogleLogin":
                case "FacebookLogin":
                case "UsernameLogin":
                    LoginNetManager.GetInstance().EntryLogic(text);
                    break;
                case "UserRegister":
                    LoginNetManager.GetInstance().RegisterLoginLogic(text);
                    break;
                case "GetServerStatus":
                    GameAnnouncement.GetInstance().GetServerStaticCB(text);
                    break;
                case "SaveLevel":
                    int level_id;
                    // A failed parse leaves level_id at 0. An empty body from a failed request, or
                    // non-numeric text, therefore arrives as 0, which the reply format treats as
                    // failure, while text like '-2' passes through as -2.
                    int.TryParse(text, out level_id);
                    GameSceneNetManager.GetInstance().SaveLevelHttpCallback(level_id);
                    break;
            }
        }
    }
}
