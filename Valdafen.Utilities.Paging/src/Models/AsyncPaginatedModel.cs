/*
 * Carries one page of results under camel-case JSON names, with Items as an async stream that can
 * be read while serializing.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Valdafen.Utilities.Paging.Models
{
    public sealed class AsyncPaginatedModel<T>
    {
        [JsonPropertyName("page")]
        public required int Page { get; set; }

        [JsonPropertyName("pageSize")]
        public required int PageSize { get; set; }

        [JsonPropertyName("items")]
        public required IAsyncEnumerable<T> Items { get; set; }

        /// <summary>
        /// Counts all matches across pages, not just those in Items.
        /// </summary>
        [JsonPropertyName("totalItems")]
        public required int TotalItems { get; set; }
    }
}
