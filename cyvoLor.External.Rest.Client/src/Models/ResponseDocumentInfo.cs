using System.Collections.Generic;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Response document info - used for document search.
    /// </summary>
    public class ResponseDocumentInfo
    {
        /// <summary>
        /// Starts empty so a response without documents enumerates as zero items.
        /// </summary>
        public ResponseDocumentInfo()
        {
            Documents= new List<DocumentDetailsInfo>();
        }
        public ICollection<DocumentDetailsInfo> Documents { get; set; }
    }
}
