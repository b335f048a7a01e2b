using System;
using System.Collections.Generic;

/// <summary>
/// The gift boxes, from the gift boxes data file.
/// </summary>
public class GiftBoxLineupManager
{
    public class GiftBoxData
    {
        public string Id;
        public TimeSpan HoursToUnlock;
        public LevelRecord LevelRecord;

        /// <summary>
        /// A gift needs a known level and some hours to wait.
        /// </summary>
        public bool IsSane()
        {
            return LevelRecord != null && HoursToUnlock > TimeSpan.Zero;
        }
    }

    private static List<GiftBoxData> _gifts;

    /// <summary>
    /// Null for an unknown id.
    /// </summary>
    public static GiftBoxData GiftWithId(string id)
    {
        if (_gifts == null)
        {
            _gifts = new List<GiftBoxData>();
            foreach (string[] cells in Utils.ReadCsvRows("Data/GiftBoxes"))
            {
                _gifts.Add(new GiftBoxData
                {
                    Id = cells[0],
                    LevelRecord = LevelLineupManager.data.GetLevelFromButtonID(cells[1]),
                    HoursToUnlock = TimeSpan.FromHours(double.Parse(cells[2]))
                });
            }
        }
        return _gifts.Find(gift => gift.Id == id);
    }
}
