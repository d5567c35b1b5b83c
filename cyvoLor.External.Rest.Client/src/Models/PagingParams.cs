namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Paging params used for search
    /// </summary>
    public class PagingParams
    {
        /// <summary>
        /// Page number - 1 based => 1, 2, 3 ...
        /// </summary>
        public int PageNumber { get; set; }
        /// <summary>
        /// Page size - default is 200
        /// </summary>
        public int PageSize { get; set; }        
    }
}
