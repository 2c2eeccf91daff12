/*
 * Builds the server endpoints once from the ConnectConfig JSON text asset. The socket endpoint is
 * the host plus socket_port. Each of the three HTTP base URLs is the host, a port key and a
 * trailing slash, and HttpConnect appends API names to them.
 */
using System;
using LitJson;
using UnityEngine;

/// <summary>
/// 服务器地址：读取 Resources/ConnectConfig，环境变量 SPY_SERVER 可替换主机
/// </summary>
public class ConnectConfig
{
    public static string main_server_ip;
    public static int main_server_port;
    public static string main_server_url;
    public static string levels_server_url;
    public static string manage_server_url;

    /// <summary>
    /// Runs once, before the first read of any field. If Resources.Load finds no asset or a key is
    /// absent, the exception surfaces as a TypeInitializationException and the class cannot be used
    /// afterwards.
    /// </summary>
    static ConnectConfig()
    {
        JsonData jd = JsonMapper.ToObject(Resources.Load<TextAsset>("ConnectConfig").text);
        main_server_ip = Environment.GetEnvironmentVariable("SPY_SERVER") ?? jd["host"].ToString();
        // ToJson prints a JSON number's digits, so ports must be numbers and not quoted strings.
        // For example, a main_port of 8080 makes the main URL end in ':8080/'.
        main_server_port = int.Parse(jd["socket_port"].ToJson());
        main_server_url = "http://" + main_server_ip + ":" + jd["main_port"].ToJson() + "/";
        levels_server_url = "http://" + main_server_ip + ":" + jd["levels_port"].ToJson() + "/";
        manage_server_url = "http://" + main_server_ip + ":" + jd["manage_port"].ToJson() + "/";
    }
}
