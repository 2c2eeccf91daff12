   

/// <summary>
/// One row of a config table holding only a photo id.
/// </summary>
public class Config_photo
{			
	public int photo_id; 

}
