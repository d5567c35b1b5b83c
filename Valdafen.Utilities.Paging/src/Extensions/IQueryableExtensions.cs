/*
 * Pages an Entity Framework Core query, awaiting the total count at once and handing back the
 * page's rows as an async stream that runs its own query when enumerated.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Valdafen.Utilities.Paging.Models;

namespace Valdafen.Utilities.Paging.Extensions
{
    public static class IQueryableExtensions
    {
        public static async Task<AsyncPaginatedModel<T>> PaginateAsync<T>(this IQueryable<T> collection, int page, int pageSize, CancellationToken cancellationToken = default, int maxPageSize = 50)
        {
            ArgumentNullException.ThrowIfNull(collection);

            // The capped size feeds both PageSize and the skip arithmetic below.
            if (pageSize > maxPageSize)
            {
                pageSize = maxPageSize;
            }

            // Counts the whole unpaged query, so TotalItems covers matches on every page.
            var totalItems = await collection.CountAsync(cancellationToken);

            return new AsyncPaginatedModel<T>
            {
                Page = page,
                PageSize = pageSize,
                Items = collection.Skip((page - 1) * pageSize).Take(pageSize).AsAsyncEnumerable(),
                TotalItems = totalItems
            };
        }
    }
}
