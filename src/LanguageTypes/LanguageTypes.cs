/*
 * Declares twelve enums and nothing else: there are no methods, fields or shared state, so no call
 * order applies. Each enum has the default int backing. Every member outside LANGUAGES takes its
 * value from its position, starting at 0 and rising by 1. That makes declaration order the
 * contract: inserting, removing or reordering a member changes the number of every member after
 * it, so any stored or cast integer then maps to a different name. Members with the same name in
 * different enums are separate values.
 */
namespace LanguageTypes
{
    /// <summary>
    /// ACHIEVMENTS reserves 0 for None, so its default value is a named member. The other members
    /// run from Completed_challenge at 1 up to CLAIM at 40.
    /// </summary>
    public enum ACHIEVMENTS
    {
        None,
        Completed_challenge,
        Need_PARAM_coins_to_buy,
        Save_moneyQQnowXX,
        Save_PARAMZZQQoffXX,
        NAME_CHANGE_BIKE_COLOR,
        NAME_COLLECT_X_GOLDEN_HELMETS,
        NAME_COMPLETE_1_CHALLENGE,
        NAME_COMPLETE_ALL_CHALLENGE,
        NAME_COMPLETE_ANY_LEVEL_OBW,
        NAME_COMPLETE_LVL_1_OBW,
        NAME_LVL_63_OBW,
        NAME_CRASH_X_TIMES,
        NAME_DO_X_BACKFLIPS,
        NAME_DO_X_FRONTFLIPS,
        NAME_DO_1_BACKFLIP,
        NAME_DO_1_FRONTFLIP,
        NAME_DRIVE_X_METERS,
        NAME_DRIVE_X_METERS_OBW,
        NAME_DRIVE_X_METERS_OFW,
        NAME_DROWN_X_TIMES,
        NAME_DRWON_1_TIME,
        NAME_EARN_X_COINS,
        NAME_FINISH_X_TIMES,
        NAME_FINISH_X_TRACKS,
        NAME_FINISH_1_BLVL,
        NAME_FINISH_ALL_BLVL,
        NAME_FINISHED_X_TRACKS,
        NAME_FLY_X_MINUTES,
        NAME_FLY_1_MINUTE,
        NAME_GET_X_STARS,
        NAME_GET_ALL_STARS,
        NAME_JUMP_X_TIMES,
        NAME_PRODUCE_BOOST,
        NAME_RACE_X_TIMES_IN_LEAGUE,
        NAME_RACE_ONCE_VS_FRIEND,
        NAME_UPGRADE_BIKE,
        NAME_USE_BOOST_ONCE,
        LVL_X,
        X_POINTS,
        CLAIM,
        /// <summary>
        /// MAX is 41, one past CLAIM, so it equals the number of members before it. A loop from 0
        /// while below MAX visits each of them, and that only stays true if new members are placed
        /// before MAX.
        /// </summary>
        MAX
    }

    /// <summary>
    /// BOOST also reserves 0 for None. DESC and MAGNET fall between DESC_INVINC and
    /// DESC_SUPER_FUEL, which puts NAME_BLANK at 8 and NAME_SUPER_FUEL at 12. MAGNET (6) and
    /// NAME_MAGNET (11) are different values.
    /// </summary>
    public enum BOOST
    {
        None,
        Booster_unlockedXX,
        DESC_BLANK,
        DESC_ICE,
        DESC_INVINC,
        DESC,
        MAGNET,
        DESC_SUPER_FUEL,
        NAME_BLANK,
        NAME_ICE,
        NAME_INVINC,
        NAME_MAGNET,
        NAME_SUPER_FUEL
    }

    /// <summary>
    /// FINISH has no None member, so its default value 0 is PRAISE_ALMOST and an unset FINISH field
    /// reads as that member rather than as nothing. The members take 0 to 3 in the order shown.
    /// </summary>
    public enum FINISH
    {
        PRAISE_ALMOST,
        PRAISE_AWESOME,
        PRAISE_GOOD,
        PRAISE_GREAT
    }

    /// <summary>
    /// GARAGE likewise has no placeholder: default(GARAGE) is INFOPAN_MIN (0) and UNLOCKSTYLE is 6.
    /// </summary>
    public enum GARAGE
    {
        INFOPAN_MIN,
        INFOPAN_COUNT,
        INFOPAN_PERCENT,
        INFOPAN_TIME,
        UNLOCK_PLAY_MP,
        UNLOCK_UNLOCKED_AT_LVL,
        UNLOCKSTYLE
    }

