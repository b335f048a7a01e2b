/// <summary>
/// States of a gift, and whether a gift box was used.
/// </summary>
public enum GiftState
{
    Hidden,
    Collected,
    Expired,
    Locked,
    Available
}

public enum GiftBoxUsage
{
    NotUsed,
    Used
}
