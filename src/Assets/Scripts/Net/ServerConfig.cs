/*
 * Process-wide switch bytes. LogRequestManager.SendLog sends nothing unless log_switch equals
 * exactly 1, so 0 or any other value turns logging off.
 */
namespace ZENDENOR
{
    /// <summary>
    /// 服务器开关（GetServerStatus 返回）
    /// </summary>
    public class ServerConfig
    {
        public static byte ads_switch;
        public static byte pay_switch;
        public static byte chat_switch;
        public static byte levelWords_switch;
        public static byte log_switch;
    }
}

public class GameGate
{
    public static bool AdOpen;
}
