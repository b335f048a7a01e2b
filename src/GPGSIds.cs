/// <summary>
/// Holds public string constants for achievement identifiers, each trailing comment giving the
/// matching display name. As consts they are read through the class name, such as
/// GPGSIds.achievement_rookie, without an instance, and their values are copied into calling code
/// at compile time, so a changed value only reaches callers once they are rebuilt. Field names pair
/// single-player tiers with _mp variants and number leagues from 2 to 10. The rewards set runs i,
/// ii, iii, v, vi with no iv field, so a field name cannot be built by counting.
/// </summary>
public static class GPGSIds
{
    public const string achievement_master_mp = "ACHIEVEMENT_ID_MASTER_MP"; // Master MP
    public const string achievement_master = "ACHIEVEMENT_ID_MASTER"; // Master
    public const string achievement_advanced = "ACHIEVEMENT_ID_ADVANCED"; // Advanced
    public const string achievement_pro = "ACHIEVEMENT_ID_PRO"; // Pro
    public const string achievement_rookie_mp = "ACHIEVEMENT_ID_ROOKIE_MP"; // Rookie MP
    public const string achievement_rookie = "ACHIEVEMENT_ID_ROOKIE"; // Rookie
    public const string achievement_pro_mp = "ACHIEVEMENT_ID_PRO_MP"; // Pro MP
    public const string achievement_advanced_mp = "ACHIEVEMENT_ID_ADVANCED_MP"; // Advanced MP
    public const string achievement_league_2 = "ACHIEVEMENT_ID_LEAGUE_2"; // League 2
    public const string achievement_league_3 = "ACHIEVEMENT_ID_LEAGUE_3"; // League 3
    public const string achievement_league_4 = "ACHIEVEMENT_ID_LEAGUE_4"; // League 4
    public const string achievement_league_5 = "ACHIEVEMENT_ID_LEAGUE_5"; // League 5
    public const string achievement_league_6 = "ACHIEVEMENT_ID_LEAGUE_6"; // League 6
    public const string achievement_league_7 = "ACHIEVEMENT_ID_LEAGUE_7"; // League 7
    public const string achievement_league_8 = "ACHIEVEMENT_ID_LEAGUE_8"; // League 8
    public const string achievement_league_9 = "ACHIEVEMENT_ID_LEAGUE_9"; // League 9
    public const string achievement_league_10 = "ACHIEVEMENT_ID_LEAGUE_10"; // League 10
    public const string achievement_upgrade = "ACHIEVEMENT_ID_UPGRADE"; // Upgrade
    public const string achievement_custom = "ACHIEVEMENT_ID_CUSTOM"; // Custom
    public const string achievement_rewards_i = "ACHIEVEMENT_ID_REWARDS_I"; // Rewards I
    public const string achievement_rewards_ii = "ACHIEVEMENT_ID_REWARDS_II"; // Rewards II
    public const string achievement_rewards_iii = "ACHIEVEMENT_ID_REWARDS_III"; // Rewards III
    public const string achievement_rewards_v = "ACHIEVEMENT_ID_REWARDS_V"; // Rewards V
    public const string achievement_rewards_vi = "ACHIEVEMENT_ID_REWARDS_VI"; // Rewards VI
}
