/// <summary>
/// One level: its id, multiplayer flag, star threshold and collected progress.
/// </summary>
public class LevelRecord
{
    public readonly string ButtonID;
    public readonly bool IsMultiplayer;
    public readonly int StarsToUnlock;
    public readonly LevelCollectedRecord LevelCollected = new LevelCollectedRecord();

    public LevelRecord(string buttonID, bool isMultiplayer, int starsToUnlock)
    {
        ButtonID = buttonID;
        IsMultiplayer = isMultiplayer;
        StarsToUnlock = starsToUnlock;
    }

    public bool IsLocked()
    {
        // Sums every level's best stars on each call. A level needing 10 is locked at 9 stars and
        // open at 10.
        return DataManager.Stars < StarsToUnlock;
    }

    public bool HasShownStarsAnimation()
    {
        return LevelCollected.StarsAnimationShown;
    }
}
