/// <summary>
/// The value is the key of the location's record, so it starts at 1.
/// </summary>
public enum LocationType
{
    AliceSprings = 1,
    Sydney = 2,
    NewYork = 3,
    Miami = 4,
    London = 5,
    England = 6,
    Tokyo = 7,
    Japan = 8,
    Wasteland = 9,
    Winterland = 10
}

/// <summary>
/// The value indexes a location's zone list, so it starts at 0; names follow the zone tags.
/// </summary>
public enum TrackZoneType
{
    Track = 0,
    WaterZone = 1,
    MudZone = 2,
    RockZone = 3
}
