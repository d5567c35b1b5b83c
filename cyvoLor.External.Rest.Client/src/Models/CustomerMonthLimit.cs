using System.Collections.Generic;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Monthly limit for a customer.
    /// </summary>
    public class CustomerMonthLimit
    {
        /// <summary>
        /// Unique customer number
        /// </summary>
        public string CustomerNumber { get; set; }
        /// <summary>
        /// Limit budget - each month when one job has total price higher that this value - mail is sent to version email and in case of blocking - page 424 is sent
        /// within a response.
        /// </summary>
        public decimal? MaxDocumentBudget { get; set; }
        /// <summary>
        /// Limit document count - maximal number of documents which is alowed by month - above, the email is sent and blocking.
        /// </summary>
        public int? MaxDocumentCount { get; set; }
        /// <summary>
        /// If or condition must be used - true, in other case and
        /// </summary>
        public bool UseOrCondition { get; set; } = true;
        /// <summary>
        /// Set if blocking of office is needed
        /// </summary>
        public bool EnforceBlockingOnLimit { get; set; } = true;
        /// <summary>
        /// List of emails to be notified
        /// </summary>
        public List<string> NotificationEmails { get; set; } = new List<string>();
    }
}
