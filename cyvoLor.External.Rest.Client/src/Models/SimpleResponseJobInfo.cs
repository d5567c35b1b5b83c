using System;
using System.Collections.Generic;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Simple response job info class
    /// </summary>
    public class SimpleResponseJobInfo
    {
        /// <summary>
        /// Starts empty so a response without jobs enumerates as zero items.
        /// </summary>
        public SimpleResponseJobInfo()
        {
            Jobs = new List<SimpleJobInfo>();     
        }
        public ICollection<SimpleJobInfo> Jobs { get; set; }
    }

    /// <summary>
    /// Simple response job info class with metadata
    /// </summary>
    public class SimpleResponseSearchJobInfo : SimpleResponseJobInfo
    {
        /// <summary>
        /// Null unless set.
        /// </summary>
        public SearchResult ResultMetadata { get; set; }
    }

    /// <summary>
    /// Simple job info with basic info about a job
    /// </summary>
    public class SimpleJobInfo
    {
        /// <summary>
        /// Unique customer number
        /// </summary>
        public string CustomerNumber { get; set; }
        /// <summary>
        /// Unique job Id
        /// </summary>
        public long JobId { get; set; }
        /// <summary>
        /// Status of the job
        /// </summary>
        public string JobStatus { get; set; }
        /// <summary>
        /// Actual job creation time
        /// </summary>
        public DateTime CreatedAt { get; set; }
        /// <summary>
        /// TOtal number of the documents within a job
        /// </summary>
        public int TotalDocumentsCount { get; set; }
    }
}
