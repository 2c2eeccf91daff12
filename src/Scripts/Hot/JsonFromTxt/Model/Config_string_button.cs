   

/// <summary>
/// Button text row whose fields all come from Config_string.
/// </summary>
public class Config_string_button : Config_string
{			
}
