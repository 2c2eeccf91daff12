   

/// <summary>
/// Text row shared by the Config_string_ subtypes: a string id plus cn, en and info text.
/// </summary>
public class Config_string
{			
	public string id;
	
	public string cn;
	
	public string en;
	
	public string info; 

}
