   

/// <summary>
/// One item row, looked up by item_id through Config_itemsManager.
/// </summary>
public class Config_items
{			
	public int item_id;
	
	public string item_name;
	
	public string item_info;
	
	public string item_icon;
	
	public int item_ceiling; 

}
