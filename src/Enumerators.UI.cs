/// <summary>
/// Each screen is made from the prefab named after its member, so a member must match a prefab.
/// </summary>
public enum GameScreenType
{
    /// <summary>
    /// UIManager.ToggleScreen appends each member's name to PREFABS_UI_SCREENS_ to load the prefab,
    /// so renaming a member changes the path.
    /// </summary>
    Levels,
    Game,
    MultiplayerGame,
    PopupSliderContainer,
    PopupBikeUnlocked,
    PopupDoubleCoinWeekend,
    PopupDownloadLatestVersion,
    PopupFastestBike,
    PopupFreeCoins,
    PopupGenericError,
    PopupInviteFriends,
    PopupLevelUp,
    PopupLoading,
    PopupLongLevel,
    PopupPreGameLoading,
    PopupPromo,
    PopupRateUs,
    PopupRestoreBackup,
    PopupShop,
    PopupSpinningWheel,
    PopupUnlockBonusLevels,
    PopupUnlockLevels,
    PopupMultiplayerAllWins,
    PopupMultiplayerLevelUp,
    PopupNameInput,
    PopupEndgame
}

/// <summary>
/// Same names as the popup members of GameScreenType but not the same numbers: PopupBikeUnlocked is
/// 0 here and 4 there, so convert between them by name.
/// </summary>
public enum PopupType
{
    PopupBikeUnlocked,
    PopupDoubleCoinWeekend,
    PopupDownloadLatestVersion,
    PopupFastestBike,
    PopupFreeCoins,
    PopupGenericError,
    PopupInviteFriends,
    PopupLevelUp,
    PopupLoading,
    PopupLongLevel,
    PopupPreGameLoading,
    PopupPromo,
    PopupRateUs,
    PopupRestoreBackup,
    PopupShop,
    PopupSpinningWheel,
    PopupUnlockBonusLevels,
    PopupUnlockLevels,
    PopupMultiplayerAllWins,
    PopupMultiplayerLevelUp,
    PopupNameInput,
    PopupEndgame
}

/// <summary>
/// Values 0, 1 and 2 rise with priority.
/// </summary>
public enum PopupPriority
{
    Low,
    Normal,
    High
}

/// <summary>
/// MultiplayerManager.GetLeaderboard sends the member's name as text to the server, so these
/// upper-case names are part of the request.
/// </summary>
public enum LeaderboardTypes
{
    LOCAL,
    GLOBAL
}
