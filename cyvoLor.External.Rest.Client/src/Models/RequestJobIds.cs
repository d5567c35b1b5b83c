using System.Collections.Generic;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// List of job ids without any additional parameters
    /// </summary>
    public class RequestJobIds
    {
        /// <summary>
        /// Ids starts empty; an empty list is still sent as a valid collection.
        /// </summary>
        public RequestJobIds()
        {
            Ids = new List<long>();
        }
        /// <summary>
        /// List of Ids
        /// </summary>
        public ICollection<long> Ids { get; set; }
    }

    /// <summary>
    /// List of job ids with a required job status
    /// </summary>
    public class RequestJobIdsForStatus : RequestJobIds
    {
        /// <summary>
        /// JOb status for update - example => mark job as closed after the 
        /// </summary>
        public string JobStatus { get; set; }
    }

    /// <summary>
    /// List of document ids without any additional parameters
    /// </summary>
    public class RequestDocsIds
    {
        /// <summary>
        /// Ids starts empty; an empty list is still sent as a valid collection.
        /// </summary>
        public RequestDocsIds()
        {
            Ids = new List<long>();
        }
        /// <summary>
        /// List of ids
        /// </summary>
        public ICollection<long> Ids { get; set; }
    }


    /// <summary>
    /// List of ids for changing owner => client which is ordering the service
    /// </summary>
    public class RequestJobIdsChangeOwner
    {
        /// <summary>
        /// JobIds starts empty; the two customer numbers stay null until set.
        /// </summary>
        public RequestJobIdsChangeOwner()
        {
            JobIds = new List<long>();
        }
        /// <summary>
        /// List of ids
        /// </summary>
        public ICollection<long> JobIds { get; set; }
        /// <summary>
        /// Old owner
        /// </summary>
        public string OldCustomerNumber { get; set; } // from
        /// <summary>
        /// New owner
        /// </summary>
        public string NewCustomerNumber { get; set; } // to
    }

}
