/*
 * Declares the contract for a client that manages processing jobs: creating them, adding files,
 * starting them, reading and changing their attributes, searching, deleting and changing the
 * status of several jobs at once. Every operation appears twice, as a blocking form and as a
 * Task-returning form ending in Async. The Async form has the same parameters plus an optional
 * CancellationToken. Each method takes the token string as its first argument, so the contract
 * itself holds no credential between calls. Methods that act on an existing job take its jobId as
 * a long, while the CreateStart methods take one request object and no id.
 */
using cyvoLor.External.Rest.Client.Models;

namespace cyvoLor.External.Rest.Client;

public interface IJobProcessingService
{
    #region Synchronic Methods
    /// <summary>
    /// Unlike the Add and Commit methods below, this takes no jobId; ChangeJobAttributes reuses the
    /// same RequestProcessInfo type.
    /// </summary>
    ResponseJobInfo CreateProcess(string token, RequestProcessInfo requestProcess);
    /// <summary>
    /// Takes a StartProcessInfo for a job named by jobId, keeping the commit step separate from
    /// creation and from the calls that add files.
    /// </summary>
    ResponseJobInfo CommitProcess(string token, long jobId, StartProcessInfo requestProcessInfo);
    /// <summary>
    /// The three Add methods for process files differ only in their request type: a plain file, a
    /// file split on fixed pages, or a file split on a mark.
    /// </summary>
    ResponseJobInfo AddSingleFileToProcess(string token, long jobId, RequestProcessSimpleFileInfo requestJobInfo);
    ResponseJobInfo AddSplitOnFixedPageFileToProcess(string token, long jobId, RequestProcessSplitOnFixedPageFileInfo requestJobInfo);
    ResponseJobInfo AddSplitOnMarkFileToProcess(string token, long jobId, RequestProcessSplitOnMarkFileInfo requestJobInfo);
    /// <summary>
    /// Attachments use the plainer RequestSimpleFileInfo rather than a RequestProcess type; the
    /// AndFile variant below also takes a fileId alongside the jobId.
    /// </summary>
    ResponseJobInfo AddAtachmentFileToProcess(string token, long jobId, RequestSimpleFileInfo requestJobInfo);
    ResponseJobInfo AddAtachmentFileToProcessAndFile(string token, long jobId, long fileId, RequestSimpleFileInfo requestJobInfo);
    /// <summary>
    /// The CreateStart methods create and start a job in one call with no jobId; the split forms
    /// take request types named WithAttachments, unlike their Add counterparts.
    /// </summary>
    ResponseJobInfo CreateStartSingleFileProcess(string token, RequestProcessSimpleFileInfo requestJobInfo);
    ResponseJobInfo CreateStartSplitOnFixedPagesFileProcess(string token, RequestProcessSplitOnFixedPageWithAttachmentsFileInfo requestJobInfo);
    ResponseJobInfo CreateStartSplitOnMarkFileProcess(string token, RequestProcessSplitOnMarkWithAttachmentsFileInfo requestJobInfo);
    ResponseJobInfo GetJobDetailsById(string token, long jobId);
    /// <summary>
    /// Returns the same JobAttributesResponse type that ChangeJobAttributes returns.
    /// </summary>
    JobAttributesResponse GetJobsCustomerAttributes(string token, long jobId);
    JobAttributesResponse ChangeJobAttributes(string token, long jobId, RequestProcessInfo requestProcess);
    /// <summary>
    /// Both searches take the same RequestJobInfo and differ only in result type:
    /// SimpleResponseSearchJobInfo here, ResponseJobInfoOld for SearchJobDetails.
    /// </summary>
    SimpleResponseSearchJobInfo SearchJobDetailsSmall(string token, RequestJobInfo requestJobInfo);
    ResponseJobInfoOld SearchJobDetails(string token, RequestJobInfo requestJobInfo);
    /// <summary>
    /// Needs both jobId and fileId, and is the only operation whose result is a
    /// DeleteShortResponse.
    /// </summary>
    DeleteShortResponse DeleteJobsOriginalFile(string token, long jobId, long fileId);
    SimpleResponseJobInfo DeleteJob(string token, long jobId);
    /// <summary>
    /// The five bulk methods from here on take a request object instead of a single jobId, and all
    /// return SimpleResponseJobInfo, as DeleteJob does.
    /// </summary>
    SimpleResponseJobInfo DeleteJobs(string token, RequestJobIds requestJobInfo);
    SimpleResponseJobInfo MarkJobsDistributionReady(string token, RequestJobIds requestJobInfo);
    SimpleResponseJobInfo MarkJobsUserWaitForPayment(string token, RequestJobIds requestJobInfo);
    SimpleResponseJobInfo ChangeJobsOwner(string token, RequestJobIdsChangeOwner requestJobInfo);
    SimpleResponseJobInfo SetJobsStatus(string token, RequestJobIdsForStatus requestJobInfo);
    #endregion

