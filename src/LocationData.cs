/*
 * Builds the table of locations the game uses, keyed by the integers 1 to 10, and fills each
 * location's per-track-zone dirt and smoke particle settings from a CSV text asset.
 * DefineLocations loads the serialized container from Resources and wraps one container entry per
 * location type in a LocationRecord. It then hands the dictionary to LoadStyleData, which
 * overwrites settings inside each record's track zone list. GetLocationRecordByType reads the same
 * dictionary afterwards, so DefineLocations has to run before any lookup; the field stays null
 * until then.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class LocationData
{
    /// <summary>
    /// Shared by DefineLocations, LoadStyleData and GetLocationRecordByType, and replaced with a
    /// new dictionary on every DefineLocations call.
    /// </summary>
    public Dictionary<int, LocationRecord> Locations;

    public LocationData() {}

    /// <summary>
    /// Both arguments are Resources paths with no file extension. Calling again rebuilds the
    /// dictionary from the container and reapplies the CSV.
    /// </summary>
    public Dictionary<int, LocationRecord> DefineLocations(string locationDataContainerPath = "Data/LocationDataContainer", string locationParticleSettings = "Data/LocationZoneParticleSettings") {
        var locationDataContainer = Resources.Load<LocationDataContainer>(locationDataContainerPath);

        Locations = new Dictionary<int, LocationRecord> ();
        // The integer keys are fixed here, but LoadStyleData and GetLocationRecordByType find
        // records by casting a LocationType to int. A type is therefore only reachable when its
        // enum value equals the key it is stored under.
        Locations[1] = new LocationRecord(locationDataContainer.GetLocationDataByType(LocationType.AliceSprings));
        Locations[2] = new LocationRecord(locationDataContainer.GetLocationDataByType(LocationType.Sydney));
        Locations[3] = new LocationRecord(locationDataContainer.GetLocationDataByType(LocationType.NewYork));
        Locations[4] = new LocationRecord(locationDataContainer.GetLocationDataByType(LocationType.Miami));
        Locations[5] = new LocationRecord(locationDataContainer.GetLocationDataByType(LocationType.London));
        Locations[6] = new LocationRecord(locationDataContainer.GetLocationDataByType(LocationType.England));
        Locations[7] = new LocationRecord(locationDataContainer.GetLocationDataByType(LocationType.Tokyo));
        Locations[8] = new LocationRecord(locationDataContainer.GetLocationDataByType(LocationType.Japan));
        Locations[9] = new LocationRecord(locationDataContainer.GetLocationDataByType(LocationType.Wasteland));
        Locations[10] = new LocationRecord(locationDataContainer.GetLocationDataByType(LocationType.Winterland));

        // Must follow the ten assignments, because a CSV row whose location has no key yet is
        // skipped.
        LoadStyleData(ref Locations, locationParticleSettings);

        return Locations;
    }

    /// <summary>
    /// Expects a header row, then one row per location and track zone. Column 0 names the location,
    /// column 1 the track zone, columns 3 to 14 the dirt settings and columns 16 to 27 the smoke
    /// settings, each block in the order of the struct fields. Integers, floats or enum names that
    /// fail to parse throw, as does a matched row with fewer than 28 cells.
    /// </summary>
    void LoadStyleData (ref Dictionary<int, LocationRecord> Locations, string locationParticleSettings) {
        TextAsset locationCsvAsset = Resources.Load<TextAsset>(locationParticleSettings);
        string locationCsv = locationCsvAsset.text;

        // Windows and old Mac line endings both become a single newline, so the split yields one
        // entry per row with no stray carriage return in the last cell.
        locationCsv = locationCsv.Replace("\r\n", "\n");
        locationCsv = locationCsv.Replace("\r", "\n");

        string[] entries = locationCsv.Split('\n');

        LocationType locationTypeFromCell;
        // Starts at -1, which is never a key, so rows before the first named location are ignored.
        int currentLocationIndex = -1;
        // Starts at 1 to skip the header row.
        for (int i = 1; i < entries.Length; i++) {
            // A blank row, such as the one after a final line break, holds no settings.
            if (entries[i] == string.Empty) {
                continue;
            }
            string[] cells = entries[i].Split(',');

            // A row whose location column is empty keeps the location of the previous row that
            // named one.
            if (cells[0] != string.Empty) {
                locationTypeFromCell = Utils.GetEnumElementFromName<LocationType>(cells[0]);
                currentLocationIndex = (int)locationTypeFromCell;
            }

            int colOffset, colOffsetSmoke;

            TrackZoneType trackZoneTypeFromCell = Utils.GetEnumElementFromName<TrackZoneType>(cells[1]);

            // Rows for a location with no key are dropped without error.
            if (Locations.ContainsKey(currentLocationIndex)) {
                colOffset = 3;
                colOffsetSmoke = 16;
                // The zone's integer value is the list index, so the record's TrackZones list
                // needs an element at every index the CSV names.
                ParticleSettingsForTrackZones particleSettings = Locations[currentLocationIndex].TrackZones[(int)trackZoneTypeFromCell];

                // Any nonzero integer marks the effect disabled. An empty colour cell falls back
                // to a fixed default colour, but an empty number cell throws. Floats are read with
                // the invariant culture, so a decimal point parses the same under every system
                // locale. With colOffset 3, the dirt lifetime comes from cells[13].
                particleSettings.dirtSettings = new DirtSettings {
                    disabled = (int.Parse(cells [colOffset]) == 0) ? false : true,
                    colorFrontStart = cells[colOffset + 1] == string.Empty ? Utils.HexToColor("927B4CFF") : Utils.HexToColor(cells[colOffset + 1]),
                    colorFrontEnd = cells[colOffset + 2] == string.Empty ? Utils.HexToColor("927B4CFF") : Utils.HexToColor(cells[colOffset + 2]),
                    colorRearStart = cells[colOffset + 3] == string.Empty ? Utils.HexToColor("927B4CFF") : Utils.HexToColor(cells[colOffset + 3]),
                    colorRearEnd = cells[colOffset + 4] == string.Empty ? Utils.HexToColor("927B4CFF") : Utils.HexToColor(cells[colOffset + 4]),
                    sizeStart = float.Parse(cells[colOffset + 5], CultureInfo.InvariantCulture),
                    sizeEnd = float.Parse(cells[colOffset + 6], CultureInfo.InvariantCulture),
                    speedStart = float.Parse(cells[colOffset + 7], CultureInfo.InvariantCulture),
                    speedEnd = float.Parse(cells[colOffset + 8], CultureInfo.InvariantCulture),
                    emissionRate = float.Parse(cells[colOffset + 9], CultureInfo.InvariantCulture),
                    lifetime = float.Parse(cells[colOffset + 10], CultureInfo.InvariantCulture),
                    sizeOverLifetimeDisabled = (int.Parse(cells [colOffset + 11]) == 0) ? false : true,
                };

                // Same layout as the dirt block, shifted to start at column 16, so the smoke
                // lifetime comes from cells[26].
                particleSettings.smokeSettings = new SmokeSettings {
                    disabled = (int.Parse(cells [colOffsetSmoke]) == 0) ? false : true,
                    colorFrontStart = cells[colOffsetSmoke + 1] == string.Empty ? Utils.HexToColor("927B4CFF") : Utils.HexToColor(cells[colOffsetSmoke + 1]),
                    colorFrontEnd = cells[colOffsetSmoke + 2] == string.Empty ? Utils.HexToColor("927B4CFF") : Utils.HexToColor(cells[colOffsetSmoke + 2]),
                    colorRearStart = cells[colOffsetSmoke + 3] == string.Empty ? Utils.HexToColor("927B4CFF") : Utils.HexToColor(cells[colOffsetSmoke + 3]),
                    colorRearEnd = cells[colOffsetSmoke + 4] == string.Empty ? Utils.HexToColor("927B4CFF") : Utils.HexToColor(cells[colOffsetSmoke + 4]),
                    sizeStart = float.Parse(cells[colOffsetSmoke + 5], CultureInfo.InvariantCulture),
                    sizeEnd = float.Parse(cells[colOffsetSmoke + 6], CultureInfo.InvariantCulture),
                    speedStart = float.Parse(cells[colOffsetSmoke + 7], CultureInfo.InvariantCulture),
                    speedEnd = float.Parse(cells[colOffsetSmoke + 8], CultureInfo.InvariantCulture),
                    emissionRate = float.Parse(cells[colOffsetSmoke + 9], CultureInfo.InvariantCulture),
                    lifetime = float.Parse(cells[colOffsetSmoke + 10], CultureInfo.InvariantCulture),
                    sizeOverLifetimeDisabled = (int.Parse(cells [colOffsetSmoke + 11]) == 0) ? false : true,
                };

                // Writing the value back keeps the list current whether
                // ParticleSettingsForTrackZones is a value type or a reference type. A later row
                // for the same location and zone overwrites this one.
                Locations[currentLocationIndex].TrackZones[(int)trackZoneTypeFromCell] = particleSettings;
            }
        }
    }

    public LocationRecord GetLocationRecordByType(LocationType locationType) {
        // A type without a key returns the record stored under 1 instead of failing.
        return Locations.ContainsKey((int)locationType) ? Locations[(int)locationType] : Locations[1];
    }
}
