/// <summary>
/// 界面标签（FuiController.CreatePanel）
/// </summary>
public enum FUITag
{
    /// <summary>
    /// Member order sets each underlying integer, with Config as 0. Inserting a member shifts every
    /// later value.
    /// </summary>
    Config, Register, TryPlay, GameStart, Help, LevelMode, Chit, Email, InfoPop, EmailLevelInfoPop, PlayerInfo, EmailDetail,
    EmailShare, LevelInfo, CreateMode, EditorUpload, SendEmail, ShopPop, TipsPop, ConnectLoading, ProgressLoading, SavePop,
    WinPop, TeachOne, TeachTwo, TTTWinPop, FailedPop, SLoading, TeachThree, StoryShowS1, DanmakuSystem, TeachFour, TeachFive,
    NullBg, NullButton, TeachSix
}
