/*
 * Cuts an in-memory sequence down to one page, returning its items with the page number, effective
 * page size and total count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valdafen.Utilities.Paging.Models;

namespace Valdafen.Utilities.Paging.Extensions
{
    public static class IEnumerableExtensions
    {
        public static PaginatedModel<T> Paginate<T>(this IEnumerable<T> collection, int page, int pageSize, int maxPageSize = 50)
        {
            ArgumentNullException.ThrowIfNull(collection);

            // Only an oversized request is reduced, so with the default cap 200 becomes 50.
            if (pageSize > maxPageSize)
            {
                pageSize = maxPageSize;
            }

            var totalItems = collection.Count();

            // Items stays deferred and enumerates the source again when read; page 3 of size 10
            // skips 20 and takes 10.
            return new PaginatedModel<T>
            {
                Page = page,
                PageSize = pageSize,
                Items = collection.Skip((page - 1) * pageSize).Take(pageSize),
                TotalItems = totalItems
            };
        }
    }
}
