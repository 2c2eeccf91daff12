   

/// <summary>
/// Task row that Config_taskoneManager keys by gametask_id and files under gametask_groupid, then
/// under taskgroup_nub.
/// </summary>
public class Config_taskone
{			
	public int gametask_id;
	
	public int gametask_nature;
	
	public int gametask_groupid;
	
	/// <summary>
	/// Must be unique within one gametask_groupid.
	/// </summary>
	public int taskgroup_nub;
	
	public int task_type;
	
	public string task_info;
	
	public int task_condition;
	
	public int task_need;
	
	public string taskicon_id;
	
	public int issum;
	
	public string task_show;
	
	public int item_id;
	
	public int taskitem_num;
	
	public string taskitemicon_id; 

}
