/// <summary>
/// 道具（TipsPop_Item 的物品id）
/// </summary>
public enum enGameCoinType
{
    life = 102
}

/// <summary>
/// 日志里的玩法（与 enPlayMode 同值）
/// </summary>
public enum enModel
{
    skyTower = (int)enPlayMode.skytower
}

/// <summary>
/// 关卡光盘的状态（DiskStatus.status）
/// </summary>
public enum enDPStatus
{
    Finish = 1
}
