/*
 * Keeps one static LocationData for the program and forwards DefineLocations to it with default
 * paths.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocationManager : MonoBehaviour
{
	public static LocationData locationData = new LocationData();

    public static Dictionary<int, LocationRecord> DefineLocations() {
        return locationData.DefineLocations();
    }
}
