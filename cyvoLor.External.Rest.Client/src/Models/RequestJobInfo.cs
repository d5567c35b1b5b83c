using System;
using System.Collections.Generic;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Base search class - for job search.
    /// </summary>
    public class BaseSearchClass
    {
        /// <summary>
        /// Each search starts on the first page with 200 rows, matching the 1-based PageNumber and
        /// the stated default size; replacing Paging with null drops these defaults.
        /// </summary>
        public BaseSearchClass()
        {            
            Paging = new PagingParams { PageNumber = 1, PageSize = 200 };
        }
        /// <summary>
        /// DateFrom and DateTo have no defaults and start as DateTime.MinValue, so a search that
        /// leaves them unset sends that value.
        /// </summary>
        public string CustomerNumber { get; set; }
        /// <summary>
        /// Exact date to search from
        /// </summary>
        public DateTime DateFrom { get; set; }
        /// <summary>
        /// Exact date to search to
        /// </summary>
        public DateTime DateTo { get; set; }
        /// <summary>
        /// Parameters defining paging portion for a request
        /// </summary>
        public PagingParams Paging { get; set; }
    }
    /// <summary>
    /// Parameters for searching a job
    /// </summary>
    public class RequestJobInfo: BaseSearchClass
    {
        /// <summary>
        /// An empty status list is sent as an empty collection, not null; whether the service reads
        /// that as no filter is decided on its side.
        /// </summary>
        public RequestJobInfo()
        {
            JobStatus = new List<string>();            
        }
        /// <summary>
        /// Status of if a job - collection of strings defined in the masterdata
        /// </summary>
        public ICollection<string> JobStatus { get; set; }        
    }

    /// <summary>
    /// Parameters for searching a document
    /// </summary>
    public class RequestDocInfo : BaseSearchClass
    {
        /// <summary>
        /// DocumentStatus starts empty for the same reason; IsTracking is nullable so that null can
        /// stand apart from false.
        /// </summary>
        public RequestDocInfo()
        {
            DocumentStatus = new List<string>();
        }
        /// <summary>
        /// Statuses for a document
        /// </summary>
        public ICollection<string> DocumentStatus { get; set; }
        /// <summary>
        /// Event taken places such as end - postal service termination of a letter
        /// </summary>
        public string DocumentEvent { get; set; }
        /// <summary>
        /// Name of a document - exact match
        /// </summary>
        public string DocumentFileName { get; set; }
        /// <summary>
        /// Is it a tracking document
        /// </summary>
        public bool? IsTracking { get; set; }
    }
}
