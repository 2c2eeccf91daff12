   

/// <summary>
/// Prop text row that takes every field from Config_string.
/// </summary>
public class Config_string_prop : Config_string
{			
}
