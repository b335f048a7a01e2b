/*
 * Groups the string constants used as key names and a salt for data backup in one static class, so
 * callers share one spelling of each. Each one is a const, so its value is copied into calling
 * code at compile time, and a change only reaches callers once they are rebuilt.
 */
using UnityEngine;
using System.Security.Cryptography;

public static class DataBackupStrings
{
    /// <summary>
    /// Unlike the other members this is a salt, not a key name, and its value is taken exactly as
    /// written.
    /// </summary>
    public const string SALT = "YOUR_BACKUP_SALT_HERE";
    /// <summary>
    /// Key values mix styles, such as short lower-case names here and PascalCase names below, so
    /// each must be used verbatim.
    /// </summary>
    public const string PLAYER_ID_STRING = "p_id";
    public const string FB_ID_STRING = "fb_id";
    public const string SELECTED_BIKE_ID = "SelectedBike";
    public const string MP_TYPE_ULOCK = "MPTypeUlock";
    public const string CHANGED_NAME = "ChangedName";
    public const string PLAYER_NAME = "PlayerName";
    public const string LAST_SELECTED_BUTTON = "LastSelectedButtonID";
    public const string STARS = "Stars";
    public const string COINS = "Coins";
    public const string CUPS = "Cups";
    public const string NUM_WINS_IN_A_ROW = "NumWinsInARow";
    public const string MP_GAMES = "MPgames";
    public const string PLAYERXP = "PlayerXP";
    public const string PLAYERXP_LEVEL = "PlayerXPLevel";
    public const string HAS_BOUGHT_ANYTHING = "HasBoughtAnything";
    public const string HAS_RATED_US = "HasRatedUs";
    public const string CURRENT_TUTORIAL = "CurrentTutorial";
    public const string CURRENT_POINTER = "CurrentPointer";
    public const string LEVELS = "Levels";
    public const string GIFT_BOXES = "GiftBoxes";
    public const string BIKES = "Bikes";
    public const string ACHIEVEMENTS = "Achievements";
    public const string BIKE_REQUIREMENTS = "BikeRequirements";
    public const string TIME = "time";
    /// <summary>
    /// Six numbered offer keys, offer_1 through offer_6, with no key for zero.
    /// </summary>
    public const string OFFER_1 = "offer_1";
    public const string OFFER_2 = "offer_2";
    public const string OFFER_3 = "offer_3";
    public const string OFFER_4 = "offer_4";
    public const string OFFER_5 = "offer_5";
    public const string OFFER_6 = "offer_6";
}
