   

/// <summary>
/// One row of a config table: ads id and award count, both strings.
/// </summary>
public class Config_levelads
{			
	public string ads_id;
	
	public string award_count; 

}
