/*
 * Static lookups over one shared BikeData instance, answering icon, lock, count and selection
 * queries for the bike lineup by index.
 */
using UnityEngine;

public class BikeLineupManager
{

	public static BikeData data = new BikeData();

	public BikeLineupManager()
	{

	}

	public static Sprite GetIcon(int index)
	{

		return data.GetBikeByID(index).BikeGarageRecord.GetIconSprite(data.GetBikeByID(index));
		
	}
	public static bool IsLocked(int index)
	{
		return data.GetBikeByID(index).IsLocked();
	}

	public static int LengthOfBikes()
	{
		return data.Length;
	}

	/// <summary>
	/// Looks up with GetBike, not GetBikeByID as the other queries do.
	/// </summary>
	public static bool IsEqualToSelected(int index)
	{
		return data.GetBike(index) == data.GetSelected();
	}
}
