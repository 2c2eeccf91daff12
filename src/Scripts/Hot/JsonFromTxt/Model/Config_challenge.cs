   

/// <summary>
/// Base row for challenge tables: a numeric challenge_id with a challengelevel_id string.
/// </summary>
public class Config_challenge
{			
	public int challenge_id;
	
	public string challengelevel_id; 

}
