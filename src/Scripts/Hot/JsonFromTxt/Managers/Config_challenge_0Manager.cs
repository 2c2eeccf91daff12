/*
 * Inherits Config_challenge_Manager unchanged, so it loads Config_challenge_0 rows by
 * challenge_id.
 */
using UnityEngine;

public class Config_challenge_0Manager : Config_challenge_Manager
{ 
}
