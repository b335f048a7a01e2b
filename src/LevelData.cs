using System.Collections.Generic;

/// <summary>
/// The levels in their order, from the levels data file.
/// </summary>
public class LevelData
{
    public readonly List<LevelRecord> Levels = new List<LevelRecord>();
    public string LastSelectedButtonID = string.Empty;

    public LevelData()
    {
        foreach (string[] cells in Utils.ReadCsvRows("Data/Levels"))
        {
            Levels.Add(new LevelRecord(cells[0], cells[1] == "1", int.Parse(cells[2])));
        }
    }

    public int GetLevelCount()
    {
        return Levels.Count;
    }

    /// <summary>
    /// Null for an unknown id.
    /// </summary>
    public LevelRecord GetLevelFromButtonID(string buttonID)
    {
        return Levels.Find(level => level.ButtonID == buttonID);
    }

    /// <summary>
    /// The first level's id for an empty id, and empty after the last level.
    /// </summary>
    public string GetNextLevelButtonID(string buttonID)
    {
        int next = Levels.FindIndex(level => level.ButtonID == buttonID) + 1;
        return next < Levels.Count ? Levels[next].ButtonID : string.Empty;
    }

    public bool IsSelectedMultiplayer()
    {
        LevelRecord level = GetLevelFromButtonID(LastSelectedButtonID);
        return level != null && level.IsMultiplayer;
    }
}
