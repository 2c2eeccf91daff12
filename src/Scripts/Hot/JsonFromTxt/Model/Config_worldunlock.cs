   

/// <summary>
/// World unlock row, keyed by unlock_id in Config_worldunlockManager.
/// </summary>
public class Config_worldunlock
{			
	public int unlock_id;
	
	public int resource_type;
	
	public int unlock_price; 

}
