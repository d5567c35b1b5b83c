using System;
using System.Collections.Generic;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Job details info containg detailed information about a job
    /// </summary>
    public class JobDetailsInfo
    {
        /// <summary>
        /// Both collections start empty; Attributes has no initializer and stays null until set.
        /// </summary>
        public JobDetailsInfo()
        {
            Documents = new List<DocumentDetailsInfo>();
            JobFiles = new List<JobFileInfo>();
        }
        /// <summary>
        /// Documents components of a job
        /// </summary>
        public ICollection<DocumentDetailsInfo> Documents { get; set; }
        /// <summary>
        /// Input job files, a job is producing - within a pipeline
        /// </summary>
        public ICollection<JobFileInfo> JobFiles { get; set; }
        /// <summary>
        /// UniqueId
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Time and Date created on UTC
        /// </summary>
        public DateTime DateCreated { get; set; }
        /// <summary>
        /// Total price including VAT
        /// </summary>
        public decimal PriceBrutto { get; set; }
        /// <summary>
        /// Total price excluding VAT
        /// </summary>
        public decimal PriceNetto { get; set; }
        /// <summary>
        /// VAT value
        /// </summary>
        public decimal Vat { get; set; }
        /// <summary>
        /// Status of the job
        /// </summary>
        public string JobStatus { get; set; }
        /// <summary>
        /// Attributes provided within the request
        /// </summary>
        public Dictionary<string, string> Attributes { get; set; }
    }    
}
