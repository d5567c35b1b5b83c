using System.Data;

namespace Valdafen.Utilities.Extensions;

/// <summary>
///     Represents the IQueryable extension class.
/// </summary>
public static class IQueryableExtensions {
    /// <summary>
    ///     Extension method that converts an <see cref="IQueryable{T}" /> to a <see cref="DataTable" />.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="query"></param>
    /// <returns></returns>
    public static DataTable ToDataTable<T>(this IQueryable<T> query) =>
        IEnumerableExtensions.ToDataTable(query.ToList());

    /// <summary>
    ///     Extension method that converts an <see cref="IQueryable{T}" /> to a <see cref="DataTable" /> asynchronously.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="query"></param>
    /// <returns></returns>
    public static Task<DataTable> ToDataTableAsync<T>(this IQueryable<T> query) =>
        query.ToList().ToDataTableAsync();

    /// <summary>
    ///     Extension method that paginates an <see cref="IQueryable{T}" /> by a given page number and page size.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="source"></param>
    /// <param name="pageNumber"></param>
    /// <param name="pageSize"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    public static IQueryable<T> TakePage<T>(this IQueryable<T> source, int pageNumber, int pageSize) {
        // pageNumber is 1-based: page 3 with size 20 skips 40 rows and takes the next 20.
        ArgumentNullException.ThrowIfNull(source);
        // Zero or negative page number or size throws instead of returning an empty page.
        ArgumentOutOfRangeException.ThrowIfNegativeOrZero(pageNumber);
        ArgumentOutOfRangeException.ThrowIfNegativeOrZero(pageSize);

        // Large values can overflow the int multiplication, since it is not checked.
        return source.Skip((pageNumber - 1) * pageSize).Take(pageSize);
    }
}
