/// <summary>
/// 物品显示信息（图标、说明、名字）
/// </summary>
public class ConfigItemIndex
{
  public string Icon;
  public string Info;
  public string Name;
}
