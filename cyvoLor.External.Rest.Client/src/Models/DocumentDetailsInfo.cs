using System;
using System.Collections.Generic;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Document details info containing detailed information about a document
    /// </summary>
    public class DocumentDetailsInfo
    {
        /// <summary>
        /// Articles starts empty; AddressInformation stays null until set.
        /// </summary>
        public DocumentDetailsInfo()
        {
            Articles = new List<ArticleInfo>();
        }        
        /// <summary>
        /// Possible articles partial prices - document per document.
        /// </summary>
        public ICollection<ArticleInfo> Articles { get; set; }
        /// <summary>
        /// Part of the document which has an address data
        /// </summary>
        public AddressDocumentInfo AddressInformation { get; set; }
        /// <summary>
        /// Unique doc id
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
        /// Number of test'ed pages.
        /// </summary>
        public int NumberPagesLogical { get; set; }
        /// <summary>
        /// Number of pages - duplex or based on the paper size.
        /// </summary>
        public int NumberPagesPhysical { get; set; }
        /// <summary>
        /// Name of the document
        /// </summary>
        public string DocumentFileName { get; set; }
        /// <summary>
        /// Status of the document
        /// </summary>
        public string DocumentStatus { get; set; }
        /// <summary>
        /// Event which took place - created the current status
        /// </summary>
        public string LastEvent { get; set; }
        /// <summary>
        /// Time of that event on UTC
        /// </summary>
        public DateTime? TimestampLastEvent { get; set; }
        /// <summary>
        /// Shipment number / tracking event if tracked document
        /// </summary>
        public string ShipmentNumber { get; set; }
        /// <summary>
        /// Error code if some error take place - it is in the masterdata for each error code => error code description in English language.
        /// </summary>
        public string DocumentErrorCode { get; set; }
        /// <summary>
        /// Usefull if shipment number is in the document
        /// </summary>
        public string TrackingUrl { get; set; }
        /// <summary>
        /// Position of the document in the batch.
        /// </summary>
        public int PositionWithinBatch { get; set; }
        /// <summary>
        /// Number of documents in the batch or the job
        /// </summary>
        public int TotalNumberOfDocumentsInBatch { get; set; }
        /// <summary>
        /// Explanatory - in the case we have 20 logical pages, pages are in 2 documents with 10 pages - second document has this property - 
        /// which is 11 exact number of page within the source document.
        /// </summary>
        public int StartPageInDocument { get; set; }
        /// <summary>
        /// Unique id of the document from the source
        /// </summary>
        public long OriginalInputId { get; set; }
    }
}
