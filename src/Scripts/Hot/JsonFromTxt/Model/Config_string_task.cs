   

/// <summary>
/// Task text row that takes every field from Config_string.
/// </summary>
public class Config_string_task : Config_string
{			
}
