   

/// <summary>
/// World level row, indexed by world_id only.
/// </summary>
public class Config_worldlevel
{			
	public int world_id;
	
	public int worldlevel_id; 

}
