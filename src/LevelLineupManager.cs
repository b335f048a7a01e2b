/// <summary>
/// Holds the one LevelData that other classes read levels from.
/// </summary>
public class LevelLineupManager
{
    public static LevelData data = new LevelData();
}
