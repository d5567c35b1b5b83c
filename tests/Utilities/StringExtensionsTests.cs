/*
 * Tests the German address and text helpers: house-number splitting and padding, street
 * abbreviations, depot ids, accent removal and country-code matching.
 */
using System.Globalization;
using Valdafen.Utilities.Enums;
using Valdafen.Utilities.Extensions;

namespace RenneLin.Desktop.Tests.Utilities;

public class StringExtensionsTests
{
    /// <summary>
    /// Only the last number starts the house number, so "17." stays in the street, and ranges and
    /// slashes stay in the number. Without any number, the input returns untouched, spaces
    /// included, and the number is empty.
    /// </summary>
    [Theory]
    [InlineData(" Hauptstraße 12a ", "Hauptstraße", "12a")]
    [InlineData("Straße des 17. Juni 4-6", "Straße des 17. Juni", "4-6")]
    [InlineData("Am Ring 5/1", "Am Ring", "5/1")]
    [InlineData(" Marktplatz ", " Marktplatz ", "")]
    public void ExtractStreetAndHouseNumber_SplitsAtTheLastNumber(string input, string street, string number)
    {
        Assert.Equal((street, number), input.ExtractStreetAndHouseNumber());
    }

    /// <summary>
    /// Padding fills the digits to three places and upper-cases a letter suffix, so "5b" becomes
    /// "005B". Longer numbers stay as they are, and None leaves the value unchanged.
    /// </summary>
    [Theory]
    [InlineData("5", HouseNumberConversionType.AddLeadingZeros, "005")]
    [InlineData("5b", HouseNumberConversionType.AddLeadingZeros, "005B")]
    [InlineData("12A", HouseNumberConversionType.AddLeadingZeros, "012A")]
    [InlineData("1234", HouseNumberConversionType.AddLeadingZeros, "1234")]
    [InlineData("007", HouseNumberConversionType.RemoveLeadingZeros, "7")]
    [InlineData("012a", HouseNumberConversionType.RemoveLeadingZeros, "12A")]
    [InlineData("07", HouseNumberConversionType.None, "07")]
    public void ConvertToValidHouseNumber_AdjustsLeadingZeros(string value, HouseNumberConversionType type, string expected)
    {
        Assert.Equal(expected, value.ConvertToValidHouseNumber(type));
        Assert.Equal(expected, ((object)value).ConvertToValidHouseNumber(type));
    }

    [Theory]
    [InlineData("Hauptstraße 1", "Hauptstr. 1")]
    [InlineData("Berliner Strasse 1", "Berliner Str. 1")]
    [InlineData("BERLINER STRASSE 1", "BERLINER STRASSE 1")]
    public void StreetAbbreviation_RoundTrips(string street, string abbreviation)
    {
        Assert.Equal(abbreviation, street.ConvertStreetToAbbreviation());
        // Expanding always yields "Straße", so the expected full form replaces "sse". An
        // upper-case STRASSE is not abbreviated and is skipped.
        if (street != abbreviation)
            Assert.Equal(street.Replace("sse", "ße"), abbreviation.ConvertAbbreviationOfStreetToFullForm());
    }

    /// <summary>
    /// The depot id is the third dash-separated part of a six-part number; with five parts it is
    /// empty.
    /// </summary>
    [Theory]
    [InlineData("NSL-01-4711-A-B-C", "4711")]
    [InlineData("NSL-01-4711-A-B", "")]
    public void GetDepotId_TakesTheThirdOfSixParts(string objectNumber, string depot)
    {
        Assert.Equal(depot, objectNumber.GetDepotId());
    }

    /// <summary>
    /// ü is kept only for a German culture with keepGerman set. ß survives when keepGerman is true
    /// and becomes "ss" when it is false.
    /// </summary>
    [Theory]
    [InlineData("de-DE", true, "Crème Müller Straße", "Creme Müller Straße")]
    [InlineData("en-US", true, "Crème Müller Straße", "Creme Muller Straße")]
    [InlineData("de-DE", false, "Crème Müller Straße", "Creme Muller Strasse")]
    public void RemoveDiacriticalMarks_KeepsGermanLettersOnlyForGerman(string culture, bool keepGerman, string text, string expected)
    {
        Assert.Equal(expected, text.RemoveDiacriticalMarks(new CultureInfo(culture), keepGerman));
    }

    /// <summary>
    /// Codes are trimmed and matched case-insensitively against the culture's region, so "de" does
    /// not match de-AT.
    /// </summary>
    [Theory]
    [InlineData("AT", "de-AT", true)]
    [InlineData("de", "de-AT", false)]
    [InlineData(" us ", "en-US", true)]
    public void CountryCode_IsComparedWithTheRegionOfTheCulture(string countryCode, string culture, bool same)
    {
        Assert.Equal(same, countryCode.IsSameIso2CodeOfCulture(new CultureInfo(culture)));
    }
}
