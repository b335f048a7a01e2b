using System.Collections.Generic;

/// <summary>
/// Whether a gift box has been used; one record per id for the run.
/// </summary>
public class GiftBoxUsageRecord
{
    private static readonly Dictionary<string, GiftBoxUsageRecord> _records = new Dictionary<string, GiftBoxUsageRecord>();

    public GiftBoxUsage Usage = GiftBoxUsage.NotUsed;

    public static GiftBoxUsageRecord Load(string id)
    {
        GiftBoxUsageRecord record;
        if (!_records.TryGetValue(id, out record))
        {
            record = new GiftBoxUsageRecord();
            _records[id] = record;
        }
        return record;
    }

    public void MarkUsed()
    {
        Usage = GiftBoxUsage.Used;
    }
}
