using System.Collections.Generic;

/// <summary>
/// The bikes in their order, from the bikes data file.
/// </summary>
public class BikeData
{
    private readonly List<BikeRecord> _bikes = new List<BikeRecord>();

    /// <summary>
    /// The chosen bike; null until one is chosen.
    /// </summary>
    public BikeRecord Selected;

    public BikeData()
    {
        foreach (string[] cells in Utils.ReadCsvRows("Data/Bikes"))
        {
            var bike = new BikeRecord(int.Parse(cells[0]));
            bike.BikeGarageRecord.DisplayName = cells[1];
            bike.BikeGarageRecord.Description = cells[2];
            bike.BikeGarageRecord.Icon = cells[3];
            bike.BikeGarageRecord.GarageImage = cells[4];
            int starsNeeded = int.Parse(cells[5]);
            if (starsNeeded > 0)
            {
                bike.Requirements.GetRequirements().Add(new RequirementRecord(starsNeeded));
            }
            _bikes.Add(bike);
        }
    }

    public int Length
    {
        get { return _bikes.Count; }
    }

    public BikeRecord GetBikeByID(int id)
    {
        return _bikes.Find(bike => bike.ID == id);
    }

    public BikeRecord GetBike(int index)
    {
        return _bikes[index];
    }

    /// <summary>
    /// The first bike until one is chosen.
    /// </summary>
    public BikeRecord GetSelected()
    {
        return Selected ?? GetBike(0);
    }
}
