/// <summary>
/// What the player has won on one level.
/// </summary>
public class LevelCollectedRecord
{
    public int BestStars;
    public bool StarsAnimationShown;
}
