/*
 * Checks that location records load from the data asset and that each track zone's dirt and smoke
 * particle settings are filled from a spreadsheet of zone settings. The first half reads
 * LocationManager's own definitions. The second half builds a new LocationData from a test
 * spreadsheet under a German culture, whose decimal separator is a comma. The expected values such
 * as 0.5 and 0.9 show the numbers must parse the same under that culture.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Xunit;

public class LocationsTests : EngineTest
{
    [Fact]
    public void LocationsComeFromTheAssetAndTheirZoneSettingsFromTheSpreadsheet()
    {
        Dictionary<int, LocationRecord> locations = LocationManager.DefineLocations();
        Assert.Equal(10, locations.Count);
        Assert.Equal(("Winterland", LocationType.Winterland), (locations[10].Name, locations[10].Type));
        Assert.Equal("AliceSprings", LocationManager.locationData.GetLocationRecordByType((LocationType)42).Name);
        DirtSettings water = locations[3].TrackZones[(int)TrackZoneType.WaterZone].dirtSettings;
        Assert.True(water.Disabled);
        Assert.Equal(40f, locations[3].TrackZones[(int)TrackZoneType.WaterZone].smokeSettings.EmissionRate);
        Assert.Equal("NewYork", locations[3].StartTexture.name);
        Assert.Null(locations[3].DirtFront);
        Assert.Null(locations[3].CarCubemap);

        // The culture is put back to invariant right after loading so later tests run under it.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        locations = new LocationData().DefineLocations("Data/LocationDataContainer", "Test/LocationZoneParticleSettings");
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        TrackParticleSettings dirt = locations[2].TrackZones[(int)TrackZoneType.MudZone].dirtSettings;
        Assert.Equal((true, true), (dirt.Disabled, dirt.SizeOverLifetimeDisabled));
        // The front start colour is expected as 255, 0, 0, 128 scaled into the 0 to 1 range, so
        // colour channels are read as bytes.
        Assert.Equal((1f, 0f, 0f, 128 / 255f), (dirt.ColorFrontStart.r, dirt.ColorFrontStart.g, dirt.ColorFrontStart.b, dirt.ColorFrontStart.a));
        Assert.Equal(new[] { 0.5f, 1.5f, 2.5f, 3.5f, 40f, 0.9f }, new[] { dirt.SizeStart, dirt.SizeEnd, dirt.SpeedStart, dirt.SpeedEnd, dirt.EmissionRate, dirt.Lifetime });
        TrackParticleSettings smoke = locations[2].TrackZones[(int)TrackZoneType.MudZone].smokeSettings;
        Assert.Equal((16 / 255f, 208 / 255f, 6f), (smoke.ColorFrontStart.r, smoke.ColorRearEnd.r, smoke.Lifetime));

        // Settings for other zones and other locations are checked as well, so each value must
        // land only on its own zone and location.
        TrackParticleSettings following = locations[2].TrackZones[(int)TrackZoneType.Track].smokeSettings;
        Assert.Equal((true, 8f), (following.Disabled, following.SizeStart));
        Assert.Equal(0f, locations[1].TrackZones[(int)TrackZoneType.Track].dirtSettings.SizeStart);
        Assert.All(locations.Values, l => Assert.NotEqual(9f, l.TrackZones[(int)TrackZoneType.RockZone].dirtSettings.SizeStart));
    }
}
