/*
 * Whatevs is 0 and the default, with one value for debug and one for not-debug.
 */
using UnityEngine;

public enum DebugModeRestrictionType
{
    Whatevs = 0,
    OnlyIfDebug = 1,
    OnlyIfNotDebug = 2
}
