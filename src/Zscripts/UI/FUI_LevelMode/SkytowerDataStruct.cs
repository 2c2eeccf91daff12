/// <summary>
/// 天空之城关卡的数据（FuiLevelModeManager.WorldLevelSaveDatadic）
/// </summary>
public class SkytowerDataStruct
{
}
