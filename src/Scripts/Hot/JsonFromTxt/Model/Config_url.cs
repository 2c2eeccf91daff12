   

/// <summary>
/// URL row, keyed by url_id in Config_urlManager.
/// </summary>
public class Config_url
{			
	public int url_id;
	
	public string url;
	
	public string url_info; 

}
