using Xunit;

/// <summary>
/// xUnit runs the tests of the InProcess collection one after another, never in parallel with each
/// other.
/// </summary>
[Collection("InProcess")]
public class ConfigTests
{
    [Fact]
    public void ShippedChapterTableLoadsAndNamesItsChapter()
    {
        NetConfigManager.LoadData();
        GameStringManager.Init();
        Config_chapter chapter = NetConfigManager.chapterManager.GetData(3001001);
        Assert.Equal("Training Camp", GameStringManager.GetString(chapter.chapter_name));
        Assert.Equal("3002006", NetConfigManager.chapterManager.GetData(3001007).level_lock);
    }
}
