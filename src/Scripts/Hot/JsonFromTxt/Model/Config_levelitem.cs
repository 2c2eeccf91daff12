   

/// <summary>
/// Level item row, indexed by levelitem_id and by levelitem_model; its unlock_res is the price
/// returned.
/// </summary>
public class Config_levelitem
{			
	public int levelitem_id;
	
	public string levelitem_name;
	
	public string levelitem_info;
	
	public string levelitem_model;
	
	public int level_id;
	
	public int unlock_res;
	
	public int unlock_count; 

}
