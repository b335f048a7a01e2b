using UnityEngine;

/// <summary>
/// Read-only view of one track zone's particle values, shared by dirt and smoke.
/// </summary>
public interface TrackParticleSettings
{
    bool Disabled { get; }
    Color ColorFrontStart { get; }
    Color ColorFrontEnd { get; }
    Color ColorRearStart { get; }
    Color ColorRearEnd { get; }
    float SizeStart { get; }
    float SizeEnd { get; }
    float SpeedStart { get; }
    float SpeedEnd { get; }
    float EmissionRate { get; }
    float Lifetime { get; }
    bool SizeOverLifetimeDisabled { get; }
}
