/*
 * Sends operation logs as form posts to the manage server's Log API. Each public method names a
 * log type and forwards its arguments to SendLog, which adds the common fields from LogInfo and
 * LoginHttpInfo. The reply is ignored because HttpConnect has no case for Log.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 运营日志的公共信息
/// </summary>
public class LogInfo
{
    public static string ip;
    public static string device_id;
    public static int platform;
    public static string _contry;

    /// <summary>
    /// Call this before the first log. Until then ip and device_id are null and platform is 0 in
    /// every log.
    /// </summary>
    public static void InitLogInfo(string IP)
    {
        ip = IP;
        device_id = SystemInfo.deviceUniqueIdentifier;
        // The Unity RuntimePlatform enum is sent as its integer value.
        platform = (int)Application.platform;
    }
}

/// <summary>
/// 运营日志：服务器打开日志开关时发往管理服务器
/// </summary>
public class LogRequestManager
{
    private static LogRequestManager instance = new LogRequestManager();

    public static LogRequestManager GetInstace()
    {
        return instance;
    }

    public void RegisterLog()
    {
        SendLog("Register");
    }

    public void CreateRoleLog()
    {
        SendLog("CreateRole");
    }

    public void LoginLog(int type, string data)
    {
        SendLog("Login", type, data);
    }

    public void VideoLog(int type, string ad_point, int status, string data)
    {
        SendLog("Video", type, ad_point, status, data);
    }

    public void ResOutputLog(int res_type, int value, int count, int model, string level_id)
    {
        SendLog("ResOutput", res_type, value, count, model, level_id);
    }

    private void SendLog(string type, params object[] data)
    {
        if (ZENDENOR.ServerConfig.log_switch != 1)
        {
            return;
        }
        Dictionary<string, string> log = new Dictionary<string, string>();
        log.Add("type", type);
        log.Add("uid", LoginHttpInfo.uid.ToString());
        log.Add("ip", LogInfo.ip);
        log.Add("device_id", LogInfo.device_id);
        log.Add("platform", LogInfo.platform.ToString());
        log.Add("country", LogInfo._contry);
        // Arguments are joined in order with commas and no escaping. For example, VideoLog(2,
        // "p1", 1, "x") sends data "2,p1,1,x", and a comma inside a string argument looks the same
        // as a separator.
        log.Add("data", string.Join(",", data));
        HttpConnect.GetInstance().SendHttpResquest("Log", log, HttpServerSelected.MANAGE, true);
    }
}
