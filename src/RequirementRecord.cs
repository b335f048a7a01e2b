using jalnemex;

/// <summary>
/// A number of stars to collect.
/// </summary>
public class RequirementRecord
{
    public readonly int StarsNeeded;

    public RequirementRecord(int starsNeeded)
    {
        StarsNeeded = starsNeeded;
    }

    public bool IsDone()
    {
        return DataManager.Stars >= StarsNeeded;
    }

    /// <summary>
    /// The stars so far out of those needed, e.g. "12/30".
    /// </summary>
    public string GetStatusInfo()
    {
        return string.Format(Formats._0__SLASH_1_, DataManager.Stars, StarsNeeded);
    }
}
