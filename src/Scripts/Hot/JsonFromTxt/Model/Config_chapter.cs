   

/// <summary>
/// One chapter row, keyed by chapter_id in Config_chapterManager.
/// </summary>
public class Config_chapter
{			
	public int chapter_id;
	
	public string chapter_name;
	
	public string chapter_info;
	
	public string chapter_icon;
	
	public string level_lock; 

}
