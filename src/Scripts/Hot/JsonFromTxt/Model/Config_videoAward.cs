   

/// <summary>
/// Video award row with all-string fields, keyed by award_id.
/// </summary>
public class Config_videoAward
{			
	public string award_id;
	
	public string award_info;
	
	public string view_count;
	
	public string awarditem_id;
	
	public string award_count; 

}
