using System.Threading;
using System.Threading.Tasks;
using cyvoLor.External.Rest.Client.Models;

namespace cyvoLor.External.Rest.Client
{
    /// <summary>
    /// Search for documents functionality
    /// </summary>
    public interface IDocProcessingService
    {
        /// <summary>
        /// Search for basic document details based on some criteria - customer number, date from, to, status, file name, status(OCR)
        /// - new, queued, processed, error
        /// </summary>
        /// <param name="token">authorization token</param>
        /// <param name="requestDocInfo">Search criteria</param>        
        /// <returns>Responset data structure as a collection of job details</returns>
        ResponseJobInfo SearchDocDetails(string token, RequestDocInfo requestDocInfo);
        /// <summary>
        /// Document details for a single document id
        /// </summary>
        /// <param name="token">authorization token</param>
        /// <param name="docId">Id of a document</param>        
        /// <returns>Responset data structure as a collection of document details</returns>
        ResponseDocumentInfo GetDocumentDetailsById(string token, long docId);
        /// <summary>
        /// Events which took place during processing of a document
        /// </summary>
        /// <param name="token">authorization token</param>
        /// <param name="docId">Id of a document</param>        
        /// <returns>Responset data structure as a collection of document events</returns>
        DocumentEventsResponse GetDocumentEventsById(string token, long docId);
        /// <summary>
        /// Generated PDF file of fixed size
        /// </summary>
        /// <param name="token">authorization token</param>
        /// <param name="docId">Id of a document</param>        
        /// <returns>Responset data structure as a file info</returns>
        FileResponseInfo GetDocumentGeneratedPDFFile(string token, long docId);
        /// <summary>
        /// PDF file of PDF mark page on the first page of a document
        /// </summary>
        /// <param name="token">authorization token</param>
        /// <param name="docId">Id of a document</param>        
        /// <returns>Responset data structure as a file info</returns>
        FileResponseInfo GetDocumentFileWithMark(string token, long docId);
        /// <summary>
        /// User will never processed it
        /// </summary>
        /// <param name="token">authorization token</param>
        /// <param name="requestDocInfo">Request defining criteria - ids</param>
        /// <returns>Responset data structure as a collection of document details</returns>
        ResponseDocumentInfo MarkDocsUserIgnored(string token, RequestDocsIds requestDocInfo);
        /// <summary>
        /// Mark documents for deletion - be careful
        /// </summary>
        /// <param name="token">authorization token</param>
        /// <param name="requestDocInfo">Request defining criteria - ids</param>
        /// <returns>Responset data structure as a collection of document details</returns>
        ResponseDocumentInfo MarkDocsUserDeleted(string token, RequestDocsIds requestDocInfo);

        /// <summary>
        /// Search for basic document details based on some criteria - customer number, date from, to, status, file name, status(OCR)
        /// - new, queued, processed, error
        /// </summary>
        /// <param name="token">authorization token</param>
        /// <param name="requestDocInfo">Search criteria</param>        
        /// <returns>Responset data structure as a collection of job details</returns>
        Task<ResponseJobInfo> SearchDocDetailsAsync(string token, RequestDocInfo requestDocInfo, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Document details for a single document id - async
        /// </summary>
        /// <param name="token">authorization token</param>
        /// <param name="docId">Id of a document</param>        
        /// <returns>Responset data structure as a collection of document details</returns>
        Task<ResponseDocumentInfo> GetDocumentDetailsByIdAsync(string token, long docId, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Events which took place during processing of a document - async
        /// </summary>
        /// <param name="token">authorization token</param>
        /// <param name="docId">Id of a document</param>        
        /// <returns>Responset data structure as a collection of document events</returns>
        Task<DocumentEventsResponse> GetDocumentEventsByIdAsync(string token, long docId, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Generated PDF file of fixed size
        /// </summary>
        /// <param name="token">authorization token</param>
        /// <param name="docId">Id of a document</param>        
        /// <returns>Responset data structure as a file info</returns>
        Task<FileResponseInfo> GetDocumentGeneratedPDFFileAsync(string token, long docId, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// PDF file of PDF mark page on the first page of a document
        /// </summary>
        /// <param name="token">authorization token</param>
        /// <param name="docId">Id of a document</param>        
        /// <returns>Responset data structure as a file info</returns>
        Task<FileResponseInfo> GetDocumentFileWithMarkAsync(string token, long docId, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// User will never processed it
        /// </summary>
        /// <param name="token">authorization token</param>
        /// <param name="requestDocInfo">Request defining criteria - ids</param>
        /// <returns>Responset data structure as a collection of document details</returns>        
        Task<ResponseDocumentInfo> MarkDocsUserIgnoredAsync(string token, RequestDocsIds requestDocInfo, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Mark documents for deletion - be careful - async
        /// </summary>
        /// <param name="token">authorization token</param>
        /// <param name="requestDocInfo">Request defining criteria - ids</param>
        /// <returns>Responset data structure as a collection of document details</returns>
        Task<ResponseDocumentInfo> MarkDocsUserDeletedAsync(string token, RequestDocsIds requestDocInfo, CancellationToken cancellationToken = default(CancellationToken));
    }
}
