using System.Collections.Generic;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Response job info which is used for search
    /// </summary>
    public class ResponseJobInfo
    {
        /// <summary>
        /// Starts empty so a response without jobs enumerates as zero items.
        /// </summary>
        public ResponseJobInfo()
        {
            Jobs = new List<JobDetailsInfo>();            
        }
        public ICollection<JobDetailsInfo> Jobs { get; set; }        
    }
}
