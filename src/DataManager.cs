using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The player's progress.
/// </summary>
public static class DataManager
{
    public static int PlayerXPLevel;
    public static int StarsToAnimate;

    public static readonly List<PlayerXPLevelRecord> PlayerXPLevels = Enumerable.Range(1, 10)
        .Select(n => new PlayerXPLevelRecord(Lang.Get("PLAYERXPLEVEL:TITLE_LVL_" + n))).ToList();

    private static DateTime? _firstLaunchTimestamp;

    /// <summary>
    /// The best stars of every level added up.
    /// </summary>
    public static int Stars
    {
        get { return LevelLineupManager.data.Levels.Sum(level => level.LevelCollected.BestStars); }
    }

    /// <summary>
    /// Three stars a level.
    /// </summary>
    public static int StarsTotal
    {
        get { return LevelLineupManager.data.GetLevelCount() * 3; }
    }

    /// <summary>
    /// Set the first time it is read, unless a restored backup sets it first.
    /// </summary>
    public static DateTime FirstLaunchTimestamp
    {
        get
        {
            if (_firstLaunchTimestamp == null)
            {
                _firstLaunchTimestamp = DateTime.Now;
            }
            return _firstLaunchTimestamp.Value;
        }
        set { _firstLaunchTimestamp = value; }
    }
}
