using System.Collections.Generic;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Response job info class - used for search
    /// </summary>
    public class ResponseJobInfoOld
    {
        /// <summary>
        /// ResponseDetails starts empty; RequestInfo and ResultMetadata stay null until set.
        /// </summary>
        public ResponseJobInfoOld()
        {
            ResponseDetails = new List<JobInfo>();
        }
        /// <summary>
        /// Carries the search criteria back with the results.
        /// </summary>
        public RequestJobInfo RequestInfo { get; set; }
        public ICollection<JobInfo> ResponseDetails { get; set; }
        /// <summary>
        /// TotalCount is the total number of hits for the query, which can be larger than the count
        /// on the returned page.
        /// </summary>
        public SearchResult ResultMetadata { get; set; }
    }

    /// <summary>
    /// Job info with key properties - search
    /// </summary>
    public class JobInfo
    {
        /// <summary>
        /// Documents must not be null, because TotalDocumentsCount reads Documents.Count directly
        /// and would throw.
        /// </summary>
        public JobInfo()
        {
            Documents= new List<DocumentInfo>();
        }
        /// <summary>
        /// UniqueId
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Time of creation on UTC in unixtime format
        /// </summary>
        public long DateCreatedUnix { get; set; }
        /// <summary>
        /// Price including VAT
        /// </summary>
        public decimal PriceBrutto { get; set; }
        /// <summary>
        /// Price excluding VAT
        /// </summary>
        public decimal PriceNetto { get; set; }
        /// <summary>
        /// VAT value
        /// </summary>
        public decimal Vat { get; set; }
        /// <summary>
        /// Status
        /// </summary>
        public string JobStatus { get; set; }        
        /// <summary>
        /// Number of the documents within a job
        /// </summary>
        public int TotalDocumentsCount => Documents.Count;
        /// <summary>
        /// Docs details info
        /// </summary>
        public ICollection<DocumentInfo> Documents { get; set; }
        /// <summary>
        /// Code of message - from masterdata - like in document
        /// </summary>
        public string StatusCodeMessage { get; set; }
        /// <summary>
        /// Status information
        /// </summary>
        public string StatusCodeMessageInfo { get; set; }
    }

    /// <summary>
    /// Document info - key features - document search 
    /// </summary>
    public class DocumentInfo
    {
        /// <summary>
        /// Articles starts empty. Unlike DocumentDetailsInfo, this type stores its time as a long
        /// in Unix milliseconds, and its address property is spelled AdressInformation, which is
        /// the name used on the wire.
        /// </summary>
        public DocumentInfo()
        {
            Articles = new List<ArticleInfo>();
        }

        /// <summary>
        /// Unique id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Price including VAT
        /// </summary>
        public decimal PriceBrutto { get; set; }
        /// <summary>
        /// Price excluding VAT
        /// </summary>
        public decimal PriceNetto { get; set; }
        /// <summary>
        /// VAT value
        /// </summary>
        public decimal Vat { get; set; }
        /// <summary>
        /// Number of separated pages
        /// </summary>
        public int NumberPagesLogical { get; set; }
        /// <summary>
        /// Page number included in document
        /// </summary>
        public int NumberPagesPhysical { get; set; }
        /// <summary>
        /// Is duplex
        /// </summary>
        public bool IsDuplex { get; set; }
        /// <summary>
        /// Is color
        /// </summary>
        public bool IsColor { get; set; }
        /// <summary>
        /// Document name
        /// </summary>
        public string DocumentFileName { get; set; }
        /// <summary>
        /// Document status code - masterdata
        /// </summary>
        public string DocumentStatus { get; set; }        
        /// <summary>
        /// Last event - masterdata
        /// </summary>
        public string LastEvent { get; set; }
        /// <summary>
        /// Which shipment type was letter sent with
        /// </summary>
        public string ShipmentType { get; set; }
        /// <summary>
        /// Is a document a tracking document
        /// </summary>
        public bool IsTracking { get; set; }
        /// <summary>
        /// is a document tracking document
        /// </summary>
        public string ShipmentNumber { get; set; }
        /// <summary>
        /// Error code if some took place
        /// </summary>
        public string DocumentErrorCode { get; set; }
        /// <summary>
        /// Time of the event - last event - unix time milliseconds
        /// </summary>
        public long TimeStampLastEvent { get; set; }
        /// <summary>
        /// Individual prices for document
        /// </summary>
        public ICollection<ArticleInfo> Articles { get; set; }
        /// <summary>
        /// Address information if address in the document is extracted
        /// </summary>
        public AddressDocumentInfo AdressInformation { get; set; }
    }
    /// <summary>
    /// Search result generic class
    /// </summary>
    public class SearchResult
    {        
        /// <summary>
        /// Total number of hit within the search query
        /// </summary>
        public int TotalCount { get; set; }
    }
}
