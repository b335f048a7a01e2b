/// <summary>
/// Commands that level objects hand to the GameManager.
/// </summary>
public enum GameCommand
{
    BulletTimeOff
}
