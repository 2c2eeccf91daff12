/// <summary>
/// Static holder for the current chapter and level configuration records.
/// </summary>
public class GameStoryData
{
    public static Config_chapter m_Chapter_Data;
    public static Config_level m_Level_Data;
}