    /// <summary>
    /// LANGUAGES is the only enum with explicit values. Because AR = 1, 0 has no member, so
    /// default(LANGUAGES) and any unset field hold an unnamed value. Enum.IsDefined reports that
    /// value as false and ToString prints it as "0".
    /// </summary>
    public enum LANGUAGES
    {
        AR = 1,
        DE,
        EN,
        ES,
        FR,
        HI,
        ID,
        IT,
        JA,
        KO,
        MS,
        NL,
        PT,
        RU,
        SV,
        TK,
        ZHS,
        ZHT,
        /// <summary>
        /// The implicit run ends with ZHT at 18 (AR 1, DE 2, EN 3 and so on). Setting en2 to 20
        /// leaves 19 unnamed, and a member added right after ZHT would take 19 without moving en2.
        /// </summary>
        en2 = 20,
        /// <summary>
        /// ru2 is set to 22 rather than following en2, which would have given it 21, so 21 also has
        /// no member.
        /// </summary>
        ru2 = 22
    }

    /// <summary>
    /// MISC members take 0 to 3, and default(MISC) is LVL_UP_SUBTITLE_LVL_X_MINUS_LVL_Y.
    /// </summary>
    public enum MISC
    {
        LVL_UP_SUBTITLE_LVL_X_MINUS_LVL_Y,
        LOADING_X_PERC,
        NEW_STYLE_AFTER_LVL,
        SHOP_PREVIOUS
    }

    /// <summary>
    /// MP runs from 0 to 9, and a zeroed MP value reads as ERROR_UNABLE_TEAM_SWITCH.
    /// </summary>
    public enum MP
    {
        ERROR_UNABLE_TEAM_SWITCH,
        FINISHCALL_DEFEAT,
        FINISHCALL_TIE,
        FINISHCALL_VICTORY,
        LVLS_COINS_PER_WIN,
        TEAM_RANK,
        TIME_DNF,
        TIME_PENDING,
        YOUR_TRIBUTE,
        TOP_YOUR_POSITION
    }

    /// <summary>
    /// NEWS has 13 members, valued 0 to 12. The trailing comma after PROMO_UPGRADE_BIKE is legal
    /// C#, so a member can be appended without editing that line.
    /// </summary>
    public enum NEWS
    {
        ACHIEVM_X_RDY,
        BOOST_RDY,
        INVITE_BONUS_X_COINS,
        MP_LEAGUE_SEASON_OVER_SOON,
        MP_LEAGUE_SEASON_OVER_VERY_SOON,
        MP_SEASON_X_IS_OVER,
        MP_TEAM_BLUE_WON,
        MP_TEAM_GREEN_WON,
        MP_TEAM_PURPLE_WON,
        MP_TEAM_RED_WON,
        PROMO_BUY_BIKE,
        PROMO_BUY_STYLE,
        PROMO_UPGRADE_BIKE,
    }

