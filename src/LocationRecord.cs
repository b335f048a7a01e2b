/*
 * Wraps one serialized location entry and exposes it through read-only properties, turning each
 * stored path into a loaded asset. Asset properties call Resources.Load on every read with no
 * caching here. TrackZones hands back the entry's own list.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocationRecord
{
    /// <summary>
    /// Held by reference, so the record sees changes made to the entry, and the entry sees writes
    /// made through TrackZones.
    /// </summary>
    private LocationDataEntry data;

    public LocationRecord(LocationDataEntry dataEntry)
    {
        data = dataEntry;
    }

    public string Name
    {
        get
        {
            return data.name;
        }
    }

    public LocationType Type
    {
        get
        {
            return data.type;
        }
    }

    /// <summary>
    /// Gives null when no asset of that type exists at the path, as Resources.Load does.
    /// </summary>
    public GameObject DirtFront
    {
        get
        {
            return Resources.Load<GameObject>(data.dirtFrontPath);
        }
    }

    public GameObject DirtRear
    {
        get
        {
            return Resources.Load<GameObject>(data.dirtRearPath);
        }
    }

    public GameObject SmokeFront
    {
        get
        {
            return Resources.Load<GameObject>(data.smokeFrontPath);
        }
    }

    public GameObject SmokeRear
    {
        get
        {
            return Resources.Load<GameObject>(data.smokeRearPath);
        }
    }

    public GameObject BumperDirtFront
    {
        get
        {
            return Resources.Load<GameObject>(data.bumperFrontPath);
        }
    }

    public GameObject BumperDirtRear
    {
        get
        {
            return Resources.Load<GameObject>(data.bumperRearPath);
        }
    }

    public Texture2D StartTexture
    {
        get
        {
            return Resources.Load<Texture2D>(data.startTexturePath);
        }
    }

    public Cubemap CarCubemap
    {
        get
        {
            return Resources.Load<Cubemap>(data.carCubemapPath);
        }
    }

    /// <summary>
    /// Not a copy: LocationData writes parsed particle settings through this list.
    /// </summary>
    public List<ParticleSettingsForTrackZones> TrackZones
    {
        get
        {
            return data.trackZones;
        }
    }
}
