   

/// <summary>
/// One row of a config table: a flag id and its name.
/// </summary>
public class Config_flag
{			
	public int flag_id;
	
	public string flag_name; 

}
