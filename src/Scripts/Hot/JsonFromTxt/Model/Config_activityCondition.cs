   

/// <summary>
/// One row of a config table: activity id, count and period.
/// </summary>
public class Config_activityCondition
{			
	public int activity_id;
	
	public int activity_count;
	
	public int activity_period; 

}
