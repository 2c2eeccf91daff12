   

/// <summary>
/// Share award row, keyed by award_id in Config_shareAwardManager.
/// </summary>
public class Config_shareAward
{			
	public int award_id;
	
	public string award_info;
	
	public int share_count;
	
	public int awarditem_id;
	
	public int award_count;
	
	public string itemicon_id; 

}
