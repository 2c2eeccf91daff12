   

/// <summary>
/// Teaching row; teach_group lets Config_teachManager gather the rows of one group.
/// </summary>
public class Config_teach
{			
	public int teach_id;
	
	public int teach_group;
	
	public string teach_text;
	
	public string gif_name;
	
	public int ctrl_index; 

}
