/// <summary>
/// One player XP level's title; DataManager builds ten of these.
/// </summary>
public class PlayerXPLevelRecord
{
    public readonly string Title;

    public PlayerXPLevelRecord(string title)
    {
        Title = title;
    }
}
