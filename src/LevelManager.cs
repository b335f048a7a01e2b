using UnityEngine;

public class LevelManager
{
    /// <summary>
    /// The named sprite in a Resources folder, or null when there is none.
    /// </summary>
    public static Sprite GetSprite(string folder, string name)
    {
        return Resources.Load<Sprite>(folder + "/" + name);
    }
}
