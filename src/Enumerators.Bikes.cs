/*
 * Bike upgrade categories and the usage states of a bike.
 */
using UnityEngine;

public enum BikeUpgradeType
{
    TOP_SPEED,
    ACCELERATION,
    BRAKES,
    JUMPS
}

internal enum BikeUsage
{
    NONE,
    JUST_UNLOCKED,
    USED,
    AVAILABLE
}
