   

/// <summary>
/// Teaching level row that Config_teachLevelManager indexes by LevelID after loading.
/// </summary>
public class Config_teachLevel
{			
	public int id;
	
	public int LevelID;
	
	public string Icon1;
	
	public string Icon2;
	
	public string Name;
	
	public int PlayerID; 

}
