   

/// <summary>
/// One row of a config table: chapter id, name, icon, shop and item.
/// </summary>
public class Config_player
{			
	public int chapter_id;
	
	public string chapter_name;
	
	public string chapter_icon;
	
	public int shop_id;
	
	public string chapteritem_id; 

}
