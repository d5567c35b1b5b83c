namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Delete operation short response.
    /// </summary>
    public class DeleteShortResponse
    {
        /// <summary>
        /// Message 
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Unique id
        /// </summary>
        public long Id { get; set; }
    }
}