    /// <summary>
    /// NOTIFICATIONS holds three blocks of eleven: BODY_ANDROID at 0 to 10, IOS at 11 to 21 and
    /// TITLE_ANDROID at 22 to 32. Each block has the same suffix order, so matching suffixes sit 11
    /// apart; for example, BODY_ANDROID_SPIN_RDY is 10, IOS_SPIN_RDY 21 and TITLE_ANDROID_SPIN_RDY
    /// 32. Adding a member to one block alone breaks that spacing.
    /// </summary>
    public enum NOTIFICATIONS
    {
        BODY_ANDROID_12H_IF_MP,
        BODY_ANDROID_168H_RTRN_N_PLAY,
        BODY_ANDROID_1H_RTRN_N_PLAY,
        BODY_ANDROID_3H_RTRN_N_PLAY,
        BODY_ANDROID_72H_RTRN_N_PLAY,
        BODY_ANDROID_BIKE_4_STARS,
        BODY_ANDROID_BOOST_X_RDY,
        BODY_ANDROID_COMPL_MISSING_X_LVLS,
        BODY_ANDROID_MP_LEAGUE_OVER_SOON,
        BODY_ANDROID_PLAY_1H_GET_COINS,
        BODY_ANDROID_SPIN_RDY,
        IOS_12H_IF_MP,
        IOS_168H_RTRN_N_PLAY,
        IOS_1H_RTRN_N_PLAY,
        IOS_3H_RTRN_N_PLAY,
        IOS_72H_RTRN_N_PLAY,
        IOS_BIKE_4_STARS,
        IOS_BOOST_X_RDY,
        IOS_COMPL_MISSING_X_LVLS,
        IOS_MP_LEAGUE_OVER_SOON,
        IOS_PLAY_1H_GET_COINS,
        IOS_SPIN_RDY,
        TITLE_ANDROID_12H_IF_MP,
        TITLE_ANDROID_168H_RTRN_N_PLAY,
        TITLE_ANDROID_1H_RTRN_N_PLAY,
        TITLE_ANDROID_3H_RTRN_N_PLAY,
        TITLE_ANDROID_72H_RTRN_N_PLAY,
        TITLE_ANDROID_BIKE_4_STARS,
        TITLE_ANDROID_BOOST_X_RDY,
        TITLE_ANDROID_COMPL_MISSING_X_LVLS,
        TITLE_ANDROID_MP_LEAGUE_OVER_SOON,
        TITLE_ANDROID_PLAY_1H_GET_COINS,
        TITLE_ANDROID_SPIN_RDY
    }

    /// <summary>
    /// These members are in text sort order, so the digits in a name do not track the value.
    /// TITLE_LVL_1 is 0, TITLE_LVL_10 is 1, and TITLE_LVL_2 to TITLE_LVL_9 each equal their own
    /// digit. As a result, value = level - 1 holds only for TITLE_LVL_1.
    /// </summary>
    public enum PLAYERXPLEVEL
    {
        TITLE_LVL_1,
        TITLE_LVL_10,
        TITLE_LVL_2,
        TITLE_LVL_3,
        TITLE_LVL_4,
        TITLE_LVL_5,
        TITLE_LVL_6,
        TITLE_LVL_7,
        TITLE_LVL_8,
        TITLE_LVL_9
    }

    /// <summary>
    /// TWITT_BLANK is 5, and the TWITT_A members follow at 6 to 11. TWITT_A_066_BONUSS comes before
    /// TWITT_A_010_BONUSS, so the values do not rise with the digits in the names.
    /// </summary>
    public enum SHARE
    {
        FB_FRIEND_SELECTOR_TITLE,
        FB_INVITE_TITLE,
        FB_LINE_1,
        FB_LINE_2,
        FB_LINE_3,
        TWITT_BLANK,
        TWITT_A_066_BONUSS,
        TWITT_A_010_BONUSS,
        TWITT_A_020_BONUSS,
        TWITT_A_030_BONUSS,
        TWITT_A_050_BONUSS,
        TWITT_A_070_BONUSS
    }

