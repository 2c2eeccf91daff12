   

/// <summary>
/// Empty subtype that Config_challenge_Manager loads and indexes by challenge_id.
/// </summary>
public class Config_challenge_0 : Config_challenge
{			
}
