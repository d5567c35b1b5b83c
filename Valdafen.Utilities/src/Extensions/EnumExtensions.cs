using System.ComponentModel;
using System.Reflection;

namespace Valdafen.Utilities.Extensions;

/// <summary>
///     Provides extension methods for <see cref="Enum" /> types.
/// </summary>
public static class EnumExtensions {
    /// <summary>
    ///     Returns the <see cref="DescriptionAttribute" /> of an enum value or falls back to the enum's string representation.
    /// </summary>
    /// <param name="value">The enum value to retrieve the description for.</param>
    /// <returns>
    ///     The <see cref="DescriptionAttribute" /> value if exists; otherwise, the name of the enum value as a string.
    /// </returns>
    public static string GetDescription(this Enum value) {
        // Combined flag values or undefined numbers give a name with no matching field, so
        // GetField returns null and the plain string is used.
        var field = value.GetType().GetField(value.ToString());

        if (field is null) return value.ToString();

        var attribute = field.GetCustomAttribute<DescriptionAttribute>();
        // A field without a DescriptionAttribute falls back to the enum name.
        return attribute?.Description ?? value.ToString();
    }
}
