using System.Collections;

namespace Valdafen.Utilities.Extensions;

/// <summary>
///     Represents the Type extension methods class.
/// </summary>
public static class TypeExtensions {
    /// <summary>
    ///     Extension method that indicates whether a type is a complex type or not.
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    public static bool IsComplexType(this Type type) {
        ArgumentNullException.ThrowIfNull(type);

        // Nullable<T> is judged by its underlying type, so int? counts as simple.
        if (Nullable.GetUnderlyingType(type) != null) type = Nullable.GetUnderlyingType(type);

        // Any struct not listed here, such as DateOnly, counts as complex.
        return !type.IsPrimitive && !type.IsEnum && type != typeof(string) && type != typeof(decimal)
               && type != typeof(TimeSpan) && type != typeof(Guid) && type != typeof(DateTimeOffset) &&
               type != typeof(DateTime);
    }

    /// <summary>
    ///     Extension method that indicates whether a type is a collection or not.
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    public static bool IsCollection(this Type type) {
        ArgumentNullException.ThrowIfNull(type);

        // String is excluded even though it implements IEnumerable.
        if (type == typeof(string)) return false;

        return typeof(IEnumerable).IsAssignableFrom(type)
               || typeof(ICollection).IsAssignableFrom(type)
               || type.IsArray;
    }
}
