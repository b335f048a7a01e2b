using System;

/// <summary>
/// The dirt and smoke settings of one track zone.
/// </summary>
[Serializable]
public struct ParticleSettingsForTrackZones
{
    public DirtSettings dirtSettings;
    public SmokeSettings smokeSettings;
}
