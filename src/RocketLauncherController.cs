/*
 * Inherits UtilityController's firing, reloading and rarity light without adding anything.
 */
using UnityEngine;

public class RocketLauncherController : UtilityController
{
}
