using System.Data;
using System.Reflection;

namespace Valdafen.Utilities.Extensions;

/// <summary>
///     Represents the Ienumerable extension methods class.
/// </summary>
public static class IEnumerableExtensions {
    /// <summary>
    ///     Extension method that converts an <see cref="IEnumerable{T}" /> to a <see cref="DataTable" />.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="items"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    public static DataTable ToDataTable<T>(this IEnumerable<T> items) {
        // Column types come from the public properties of T, with Nullable<X> stored as X because
        // DataTable columns cannot hold Nullable types.
        ArgumentNullException.ThrowIfNull(items);

        var dataTable = new DataTable();
        var properties = typeof(T).GetProperties();

        foreach (var prop in properties)
            if (prop.TryGetUnderlyingType(out var underLyingType))
                dataTable.Columns.Add(prop.Name, underLyingType);
            else
                dataTable.Columns.Add(prop.Name, prop.PropertyType);

        foreach (var item in items) {
            var row = dataTable.NewRow();
            // A DataRow takes no null, so null property values are stored as DBNull.
            foreach (var prop in properties) row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;

            dataTable.Rows.Add(row);
        }

        return dataTable;
    }

    /// <summary>
    ///     Extension method that converts an <see cref="IEnumerable{T}" /> to a <see cref="DataTable" /> asynchronously.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="items"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    public static Task<DataTable> ToDataTableAsync<T>(this IEnumerable<T> items) {
        // Runs synchronously and wraps the result in a completed task, so no work happens off the
        // calling thread.
        ArgumentNullException.ThrowIfNull(items);

        var dataTable = new DataTable();
        var properties = typeof(T).GetProperties();

        foreach (var prop in properties)
            if (prop.TryGetUnderlyingType(out var underLyingType))
                dataTable.Columns.Add(prop.Name, underLyingType);
            else
                dataTable.Columns.Add(prop.Name, prop.PropertyType);

        foreach (var item in items) {
            var row = dataTable.NewRow();
            foreach (var prop in properties) row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;

            dataTable.Rows.Add(row);
        }

        // The table is fully built before the task is returned.
        return Task.FromResult(dataTable);
    }
}
