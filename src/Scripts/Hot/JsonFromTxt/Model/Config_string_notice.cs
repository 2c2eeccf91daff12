   

/// <summary>
/// Notice text row that takes every field from Config_string.
/// </summary>
public class Config_string_notice : Config_string
{			
}
