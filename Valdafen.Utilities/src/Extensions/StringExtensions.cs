using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using Valdafen.Utilities.Enums;

namespace Valdafen.Utilities.Extensions;

/// <summary>
///     Represents the String extension methods class.
/// </summary>
public static class StringExtensions {
    /// <summary>
    /// Splits at the last whitespace before a token that starts with digits, e.g. "Hauptstraße 12a"
    /// gives "Hauptstraße" and "12a"; the 100 ms timeout bounds matching time.
    /// </summary>
    private static readonly Regex SplitStreetAndHouseNumberRegex = new Regex(@"^(.+?)\s+(\d+[\w\-\/]*)$", RegexOptions.Compiled, TimeSpan.FromMilliseconds(100));
    /// <summary>
    /// Characters kept unchanged when removing diacritics for a German culture.
    /// </summary>
    private static readonly Dictionary<string, HashSet<char>> LanguageSpecificCharacters = new() {
        ["de"] = ['ä', 'ö', 'ü', 'Ä', 'Ö', 'Ü', 'ß']
    };

    /// <summary>
    ///     Extension method that determines whether a string contains nothing but whitespace characters.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    public static bool IsEmptyOrWhiteSpace(this string value) {
        ArgumentNullException.ThrowIfNull(value);

        // The empty string counts as whitespace-only.
        if (value == string.Empty) return true;

        // Apply char.IsWhiteSpace to each character in the string to determine whether or not it contains whitespace characters
        for (var index = 0; index < value.Length; index++)
            if (!char.IsWhiteSpace(value[index]))
                return false;

