using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using UnityEngine;

public static class Utils
{
    public enum LogType
    {
        DEBUG
    }

    /// <summary>
    /// A message logged with toConsole false is dropped.
    /// </summary>
    public static void Log(string message, LogType type, bool toConsole = true)
    {
        if (toConsole)
        {
            Debug.Log(type + ": " + message);
        }
    }

    /// <summary>
    /// A name the enum does not hold gives its default value.
    /// </summary>
    public static T GetEnumElementFromName<T>(string name) where T : struct
    {
        T value;
        return Enum.TryParse(name, out value) && Enum.IsDefined(typeof(T), value) ? value : default(T);
    }

    /// <summary>
    /// "RRGGBBAA", e.g. "927B4CFF".
    /// </summary>
    public static Color HexToColor(string hex)
    {
        Func<int, float> channel = i => byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber) / 255f;
        return new Color(channel(0), channel(1), channel(2), channel(3));
    }

    /// <summary>
    /// The cells of each row of a CSV text asset, after its header row.
    /// </summary>
    public static List<string[]> ReadCsvRows(string path)
    {
        string[] rows = Resources.Load<TextAsset>(path).text.Replace("\r\n", "\n").Split('\n');
        return rows.Skip(1).Where(row => row != string.Empty).Select(row => row.Split(',')).ToList();
    }
}
