   

/// <summary>
/// One recommended row, keyed by Recommended_id in Config_recommendedManager.
/// </summary>
public class Config_recommended
{			
	public int Recommended_id;
	
	public string Recommended_info;
	
	public int Recommended_nature;
	
	public int gametask_groupid;
	
	public int item_id;
	
	public int taskitem_num;
	
	public string taskitemicon_id; 

}
