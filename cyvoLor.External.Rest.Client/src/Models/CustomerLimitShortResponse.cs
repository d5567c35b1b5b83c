namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Basic customer limit info for one 1
    /// </summary>
    public class CustomerLimitShortResponse
    {
        /// <summary>
        /// Information
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Unique customer number
        /// </summary>
        public string CustomerNumber { get; set; }
    }
}