    /// <summary>
    /// UI is the largest enum, with 171 members valued 0 to 170. The blank lines between groups do
    /// not affect numbering: MP_POST_GAME_FRIEND_SEND_RACE is 73 and POPUP_OR follows at 74.
    /// POPUP_SHOP_SAVE is 142, POPUP_UNLOCK_BONUS_LVL_ACTION 143 and WOF_WIN 170.
    /// </summary>
    public enum UI
    {
        ACHIEVM_NEXT_STATUS,
        ACHIEVM_PRIZE,
        BOOSTS_RECOMENDED,
        BUY,
        CRASH_MAINTEXT,
        GARAGE_ACCELERATION,
        GARAGE_BIKE,
        GARAGE_BODY,
        GARAGE_BOOSTS,
        GARAGE_BRAKES,
        GARAGE_CAREER,
        GARAGE_COMPETITIVE,
        GARAGE_CONFIRM_STYLE,
        GARAGE_FINISH_NOW,
        GARAGE_HELMET,
        GARAGE_PATTERN,
        GARAGE_POWER,
        GARAGE_PRODUCE,
        GARAGE_RESTARTS,
        GARAGE_SALE,
        GARAGE_SALE_MP,
        GARAGE_SALE_SP,
        GARAGE_START_BOOST,
        GARAGE_STYLE,
        GARAGE_STYLE_BOOST_FUEL,
        GARAGE_STYLE_BOOST_FUEL_GOLD,
        GARAGE_STYLE_BOOST_ICE,
        GARAGE_STYLE_BOOST_INVINC,
        GARAGE_STYLE_BOOST_MAGNET,
        GARAGE_TABLE,
        GARAGE_TIRES,
        GARAGE_TOPSPEED,
        GARAGE_UNLOCK,
        GARAGE_UNLOCK_IN_LVL_13,
        GARAGE_UNLOCK_IN_LVL_17,
        GARAGE_UNLOCK_IN_LVL_31,
        GARAGE_UNLOCK_IN_LVL_8,
        GARAGE_UPGRADE,
        GARAGE_UPGRADES,
        LVLUP_TITLE,
        LOADING,
        LOG_IN,
        MP_GAME_REPLAY,
        MP_LEADBOARD_FRIENDS,
        MP_LEADBOARD_GLOBAL,
        MP_LEADBOARD_LOCAL,
        MP_LEADBOARD_TEAM,
        MP_LEAGUE_DIFF_BIKE_UP,
        MP_LEAGUE_DIFF_EASY,
        MP_LEAGUE_DIFF_HARD,
        MP_LEAGUE_DIFF_NORMAL,
        MP_LEAGUE_DIFF_TITLE,
        MP_LEAGUE_DIFF_YOUR_POWER,
        MP_LEAGUE_SELECTION_TITLE,
        MP_LEAGUE_WON_SUBTITLE,
        MP_LEAGUE_WON_TITLE,
        MP_LVL_INFO_TITLE,
        MP_LVL_UO_TITLE,
        MP_MENU_ACTION,
        MP_MENU_INVITE,
        MP_MENU_SEASON,
        MP_MENU_TIME_REMAINING,
        MP_MENU_TOP,
        MP_MENU_UPGRADE_BIKE,
        MP_MENU_WINNER_PRIZES,
        MP_MENU_YOUR_INFO_TEAM_RANK,
        MP_MENU_YOUR_INFO_N_TRIBUTE,
        MP_PAUSE_QUIT,
        MP_POPLOAD_FAIL,
        MP_POPLOAD_FAIL_BAD_CONNECT,
        MP_POPLOAD_FAIL_NO_INTERWEBS,
        MP_POST_GAME_PLUS_3_RESTARTS,
        MP_POST_GAME_FRIEND_LEAVE_MESSAGE,
        MP_POST_GAME_FRIEND_SEND_RACE,

