   

/// <summary>
/// Robot text row that takes every field from Config_string.
/// </summary>
public class Config_string_robot : Config_string
{			
}
