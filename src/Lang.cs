using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's English texts, by "Section:Key", from the strings file in Resources.
/// </summary>
public static class Lang
{
    private static Dictionary<string, string> _texts;

    /// <summary>
    /// An unknown key gives the key back.
    /// </summary>
    public static string Get(string key)
    {
        if (_texts == null)
        {
            _texts = new Dictionary<string, string>();
            foreach (string line in Resources.Load<TextAsset>("Lang/English").text.Split('\n'))
            {
                int split = line.IndexOf('=');
                if (split > 0)
                {
                    _texts[line.Substring(0, split)] = line.Substring(split + 1).TrimEnd('\r');
                }
            }
        }
        string text;
        return _texts.TryGetValue(key, out text) ? text : key;
    }
}
