/*
 * Adds nothing, so its loading still uses Config_challenge_0 from the base manager.
 */
using UnityEngine;

public class Config_challenge_1Manager : Config_challenge_Manager
{ 
}