        return true;
    }

    /// <summary>
    ///     Extension method that returns the first string that matches a given search string of a text string.
    /// </summary>
    /// <param name="text"></param>
    /// <param name="searchText"></param>
    /// <param name="seperator"></param>
    /// <param name="comparison"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="InvalidOperationException"></exception>
    public static string FirstMatch(this string text, string searchText, char seperator = ' ',
      StringComparison comparison = StringComparison.Ordinal) {
        ArgumentNullException.ThrowIfNull(text);

        if (text.IsEmptyOrWhiteSpace())
            throw new InvalidOperationException(
              "Ungültige operation, der übergebene Wert ist Leer oder enthält nur Leerzeichen.");

        // Throws InvalidOperationException from First when no part contains the search text.
        return text.Split(seperator).FirstMatch(searchText, comparison);
    }

    /// <summary>
    ///     Extension method that returns the first string that matches a given search string of an array of strings.
    /// </summary>
    /// <param name="parts"></param>
    /// <param name="searchText"></param>
    /// <param name="comparison"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    public static string FirstMatch(this string[] parts, string searchText,
      StringComparison comparison = StringComparison.Ordinal) {
        ArgumentNullException.ThrowIfNull(parts);
        
        return parts.First(item => item.Contains(searchText, comparison));
    }

    /// <summary>
    ///     Extension method that is used to extract the depot ID of a NSL object.
    /// </summary>
    /// <param name="objektnummer"></param>
    /// <returns></returns>
    public static string GetDepotId(this string objektnummer) {
        var segments = objektnummer.Split('-');

        // Only an identifier with exactly six dash-separated parts yields a depot ID, the third
        // part; anything else gives an empty string.
        if (segments.Length == 6) return segments[2];

        return "";
    }

    /// <summary>
    ///     Extension method that converts street name to its abbreviated form.
    /// </summary>
    /// <param name="street"></param>
    /// <returns></returns>
    public static string? ConvertStreetToAbbreviation(this string? street) {
        if (string.IsNullOrEmpty(street)) return street;

        // Only the first matching spelling is replaced; checks are case-sensitive, so "STRASSE" is
        // left unchanged.
        if (street.Contains("straße")) return street.Replace("straße", "str.");

        if (street.Contains("Straße")) return street.Replace("Straße", "Str.");

        if (street.Contains("strasse")) return street.Replace("strasse", "str.");

        if (street.Contains("Strasse")) return street.Replace("Strasse", "Str.");

        return street;
    }

    /// <summary>
    ///     Extension method that converts an abbreviation of a street name into its full form.
    /// </summary>
    /// <param name="abbreviation"></param>
    /// <returns></returns>
    public static string? ConvertAbbreviationOfStreetToFullForm(this string? abbreviation) {
        if (string.IsNullOrEmpty(abbreviation)) return abbreviation;

        // "Str." is checked before "str.", and only one of the two forms is expanded per call.
        if (abbreviation.Contains("Str.")) return abbreviation.Replace("Str.", "Straße");

        if (abbreviation.Contains("str.")) return abbreviation.Replace("str.", "straße");

        return abbreviation;
    }

    /// <summary>
    /// Extension method that removes diacritical marks from a string.
    /// </summary>
    /// <param name="text">The string to process.</param>
    /// <param name="culture">The language culture of the string, determines language-specific behavior.</param>
    /// <param name="preserveGermanCharacters">When true, retains certain German characters (like 'ß') even if diacritics removal is enabled.</param>
    /// <returns>A string with diacritics removed, respecting the specified language rules and options.</returns>
    public static string RemoveDiacriticalMarks(this string? text, CultureInfo? culture = null, bool preserveGermanCharacters = true) {
        // Null, empty or whitespace input is returned unchanged.
        if (string.IsNullOrWhiteSpace(text))
            return text!;

        // Ensure a valid culture is provided, falling back to the current culture if needed
        culture ??= CultureInfo.CurrentCulture;

        // If preserveGermanCharacters is false, replace 'ß' and 'ẞ' with "ss"
        if (!preserveGermanCharacters)
            text = text.Replace("ß", "ss").Replace("ẞ", "SS");

        // Determine language-specific character rules
        HashSet<char>? charactersToPreserve = null;
        // Preservation applies only when the culture's language code has an entry, so for a
        // non-German culture umlauts lose their marks.
        if (preserveGermanCharacters)
            LanguageSpecificCharacters.TryGetValue(culture.TwoLetterISOLanguageName, out charactersToPreserve);
        charactersToPreserve ??= [];

        // Replace characters to preserve with placeholder characters
        var placeholderMap = new Dictionary<char, char>();
        // Preserved characters are swapped for private-use code points so that FormD decomposition
        // does not strip their marks; these are restored afterwards.
        var placeholderIndex = 0xE000; // Unicode private use area
        foreach (var character in charactersToPreserve)
            placeholderMap[character] = (char)placeholderIndex++;

        // Apply placeholders to the text
        var placeholderText = new string(text.Select(item => placeholderMap.TryGetValue(item, out var placeholder) ? placeholder : item).ToArray());

        // Normalize and remove diacritical marks
        var normalizedText = new string(placeholderText.Normalize(NormalizationForm.FormD)
          .Where(item => CharUnicodeInfo.GetUnicodeCategory(item) != UnicodeCategory.NonSpacingMark)
          .ToArray());

        // Normalize back to standard form
        normalizedText = normalizedText.Normalize(NormalizationForm.FormC);

        // Revert placeholders back to original characters
        var reversePlaceholderMap = placeholderMap.ToDictionary(item => item.Value, kv => kv.Key);
        // Private-use characters already present in the input that collide with placeholders would
        // be turned into preserved characters here.
        return new string(normalizedText.Select(item => reversePlaceholderMap.TryGetValue(item, out var original) ? original : item).ToArray());
    }


    /// <summary>
    /// Compares the provided ISO2 country code to the ISO2 code of the specified culture.
    /// </summary>
    /// <param name="countryCode">The ISO2 country code to check.</param>
    /// <param name="culture">The culture to compare against.</param>
    /// <param name="ignoreCase">Indicates whether the comparison should be case-insensitive.</param>
    /// <returns>
    /// True if the provided ISO2 country code matches the ISO2 code of the culture; otherwise, false.
    /// </returns>
    public static bool IsSameIso2CodeOfCulture(this string countryCode, CultureInfo culture, bool ignoreCase = true) {
        // Compares against the region code of the culture, e.g. "AT" for de-AT. A neutral or the
        // invariant culture names no region, so no code matches it.
        if (string.IsNullOrWhiteSpace(countryCode) || culture == null)
            return false;

        var region = culture.IsNeutralCulture || string.IsNullOrEmpty(culture.Name) ? string.Empty : new RegionInfo(culture.Name).TwoLetterISORegionName;
        var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
        return string.Equals(countryCode.Trim(), region, comparison);
    }

    /// <summary>
    /// Determines whether the given ISO2 country code does NOT match the ISO2 code of the current culture.
    /// </summary>
    /// <param name="countryCode">The ISO2 country code to check.</param>
    /// <returns>
    /// True if the provided country code does not match the ISO2 code of the current culture; otherwise, false.
    /// </returns>
    public static bool IsForeignCountryCode(this string countryCode) =>
        !countryCode.IsSameIso2CodeOfCulture(CultureInfo.CurrentCulture);

    /// <summary>
    /// Converts a string to a valid house number format by optionally removing or adding leading zeros.
    /// </summary>
    /// <param name="value">The input string representing the house number. Can be null or empty.</param>
    /// <param name="houseNumberConversionType">Specifies whether to remove or add leading zeros, or leave as-is.</param>
    /// <returns>The modified string with adjusted leading zeros, or the original string if the input is null or empty.</returns>
    /// <remarks>
    /// - RemoveLeadingZeros: Removes leading zeros if present at the start of the string.
    /// - AddLeadingZeros: Pads the string with leading zeros until it's at least three characters long.
    /// </remarks>
    public static string? ConvertToValidHouseNumber(this string? value, HouseNumberConversionType houseNumberConversionType = HouseNumberConversionType.None) {
        // Null or empty input is returned unchanged, unlike the object overload, which throws on
        // null.
        if (string.IsNullOrEmpty(value))
            return value;

        // Convert the string to uppercase for standardized output
        value = value.ToUpper(CultureInfo.CurrentCulture);

        // Handle leading zeros according to the specified conversion type
        if (houseNumberConversionType == HouseNumberConversionType.RemoveLeadingZeros) {
            if (value.StartsWith("00"))
                value = value.Remove(0, 2);  // Remove two leading zeros if present
            else if (value.StartsWith("0"))
                value = value.Remove(0, 1);  // Remove one leading zero if present
        }

        // Example: "5" becomes "005"; "5B" first becomes "05B", then, as 'B' sorts after '9',
        // "005B".
        if (houseNumberConversionType == HouseNumberConversionType.AddLeadingZeros) {
            // Define a string with prefix zeros to ensure a minimum length
            var zeros = "000";

            // Add leading zeros so that the string is at least three characters long
            value = zeros[..Math.Max(0, 3 - value.Length)] + value;

            // Ensure the third character is a '0' and not higher than '9' by repeatedly adding zeros at the beginning
            while (value[2].CompareTo('9') > 0)
                value = "0" + value;
        }

        return value;
    }


/// <summary>
/// Input is trimmed before matching, but on no match or timeout the untrimmed input is returned
/// with an empty house number.
/// </summary>
public static (string Street, string HouseNumber) ExtractStreetAndHouseNumber(this string input) {
        if (string.IsNullOrWhiteSpace(input))
            return (input, string.Empty);

        try {
            var trimmedInput = input.Trim();
            var match = SplitStreetAndHouseNumberRegex.Match(trimmedInput);

            if (match.Success)
                return (match.Groups[1].Value, match.Groups[2].Value);
        } catch (RegexMatchTimeoutException) {
            return (input, string.Empty);
        }

        return (input, string.Empty);
    }
}
