/// <summary>
/// 关卡外的教学（TeachOnePanel）
/// </summary>
public enum TeachOut
{
	one,
	two
}

/// <summary>
/// 关卡内的教学（TeachTwoPanel）
/// </summary>
public enum TeachInside
{
	four
}
