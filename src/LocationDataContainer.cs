/*
 * Holds the serialized per-location data as a ScriptableObject asset, along with the dirt and
 * smoke particle setting structs that each track zone carries. LocationData looks up one entry per
 * location type and LocationRecord wraps it. The path fields are later resolved through Resources,
 * and the trackZones lists are overwritten at load time with values read from a CSV. DirtSettings
 * and SmokeSettings share one field layout that matches, column for column, the two blocks
 * LoadStyleData reads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The serialized locations, one entry per location type.
/// </summary>
public class LocationDataContainer : ScriptableObject
{
    /// <summary>
    /// Edited in the asset; the trackZones lists inside these entries are changed in memory when
    /// LocationData loads its CSV.
    /// </summary>
    public List<LocationDataEntry> entries;

    /// <summary>
    /// Returns the first entry whose type matches, so later entries with a duplicate type are never
    /// found. With no match, List.Find gives null.
    /// </summary>
    public LocationDataEntry GetLocationDataByType(LocationType type)
    {
        return entries.Find(entry => entry.type == type);
    }
}

[Serializable]
public class LocationDataEntry
{
    /// <summary>
    /// Returned as the record's Name; lookups go by type, not by this string.
    /// </summary>
    public string name;
    [SerializeField]
    public LocationType type;
    /// <summary>
    /// Each path field is a Resources path, loaded anew by LocationRecord every time its property
    /// is read.
    /// </summary>
    public string dirtFrontPath;
    public string dirtRearPath;
    public string smokeFrontPath;
    public string smokeRearPath;
    public string bumperFrontPath;
    public string bumperRearPath;
    public string startTexturePath;
    public string carCubemapPath;

    /// <summary>
    /// Indexed by the integer value of TrackZoneType, so it needs an element for every zone the CSV
    /// mentions for this location.
    /// </summary>
    public List<ParticleSettingsForTrackZones> trackZones;
}

/// <summary>
/// Each field is filled from one CSV column starting at column 3, in declaration order: disabled,
/// four colours, six floats, then sizeOverLifetimeDisabled.
/// </summary>
[Serializable]
public struct DirtSettings : TrackParticleSettings
{
    /// <summary>
    /// True when the CSV cell holds any nonzero integer.
    /// </summary>
    [SerializeField]
    public bool disabled;
    [SerializeField]
    public Color colorFrontStart;
    [SerializeField]
    public Color colorFrontEnd;
    [SerializeField]
    public Color colorRearStart;
    [SerializeField]
    public Color colorRearEnd;
    [SerializeField]
    public float sizeStart;
    [SerializeField]
    public float sizeEnd;
    [SerializeField]
    public float speedStart;
    [SerializeField]
    public float speedEnd;
    [SerializeField]
    public float emissionRate;
    [SerializeField]
    public float lifetime;
    [SerializeField]
    public bool sizeOverLifetimeDisabled;

    /// <summary>
    /// The get-only properties mirror the fields one to one and add no logic.
    /// </summary>
    public bool Disabled
    {
        get
        {
            return disabled;
        }
    }

    public Color ColorFrontStart
    {
        get
        {
            return colorFrontStart;
        }
    }

    public Color ColorFrontEnd
    {
        get
        {
            return colorFrontEnd;
        }
    }

    public Color ColorRearStart
    {
        get
        {
            return colorRearStart;
        }
    }

    public Color ColorRearEnd
    {
        get
        {
            return colorRearEnd;
        }
    }

    public float SizeStart
    {
        get
        {
            return sizeStart;
        }
    }

    public float SizeEnd
    {
        get
        {
            return sizeEnd;
        }
    }

    public float SpeedStart
    {
        get
        {
            return speedStart;
        }
    }

    public float SpeedEnd
    {
        get
        {
            return speedEnd;
        }
    }

    public float EmissionRate
    {
        get
        {
            return emissionRate;
        }
    }

    public float Lifetime
    {
        get
        {
            return lifetime;
        }
    }

    public bool SizeOverLifetimeDisabled
    {
        get
        {
            return sizeOverLifetimeDisabled;
        }
    }
}

/// <summary>
/// Same fields and order as DirtSettings, filled from columns 16 to 27 of the same CSV row.
/// </summary>
[Serializable]
public struct SmokeSettings : TrackParticleSettings
{
    [SerializeField]
    public bool disabled;
    [SerializeField]
    public Color colorFrontStart;
    [SerializeField]
    public Color colorFrontEnd;
    [SerializeField]
    public Color colorRearStart;
    [SerializeField]
    public Color colorRearEnd;
    [SerializeField]
    public float sizeStart;
    [SerializeField]
    public float sizeEnd;
    [SerializeField]
    public float speedStart;
    [SerializeField]
    public float speedEnd;
    [SerializeField]
    public float emissionRate;
    [SerializeField]
    public float lifetime;
    [SerializeField]
    public bool sizeOverLifetimeDisabled;

    public bool Disabled
    {
        get
        {
            return disabled;
        }
    }

    public Color ColorFrontStart
    {
        get
        {
            return colorFrontStart;
        }
    }

    public Color ColorFrontEnd
    {
        get
        {
            return colorFrontEnd;
        }
    }

    public Color ColorRearStart
    {
        get
        {
            return colorRearStart;
        }
    }

    public Color ColorRearEnd
    {
        get
        {
            return colorRearEnd;
        }
    }

    public float SizeStart
    {
        get
        {
            return sizeStart;
        }
    }

    public float SizeEnd
    {
        get
        {
            return sizeEnd;
        }
    }

    public float SpeedStart
    {
        get
        {
            return speedStart;
        }
    }

    public float SpeedEnd
    {
        get
        {
            return speedEnd;
        }
    }

    public float EmissionRate
    {
        get
        {
            return emissionRate;
        }
    }

    public float Lifetime
    {
        get
        {
            return lifetime;
        }
    }

    public bool SizeOverLifetimeDisabled
    {
        get
        {
            return sizeOverLifetimeDisabled;
        }
    }
}
