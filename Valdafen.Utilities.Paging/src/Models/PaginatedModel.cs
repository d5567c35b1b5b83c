using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Valdafen.Utilities.Paging.Models
{
    /// <summary>
    /// In-memory twin of <see cref="AsyncPaginatedModel{T}"/>: Items is the already selected page.
    /// </summary>
    public sealed class PaginatedModel<T>
    {
        [JsonPropertyName("page")]
        public required int Page { get; set; }

        [JsonPropertyName("pageSize")]
        public required int PageSize { get; set; }

        [JsonPropertyName("items")]
        public required IEnumerable<T> Items { get; set; }

        [JsonPropertyName("totalItems")]
        public required int TotalItems { get; set; }
    }
}
