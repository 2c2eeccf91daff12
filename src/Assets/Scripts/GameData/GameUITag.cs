/// <summary>
/// 进入主界面时要打开的页面
/// </summary>
public enum GameUITag
{
    /// <summary>
    /// Values count up from 0 in declaration order; inserting one renumbers those after it.
    /// </summary>
    LevelMode,
    EditorMode,
    StoryScene,
    EditorScene,
    ReturnLevel,
    ReturnEditor,
}
