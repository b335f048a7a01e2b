using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows and hides the game's screens. Each screen is made once from its prefab under
/// PREFABS_UI_SCREENS_, named after its GameScreenType member.
/// </summary>
public static class UIManager
{
    private static readonly Dictionary<GameScreenType, GameObject> _screens = new Dictionary<GameScreenType, GameObject>();
    private static GameScreenType? _currentScreen;

    /// <summary>
    /// Hides the current screen and shows the given one, then the popup's screen when one is given.
    /// </summary>
    public static void SwitchScreen(GameScreenType screen, IPopup popup)
    {
        if (_currentScreen.HasValue && IsScreenActive(_currentScreen.Value))
        {
            ToggleScreen(_currentScreen.Value, false);
        }
        ToggleScreen(screen, true);
        _currentScreen = screen;
        if (popup != null)
        {
            ToggleScreen(popup.GetPopupScreenType(), true);
        }
    }

    public static void ToggleScreen(GameScreenType screen)
    {
        ToggleScreen(screen, !IsScreenActive(screen));
    }

    public static void ToggleScreen(GameScreenType screen, bool show)
    {
        GameObject screenObject;
        if (!_screens.TryGetValue(screen, out screenObject) || screenObject == null)
        {
            screenObject = Object.Instantiate(Resources.Load<GameObject>(jalnemex.Resources.PREFABS_UI_SCREENS_ + screen));
            screenObject.name = screen.ToString();
            _screens[screen] = screenObject;
        }
        screenObject.SetActive(show);
    }

    public static bool IsScreenActive(GameScreenType screen)
    {
        GameObject screenObject;
        return _screens.TryGetValue(screen, out screenObject) && screenObject != null && screenObject.activeSelf;
    }

    public static Sprite GetLevelBadgeSprite(int level, bool locked)
    {
        return LevelManager.GetSprite(locked ? "visuals/Sprites/GUI_sprites/MPLevelBadgesLocked" : "visuals/Sprites/GUI_sprites/MPLevelBadges", level.ToString());
    }

    public static Sprite GetLevelNumberSprite(int level, bool locked)
    {
        return LevelManager.GetSprite(locked ? "visuals/Sprites/GUI_sprites/MPLevelNumbersLocked" : "visuals/Sprites/GUI_sprites/MPLevelNumbers", level.ToString());
    }
}