        POPUP_OR,
        POPUP_COLLECT_STARS_4_BIKE_BLANK,
        POPUP_COLLECT_STARS_4_BIKE_BLANK_BUBBLELARGE_COMP,
        POPUP_COLLECT_STARS_4_BIKE_BLANK_BUBBLELARGE_UNCOMP,
        POPUP_COLLECT_STARS_4_BIKE_BLANK_BUBBLESMALL_COMP,
        POPUP_COLLECT_STARS_4_BIKE_BLANK_BUBBLESMALL_UNCOMP,
        POPUP_COLLECT_STARS_4_BIKE_BLANK_COUNTDOWN_COMP,
        POPUP_COLLECT_STARS_4_BIKE_BLANK_COUNTDOWN_UNCOMP,
        POPUP_COLLECT_STARS_4_BIKE_BLANK_OK,
        POPUP_COLLECT_STARS_4_BIKE_BLANK_TITLE,
        POPUP_COLLECT_STARS_4_BIKE_BLANK_TITLE_COMP,
        POPUP_COLLECT_STARS_4_BIKE_BLANK_TITLE_UNCOMP,
        POPUP_DOWNLOAD_LATEST_VERS_MAIN_TEXT,
        POPUP_FASTEST_BIKE_SPEED,
        POPUP_FASTEST_BIKE_TITLE,
        POPUP_GIFT_COIN_SUBTITLE,
        POPUP_GIFT_COIN_TITLE,
        POPUP_GIFT_STYLE_ACTION,
        POPUP_GIFT_STYLE_SUBTITLE,
        POPUP_GIFT_STYLE_TITLE,
        POPUP_INVITE_FRIEND_BUTTON,
        POPUP_INVITE_FRIEND_SUBTITLE,
        POPUP_INVITE_FRIEND_4_POWER_SUBTITLE,
        POPUP_INVITE_FRIEND_4_POWER_TEXT,
        POPUP_INVITE_FRIEND_4_POWER_TITLE,
        POPUP_LONG_LVL_MAIN_TEXT,
        POPUP_LONG_LVL_PRIZE_TITLE,
        POPUP_LONG_LVL_TITLE,
        POPUP_MP_FRIEND_SUBTITLE,
        POPUP_MP_FRIEND_TITLE,
        POPUP_MP_LOCKED_SUBTITLE,
        POPUP_MP_LOCKED_TITLE,
        POPUP_MP_NEW_SEASON_ACTION,
        POPUP_MP_NEW_SEASON_SUBTITLE,
        POPUP_MP_NEW_SEASON_TIME_REMAINING,
        POPUP_MP_NEW_SEASON_TITLE,
        POPUP_MP_NEW_SEASON_WINNER_PRIZE,
        POPUP_MP_UNLOCKED_ACTION,
        POPUP_MP_UNLOCKED_SUBTITLE,
        POPUP_MP_UNLOCKED_TITLE,
        POPUP_NO_BOOSTS_ACTION,
        POPUP_NO_BOOSTS_MAIN_TEXT,
        POPUP_NO_BOOSTS_TITLE,
        POPUP_PROMO_25_OFF,
        POPUP_PROMO_50_OFF,
        POPUP_PROMO_70_OFF,
        POPUP_PROMO_SALE_TITLE,
        POPUP_PROMO_SALE_EXPERT_ALL_UPGR_TO_LVL,
        POPUP_PROMO_SALE_EXPERT_POWER,
        POPUP_PROMO_SALE_EXPERT_TITLE,
        POPUP_PROMO_SALE_EXPERT_SUBTITLE,
        POPUP_PROMO_SALE_STYLES_SUBTITLE,
        POPUP_PROMO_SALE_STYLES_TITLE,
        POPUP_PROMO_SALE_UPGR_PLUS_3_STYLES,
        POPUP_PROMO_SALE_UPGRADE_ALL_UPGR_TO_MAX,
        POPUP_PROMO_SALE_UPGR_POWER,
        POPUP_PROMO_SALE_UPGR_SUBTITLE,
        POPUP_PROMO_SALE_UPGR_TITLE,
        POPUP_PROMO_STYLES_SUBTITLE,
        POPUP_RATE_US_ACTION,
        POPUP_RATE_US_MAIN_TEXT,
        POPUP_RATE_US_MAIN_TEXT_REMINDER,
        POPUP_RESTORE_SAVE_CONTINUE,
        POPUP_RESTORE_SAVE_INFO_TEXT,
        POPUP_RESTORE_SAVE_RESTORE,
        POPUP_RESTORE_SAVE_RESTORE_SAVE_GAME,
        POPUP_SHOP_FREE_COINS_INVITE,
        POPUP_SHOP_FREE_COINS_VIDEO,
        POPUP_SHOP_SAVE,

        POPUP_UNLOCK_BONUS_LVL_ACTION,
        POPUP_UNLOCK_BONUS_LVL_SUBTITLE,
        POPUP_UNLOCK_BONUS_LVL_SUBTITLE_COINS,
        POPUP_UNLOCK_BONUS_LVL_TITLE,
        POPUP_UNLOCK_LVL_SUBTITLE_GET_STARS,
        POPUP_UNLOCK_LVL_SUBTITLE_PLAY_MORE,
        POPUP_UNLOCK_LVL_SUBTITLE_UNLOCK_NOW,
        POPUP_UNLOCK_LVL_TITLE,

        POST_GAME_LONG_TITLE,
        PRE_GAME_ACTION,
        PRE_GAME_BRAKES,
        REMOVE_ADS,
        SETTINGS_CONTROLS,
        SETTINGS_CREDITS,
        SETTINGS_GHOST,
        SETTINGS_HD,
        SETTINGS_LOG_IN,
        SETTINGS_LOG_OUT,
        SETTINGS_MUSIC,
        SETTINGS_RESTORE,
        SETTINGS_RESTORED,
        SETTINGS_SFX,
        SETTINGS_SUPPORT,
        SETTINGS_TEAMS,
        WOF_PLUS_1_SPIN,
        WOF_NEXT_SPIN_IN,
        WOF_REMIN,
        WOF_WIN
    }
}
