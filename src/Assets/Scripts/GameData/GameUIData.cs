/// <summary>
/// Static holder for the current main-screen UI state, read by GameMainManager.Init.
/// </summary>
public class GameUIData
{
    private static GameUITag _tag;

    /// <summary>
    /// 当前主界面状态
    /// </summary>
    public static GameUITag Tag
    {
        get { return GameUIData._tag; }
        set { GameUIData._tag = value; }
    }
}
