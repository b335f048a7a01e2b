/*
 * Works out a gift box's state from its static lineup data, its saved usage record and the time
 * since first launch. Init resolves the id and loads both. Until Init succeeds, or after Deinit,
 * State reports Hidden. Reading State on an expired locked gift also marks its record used.
 */
using System;

public class GiftBoxStateComponent {
    
    // internal interface
    
    public GiftState State {
        get {
            if (!_initialised) {
                return GiftState.Hidden;
            }

            if (IsCollected()) {
                return GiftState.Collected;
            }

            if (!IsLevelUnlocked()) {
                // The value is HoursToUnlock minus the time since first launch; for example, 48 h
                // allowed and 50 h elapsed gives -2 h, so the gift has expired.
                bool isExpired = GiftExpiresIn(StaticData) < TimeSpan.Zero;
                if (isExpired) {
                    UsageRecord.MarkUsed();
                    return GiftState.Expired;
                }

                return GiftState.Locked;
            }
            
            return GiftState.Available;
        }
    }

    public TimeSpan TimeLeft {
        get {
            return GiftExpiresIn(StaticData);
        }
    }
    
    public static TimeSpan GiftExpiresIn(GiftBoxLineupManager.GiftBoxData staticData) {
        return staticData.HoursToUnlock - DateTime.Now.Subtract(DataManager.FirstLaunchTimestamp);
    }
    
    public bool Init(string param) {
        _initialised = ParseVariables(param);
        return _initialised;
    }

    public void Deinit() {
        _initialised = false;
    }
    
    // parse
    
    private bool ParseVariables(string param) {
        if (string.IsNullOrEmpty(param)) {
            return false;
        }

        StaticData = GiftBoxLineupManager.GiftWithId(param);
        UsageRecord = GiftBoxUsageRecord.Load(param);
        
        // Init fails unless the id resolves to sane static data and a usage record loads.
        return StaticData != null && StaticData.IsSane() && UsageRecord != null;
    }

    private bool IsCollected() {
        return UsageRecord.Usage == GiftBoxUsage.Used;
    }

    private bool IsLevelUnlocked() {
        return !StaticData.LevelRecord.IsLocked();
    }
    
    // data
    public GiftBoxLineupManager.GiftBoxData StaticData;
    
    public GiftBoxUsageRecord UsageRecord;

    private bool _initialised;
}
