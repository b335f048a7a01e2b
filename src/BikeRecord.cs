public class BikeRecord
{
    public readonly int ID;
    public readonly BikeGarageRecord BikeGarageRecord = new BikeGarageRecord();
    public readonly RequirementsRecord Requirements = new RequirementsRecord();

    public BikeRecord(int id)
    {
        ID = id;
    }

    /// <summary>
    /// Locked while any requirement is not done.
    /// </summary>
    public bool IsLocked()
    {
        return Requirements.GetRequirements().Exists(requirement => !requirement.IsDone());
    }
}
