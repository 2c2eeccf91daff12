   

/// <summary>
/// One row of a config table: an unlock resource and its count.
/// </summary>
public class Config_levelcount
{			
	public int unlock_res;
	
	public int unlock_count; 

}
