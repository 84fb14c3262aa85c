// Stand-in for PlayerPrefsX (the Unity community "ArrayPrefs" script): a string array kept in one PlayerPrefs
// string, as a JSON array.
using System;
using System.Text.Json;
using UnityEngine;

public static class PlayerPrefsX
{
    public static bool SetStringArray(string key, string[] values)
    {
        PlayerPrefs.SetString(key, JsonSerializer.Serialize(values ?? new string[0]));
        return true;
    }

    /// <summary>The stored array, or an empty one when the key is absent or holds no array.</summary>
    public static string[] GetStringArray(string key)
    {
        if (!PlayerPrefs.HasKey(key)) return new string[0];
        try
        {
            return JsonSerializer.Deserialize<string[]>(PlayerPrefs.GetString(key)) ?? new string[0];
        }
        catch (JsonException)
        {
            return new string[0];
        }
    }
}
