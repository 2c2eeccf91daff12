/// <summary>
/// 撤销记录的操作
/// </summary>
public enum UndoTag_0
{
	Create,
	Delete,
	Para
}

/// <summary>
/// Repeats each UndoTag_0 member as a constant, so UndoTag.Create equals UndoTag_0.Create.
/// </summary>
public class UndoTag
{
	public const UndoTag_0 Create = UndoTag_0.Create;
	public const UndoTag_0 Delete = UndoTag_0.Delete;
	public const UndoTag_0 Para = UndoTag_0.Para;
}
