using System.Data;
using System.Globalization;
using System.Reflection;

using Valdafen.Utilities.Enums;

namespace Valdafen.Utilities.Extensions;

/// <summary>
///     Represents the class containing object extension methods.
/// </summary>
public static class ObjectExtensions {
    /// <summary>
    ///     Extension method that is used to convert an object to a <see cref="DataTable" />.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    /// <param name="complexTypeAsColumn"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    public static DataTable ToDataTable<T>(this T obj, bool complexTypeAsColumn = false) {
        // Builds a single-row table; with complexTypeAsColumn, nested public properties become
        // columns prefixed by their path, e.g. Address_Street.
        ArgumentNullException.ThrowIfNull(obj);

        var dt = new DataTable();
        var props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
        var alreadyIteratedTypes = new List<Type>();

        foreach (var prop in props)
            if (complexTypeAsColumn && TypeExtensions.IsComplexType(prop.PropertyType)) {
                // The root type is recorded so that a nested property of the same type is not
                // expanded again, which stops endless recursion on self-referencing types.
                alreadyIteratedTypes.Add(typeof(T));
                AddComplexTypeAsColumns(ref dt, ref alreadyIteratedTypes, prop.PropertyType, prop.GetValue(obj),
                  prop.Name + '_');
            } else {
                AddProperty(ref dt, prop, obj);
            }

        return dt;
    }

    private static void AddComplexTypeAsColumns(ref DataTable table, ref List<Type> AlreadyIteratedTypes, Type type,
      object? obj, string prefix = "") {
        // if the Type is a collection skip
        if (type.IsCollection())
            return;

        // Each complex type is expanded at most once per table, so a second property of an already
        // seen type adds no columns.
        if (AlreadyIteratedTypes.Contains(type))
            return;
        AlreadyIteratedTypes.Add(type);

        foreach (var prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            if (TypeExtensions.IsComplexType(prop.PropertyType))
                AddComplexTypeAsColumns(ref table, ref AlreadyIteratedTypes, prop.PropertyType,
                  obj == null ? null : prop.GetValue(obj), prefix + prop.Name + '_');
            else
                AddProperty(ref table, prop, obj, prefix);
    }

    /// <summary>
    /// Every value is written into the one shared first row, which is created on the first non-null
    /// object.
    /// </summary>
    private static void AddProperty(ref DataTable table, PropertyInfo property, object? obj, string prefix = "") {
        var columnName = prefix + property.Name;

        // Add column if it doesn't exist yet
        if (!table.Columns.Contains(columnName)) {
            if (property.TryGetUnderlyingType(out var underLyingType))
                table.Columns.Add(columnName, underLyingType);
            else
                table.Columns.Add(columnName, property.PropertyType);
        }

        if (obj != null) {
            var row = table.Rows.Count > 0 ? table.Rows[0] : table.NewRow();
            // Null values are stored as DBNull, since DataRow does not accept null.
            row[columnName] = property.GetValue(obj) ?? DBNull.Value;

            if (table.Rows.Count == 0) table.Rows.Add(row);
        }
    }

    /// <summary>
    ///     Extension method that converts an object of type <see cref="string" /> (or an object that is of type
    ///     <see cref="object.ToString" />) to a valid house number.
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="houseNumberConversionType"></param>
    /// <returns></returns>
    public static string? ConvertToValidHouseNumber(this object? obj,
      HouseNumberConversionType houseNumberConversionType = HouseNumberConversionType.None) {
        // Null input throws here, unlike the string overload, which returns null.
        ArgumentNullException.ThrowIfNull(obj);

        var objectAsString = obj?.ToString();
        ArgumentNullException.ThrowIfNull(objectAsString);

        objectAsString = objectAsString.ToUpper(CultureInfo.CurrentCulture);

        // Remove leading "00"
        if (houseNumberConversionType == HouseNumberConversionType.RemoveLeadingZeros)
            if (objectAsString.StartsWith("00"))
                objectAsString = objectAsString.Remove(0, 2);
            else if (objectAsString.StartsWith("0"))
                objectAsString = objectAsString.Remove(0, 1);

        if (houseNumberConversionType == HouseNumberConversionType.AddLeadingZeros) {
            // Pads to three characters, e.g. "7" becomes "007" and "12A" becomes "012A"; while the third
            // character sorts after '9', such as a letter in "7A" → "07A", another zero is
            // prepended until "007A".
            var zeros = "000";

            objectAsString = zeros[..Math.Max(0, 3 - objectAsString.Length)] + objectAsString;
            while (objectAsString[2].CompareTo('9') > 0) objectAsString = "0" + objectAsString;
        }

        return objectAsString;
    }
}