    #region Asynchronic Methods
    /// <summary>
    /// Each async method mirrors the synchronous method of the same name, with cancellationToken
    /// last and optional so callers may omit it.
    /// </summary>
    Task<ResponseJobInfo> CreateProcessAsync(string token, RequestProcessInfo requestProcess, CancellationToken cancellationToken = default);
    Task<ResponseJobInfo> CommitProcessAsync(string token, long jobId, StartProcessInfo requestProcessInfo, CancellationToken cancellationToken = default);
    Task<ResponseJobInfo> AddSingleFileToProcessAsync(string token, long jobId, RequestProcessSimpleFileInfo requestJobInfo, CancellationToken cancellationToken = default);
    Task<ResponseJobInfo> AddSplitOnFixedPageFileToProcessAsync(string token, long jobId, RequestProcessSplitOnFixedPageFileInfo requestJobInfo, CancellationToken cancellationToken = default);
    Task<ResponseJobInfo> AddSplitOnMarkFileToProcessAsync(string token, long jobId, RequestProcessSplitOnMarkFileInfo requestJobInfo, CancellationToken cancellationToken = default);
    Task<ResponseJobInfo> AddAtachmentFileToProcessAsync(string token, long jobId, RequestSimpleFileInfo requestJobInfo, CancellationToken cancellationToken = default);
    Task<ResponseJobInfo> AddAtachmentFileToProcessAndFileAsync(string token, long jobId, long fileId, RequestSimpleFileInfo requestJobInfo, CancellationToken cancellationToken = default);
    Task<ResponseJobInfo> CreateStartSingleFileProcessAsync(string token, RequestProcessSimpleFileInfo requestJobInfo, CancellationToken cancellationToken = default);
    Task<ResponseJobInfo> CreateStartSplitOnFixedPagesFileProcessAsync(string token, RequestProcessSplitOnFixedPageWithAttachmentsFileInfo requestJobInfo, CancellationToken cancellationToken = default);
    Task<ResponseJobInfo> CreateStartSplitOnMarkFileProcessAsync(string token, RequestProcessSplitOnMarkWithAttachmentsFileInfo requestJobInfo, CancellationToken cancellationToken = default);
    Task<ResponseJobInfo> GetJobDetailsByIdAsync(string token, long jobId, CancellationToken cancellationToken = default);
    Task<JobAttributesResponse> GetJobsCustomerAttributesAsync(string token, long jobId, CancellationToken cancellationToken = default);
    Task<JobAttributesResponse> ChangeJobAttributesAsync(string token, long jobId, RequestProcessInfo requestProcess, CancellationToken cancellationToken = default);
    Task<SimpleResponseSearchJobInfo> SearchJobDetailsSmallAsync(string token, RequestJobInfo requestJobInfo, CancellationToken cancellationToken = default);
    Task<ResponseJobInfoOld> SearchJobDetailsAsync(string token, RequestJobInfo requestJobInfo, CancellationToken cancellationToken = default);
    Task<DeleteShortResponse> DeleteJobsOriginalFileAsync(string token, long jobId, long fileId, CancellationToken cancellationToken = default);
    Task<SimpleResponseJobInfo> DeleteJobAsync(string token, long jobId, CancellationToken cancellationToken = default);
    Task<SimpleResponseJobInfo> DeleteJobsAsync(string token, RequestJobIds requestJobInfo, CancellationToken cancellationToken = default);
    Task<SimpleResponseJobInfo> MarkJobsDistributionReadyAsync(string token, RequestJobIds requestJobInfo, CancellationToken cancellationToken = default);
    Task<SimpleResponseJobInfo> MarkJobsUserWaitForPaymentAsync(string token, RequestJobIds requestJobInfo, CancellationToken cancellationToken = default);
    Task<SimpleResponseJobInfo> ChangeJobsOwnerAsync(string token, RequestJobIdsChangeOwner requestJobInfo, CancellationToken cancellationToken = default);
    Task<SimpleResponseJobInfo> SetJobsStatusAsync(string token, RequestJobIdsForStatus requestJobInfo, CancellationToken cancellationToken = default);
    #endregion
}
