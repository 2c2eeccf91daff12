   

/// <summary>
/// One row of a config table: the login-day award, its item, count and icon.
/// </summary>
public class Config_loginAward
{			
	public int award_id;
	
	public int login_days;
	
	public int awarditem_id;
	
	public int award_count;
	
	public string itemicon_id; 

}
