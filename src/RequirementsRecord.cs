using System.Collections.Generic;

/// <summary>
/// What a bike needs before it unlocks.
/// </summary>
public class RequirementsRecord
{
    private readonly List<RequirementRecord> _requirements = new List<RequirementRecord>();

    public bool HasRequirements
    {
        get { return _requirements.Count > 0; }
    }

    public List<RequirementRecord> GetRequirements()
    {
        return _requirements;
    }
}
