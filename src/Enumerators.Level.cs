/*
 * Level-related enums for groupings, collectible kinds, collider setup, slider states, finish-line
 * roles and race difficulty.
 */
using UnityEngine;

/// <summary>
/// Here each value equals the number in its name, and None is 0, the default.
/// </summary>
public enum CheckpointGroup
{
    None = 0,
    Group_1 = 1,
    Group_2 = 2,
    Group_3 = 3,
    Group_4 = 4,
    Group_5 = 5,
    Group_6 = 6,
    Group_7 = 7,
    Group_8 = 8,
    Group_9 = 9,
    Group_10 = 10,
}

/// <summary>
/// Values are shifted by one from the names: Group_0 is 1, so casting 3 gives Group_2, and Group_A
/// through Group_F take 11 to 16.
/// </summary>
public enum BombGroup
{
    None = 0,
    Group_0 = 1,
    Group_1 = 2,
    Group_2 = 3,
    Group_3 = 4,
    Group_4 = 5,
    Group_5 = 6,
    Group_6 = 7,
    Group_7 = 8,
    Group_8 = 9,
    Group_9 = 10,
    Group_A = 11,
    Group_B = 12,
    Group_C = 13,
    Group_D = 14,
    Group_E = 15,
    Group_F = 16
}

public enum BirdGroup
{
    None = 0,
    Group_1 = 1,
    Group_2 = 2,
    Group_3 = 3,
    Group_4 = 4,
    Group_5 = 5,
    Group_6 = 6,
    Group_7 = 7,
    Group_8 = 8,
    Group_9 = 9,
    Group_10 = 10,
}

/// <summary>
/// MoneySmall and MoneyLarge take implicit values 1 and 2 after None.
/// </summary>
public enum CollectibleType
{
    None = 0,
    MoneySmall,
    MoneyLarge,
}

public enum ColliderSetTypes
{
    None,
    All,
    PlayerOnly,
    AI1Only,
    AI2Only
}

public enum ColliderTypes
{
    NoThankYou,
    TopOnly,
    Full
}

public enum CheckpointSliderState
{
    Locked,
    Unlocked,
    Selected
}

/// <summary>
/// Numbering starts at 1, so default(FinishLineObjectType) is 0, which matches no named member.
/// </summary>
public enum FinishLineObjectType
{
    Gate = 1,
    Badge = 2
}

/// <summary>
/// Player is 1 and the two AI racers are 2 and 3, with no member at 0.
/// </summary>
public enum FinishLineRacerType
{
    Player = 1,
    AI_1 = 2,
    AI_2 = 3
}

public enum RaceDifficultyLevel
{
    Easy,
    Medium,
    Hard,
    Extreme
}
