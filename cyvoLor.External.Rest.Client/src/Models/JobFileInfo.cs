using System.Collections.Generic;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Job file info containing its information such as attachments or customer attributes.
    /// </summary>
    public class JobFileInfo
    {
        /// <summary>
        /// Attachments starts empty so it can be added to at once. It holds JobFileInfo items, so
        /// an attachment can itself list attachments to any depth.
        /// </summary>
        public JobFileInfo()
        {
            // CustomerAttributes has no initializer and stays null until set, unlike Attachments.
            Attachments = new List<JobFileInfo>();
        }
        /// <summary>
        /// Unique id of a job
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// File name
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// Part of the name of the file - must be alphabetic characters and underscore
        /// </summary>
        public string FileType { get; set; }
        /// <summary>
        /// For kind of the responses this field contains a list of files which have are attached to this file
        /// </summary>
        public ICollection<JobFileInfo> Attachments { get; set; }
        /// <summary>
        /// Textmark - serves as an info about the file - spedific for some of the request
        /// </summary>
        public string TextMark { get; set; }
        /// <summary>
        /// How many pages per document is planned, optional => for creation of the orders
        /// </summary>
        public int? NumberOfPagesPerDocument { get; set; }
        /// <summary>
        /// Customer attributes ( optional )
        /// </summary>
        public Dictionary<string, string> CustomerAttributes { get; set; }
        /// <summary>
        /// Reference of the customer sender - for the orders where it is needed
        /// </summary>
        public string ReferenceSenderCustomer { get; set; }
        /// <summary>
        /// Reference of the customer branch - for the orders where it is needed
        /// </summary>
        public string ReferenceSenderCustomerBranch { get; set; }
        /// <summary>
        /// Reference of the customer user - for the orders where it is needed
        /// </summary>
        public string ReferenceSenderCustomerUser { get; set; }
    }
}
