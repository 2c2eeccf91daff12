   

/// <summary>
/// Tips text row that takes every field from Config_string.
/// </summary>
public class Config_string_tips : Config_string
{			
}
