using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace Valdafen.Utilities.Extensions;

/// <summary>
///     Represents the property info extension methods class.
/// </summary>
public static class PropertyInfoExtensions {
    /// <summary>
    ///     Extension method that tries to retrieve the underlying type of a given <see cref="PropertyInfo" />.
    /// </summary>
    /// <param name="propertyInfo"></param>
    /// <param name="underlyingType"></param>
    /// <returns></returns>
    public static bool TryGetUnderlyingType(this PropertyInfo propertyInfo,
      [NotNullWhen(true)] out Type? underlyingType) {
        // Only Nullable<T> value types count; nullable reference annotations are not visible
        // through PropertyType.
        if (propertyInfo.IsNullable()) {
            underlyingType = Nullable.GetUnderlyingType(propertyInfo.PropertyType);

            if (underlyingType != null)
                return true;
        }

        underlyingType = null;
        return false;
    }

    /// <summary>
    ///     Extension method that indicates whether a property is nullable.
    /// </summary>
    /// <param name="propertyInfo"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    public static bool IsNullable(this PropertyInfo propertyInfo) {
        ArgumentNullException.ThrowIfNull(propertyInfo);

        // True only for Nullable<T>; reference types return false even though they can hold null.
        if (propertyInfo.PropertyType.IsGenericType &&
            propertyInfo.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>)) return true;

        return false;
    }
}
