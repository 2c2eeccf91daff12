   

/// <summary>
/// Empty subtype of Config_challenge with no members of its own.
/// </summary>
public class Config_challenge_1 : Config_challenge
{			
}
