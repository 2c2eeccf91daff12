/// <summary>
/// 任务进度
/// </summary>
public class TaskStatus
{
	public bool isFinish;
	public int schedule;
}
