using System;
using System.Collections.Generic;
using System.Globalization;
using LorriTra;
using UnityEngine;

/// <summary>
/// Small helpers shared by the game's scripts.
/// </summary>
public static class Util
{
    private static readonly DateTime s_UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// The local date and time of a Unix time in seconds.
    /// </summary>
    public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
    {
        return s_UnixEpoch.AddSeconds(unixTimeStamp).ToLocalTime();
    }

    /// <summary>
    /// The value under key converted to T (a number read from JSON asked as a string gives its
    /// text); default(T) when the key is missing or the value does not convert.
    /// </summary>
    public static T GetInfo<T>(string key, Dictionary<string, object> dictionary)
    {
        object value;
        if (dictionary == null || key == null || !dictionary.TryGetValue(key, out value) || value == null)
        {
            return default(T);
        }
        if (value is T)
        {
            return (T)value;
        }
        try
        {
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }
        catch (Exception)
        {
            return default(T);
        }
    }

    /// <summary>
    /// Puts the screen back in portrait, the game's orientation (an ad may have turned it).
    /// </summary>
    public static void ReorienteScreenToPortrait()
    {
        Screen.orientation = ScreenOrientation.Portrait;
    }

    /// <summary>
    /// The colour of "RRGGBB" or "RRGGBBAA", with or without a leading '#'; white when the text
    /// is not such a colour.
    /// </summary>
    public static Color GetColorFromStringHexa(string hexa)
    {
        string hex = (hexa ?? string.Empty).Trim().TrimStart('#');
        uint rgba;
        if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgba))
        {
            return Color.white;
        }
        if (hex.Length == 6)
        {
            rgba = (rgba << 8) | 0xFF;
        }
        return new Color(((rgba >> 24) & 0xFF) / 255f, ((rgba >> 16) & 0xFF) / 255f, ((rgba >> 8) & 0xFF) / 255f, (rgba & 0xFF) / 255f);
    }

    /// <summary>
    /// The sprite id names, or the one defaultId names when id is empty or unknown.
    /// </summary>
    public static Sprite GetSpriteOrDefault(string id, string defaultId)
    {
        if (!string.IsNullOrEmpty(id) && Sprites.HasSprite(id))
        {
            return Sprites.GetSprite(id);
        }
        return Sprites.GetSprite(defaultId);
    }

    /// <summary>
    /// Rounds to the nearest int, halves away from zero (2.5 gives 3, -2.5 gives -3).
    /// </summary>
    public static int Round(float value)
    {
        return (int)Math.Round(value, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// Maps value from [inMin, inMax] onto [outMin, outMax], clamped to the output range.
    /// </summary>
    public static float Lerp(float value, float inMin, float inMax, float outMin, float outMax)
    {
        if (inMax == inMin)
        {
            return outMax;
        }
        return Mathf.Lerp(outMin, outMax, (value - inMin) / (inMax - inMin));
    }

    /// <summary>
    /// The sum of the ints from..to, both included (SumRange(0, 3) = 6).
    /// </summary>
    public static int SumRange(int from, int to)
    {
        int sum = 0;
        for (int i = from; i <= to; i++)
        {
            sum += i;
        }
        return sum;
    }

    /// <summary>
    /// Sets the object active only when its state differs (no needless OnEnable/OnDisable).
    /// </summary>
    public static void SetGameObjectActive(GameObject gameObject, bool active)
    {
        if (gameObject != null && gameObject.activeSelf != active)
        {
            gameObject.SetActive(active);
        }
    }

    /// <summary>
    /// The Roman numeral of a number from 1 to 3999 ("" otherwise).
    /// </summary>
    public static string ConvertToRoman(int number)
    {
        if (number < 1 || number > 3999)
        {
            return string.Empty;
        }
        int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
        string[] numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
        System.Text.StringBuilder roman = new System.Text.StringBuilder();
        for (int i = 0; i < values.Length; i++)
        {
            while (number >= values[i])
            {
                roman.Append(numerals[i]);
                number -= values[i];
            }
        }
        return roman.ToString();
    }
}
