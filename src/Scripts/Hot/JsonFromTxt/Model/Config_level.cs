   

/// <summary>
/// One level row, keyed by level_id in Config_levelManager.
/// </summary>
public class Config_level
{			
	public int level_id;
	
	public int level_scene;
	
	public string level_name;
	
	public string level_info;
	
	public string level_filename; 

}
