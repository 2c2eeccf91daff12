/// <summary>
/// HTTP 登录返回的账号信息
/// </summary>
public class LoginHttpInfo
{
    public static long loginTime;
    /// <summary>
    /// Read by EntryGameReq and by every log. It stays 0 until assigned.
    /// </summary>
    public static long uid;
    public static string facebook_id;
    public static string google_id;
    public static int isHasRole;
    public static int register_type;
}

/// <summary>
/// 玩家连接状态：-1 未创建角色，0 审批中，1 已有角色
/// </summary>
public class NetPlayerState
{
    private static long uid;
    /// <summary>
    /// Starts at -1, the no-role state, until SetIsHasRole runs.
    /// </summary>
    private static int isHasRole = -1;

    public static void SetUID(long id)
    {
        uid = id;
    }

    public static int GetIsHasRole()
    {
        return isHasRole;
    }

    public static void SetIsHasRole(int state)
    {
        isHasRole = state;
    }
}
