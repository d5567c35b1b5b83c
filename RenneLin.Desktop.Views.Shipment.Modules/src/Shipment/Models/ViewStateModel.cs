using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using cyvoLor.External.Rest.Client.Models;
using RenneLin.Desktop.I18n.Labels;
using RenneLin.Desktop.I18n.Messages.Notifications;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;

// UI state: paging controls, job-settings toggles and the workflow state consumed by the Shipment page.
public partial class ViewStateModel : ObservableObject
{
    #region Documents

    /// <summary>Collection backing the items list, page slice only.</summary>
    [ObservableProperty]
    private ObservableCollection<DocumentModel> _documents = [];

    /// <summary>All documents of the current job — source for paging and statistics.</summary>
    public List<DocumentModel> AllDocuments { get; set; } = [];

    /// <summary>True while the page shows demo data.</summary>
    [ObservableProperty]
    private bool _isDemoData;

    #endregion
    #region Pagination

    [ObservableProperty]
    private int _currentPage = 1;

    [ObservableProperty]
    private int _selectedPageSize = 25;

    public int[] PageSizeOptions { get; } = [25, 50, 100];

    /// <summary>
    /// Only total-page dependents are listed here; CanGoToPreviousPage does not depend on the
    /// total.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PageDisplayText), nameof(CanGoToNextPage))]
    private int _totalPages = 1;

    public bool CanGoToPreviousPage => CurrentPage > 1;

    public bool CanGoToNextPage => CurrentPage < TotalPages;

    public string PageDisplayText => $"{CurrentPage} / {TotalPages}";

    /// <summary>
    /// CanGoToPreviousPage, CanGoToNextPage and PageDisplayText are computed from CurrentPage, so
    /// each page change must announce them before listeners of PagingChanged reload the slice.
    /// </summary>
    partial void OnCurrentPageChanged(int value)
    {
        OnPropertyChanged(nameof(CanGoToPreviousPage));
        OnPropertyChanged(nameof(CanGoToNextPage));
        OnPropertyChanged(nameof(PageDisplayText));
        PagingChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Changing the page size resets to page 1; when already on page 1 the CurrentPage setter would
    /// not fire, so PagingChanged is raised here directly to make exactly one reload happen either
    /// way.
    /// </summary>
    partial void OnSelectedPageSizeChanged(int value)
    {
        if (CurrentPage != 1)
        {
            CurrentPage = 1;
        }
        else
        {
            PagingChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    #endregion
    #region Job settings (quick settings panel)

    [ObservableProperty]
    private bool _singleLetter = true;

    [ObservableProperty]
    private bool _serialLetterWithPages;

    [ObservableProperty]
    private int _serialLetterPages = 1;

    [ObservableProperty]
    private bool _serialLetterWithWords;

    [ObservableProperty]
    private string _serialLetterWords = string.Empty;

    [ObservableProperty]
    private ColorMode _colorMode;

    [ObservableProperty]
    private PrintMode _printMode;

    [ObservableProperty]
    private bool _isTracking;

    [ObservableProperty]
    private bool _isC4Envelope;

    public bool IsColorMode => ColorMode == ColorMode.Colored;

    public bool IsDuplexMode => PrintMode == PrintMode.Duplex;

    /// <summary>
    /// Each of the four toggles below must notify this property, since it combines all of them.
    /// </summary>
    public bool HasAnyJobAttribute => IsColorMode || IsDuplexMode || IsTracking || IsC4Envelope;

    /// <summary>Raised when a job attribute (color, duplex, tracking, C4) changes.</summary>
    public event EventHandler? JobAttributesChanged;

    /// <summary>Raised when the current page or the page size changes.</summary>
    public event EventHandler? PagingChanged;

    /// <summary>
    /// JobAttributesChanged fires after the derived flags are announced, so handlers read the
    /// updated IsColorMode and HasAnyJobAttribute.
    /// </summary>
    partial void OnColorModeChanged(ColorMode value)
    {
        OnPropertyChanged(nameof(IsColorMode));
        OnPropertyChanged(nameof(HasAnyJobAttribute));
        JobAttributesChanged?.Invoke(this, EventArgs.Empty);
    }

    partial void OnPrintModeChanged(PrintMode value)
    {
        OnPropertyChanged(nameof(IsDuplexMode));
        OnPropertyChanged(nameof(HasAnyJobAttribute));
        JobAttributesChanged?.Invoke(this, EventArgs.Empty);
    }

    partial void OnIsTrackingChanged(bool value)
    {
        OnPropertyChanged(nameof(HasAnyJobAttribute));
        JobAttributesChanged?.Invoke(this, EventArgs.Empty);
    }

    partial void OnIsC4EnvelopeChanged(bool value)
    {
        OnPropertyChanged(nameof(HasAnyJobAttribute));
        JobAttributesChanged?.Invoke(this, EventArgs.Empty);
    }

    #endregion
    #region Selected files (drag & drop / browse, pending upload)

    [ObservableProperty]
    private string _documentPath = string.Empty;

    [ObservableProperty]
    private List<string> _selectedFilePaths = [];

    /// <summary>
    /// Cards for the selected files.
    /// Rebuilt from the paths above on every change of the property.</summary>
    public ObservableCollection<SelectedFileModel> SelectedFiles { get; } = [];

    public bool HasSelectedFiles => SelectedFiles.Count > 0;

    /// <summary>
    /// Selected-files panel with the Upload / Clear buttons — shown only while no job exists.</summary>
    public bool IsSelectedFilesVisible => HasSelectedFiles && !HasActiveJob;

    public bool IsEmptyStateVisible => IsDocumentsEmpty && !HasSelectedFiles && !IsUploading;

    /// <summary>"N documents selected" header of the selected-files panel.</summary>
    public string SelectedFilesHeaderText => SelectedFiles.Count == 1
        ? Labels.SelectedDocumentSingular
        : string.Format(Labels.SelectedDocumentsPlural, SelectedFiles.Count);

    /// <summary>"You can drop more files…" hint under the selected-files grid.</summary>
    public string SupportedFilesHint => Labels.DropMoreFilesFormats;

    /// <summary>Display names by selected path.</summary>
    public Dictionary<string, string> SelectedFileDisplayNames { get; set; } = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Runs only when a new list instance is assigned; adding to the existing list in place does
    /// not rebuild the cards.
    /// </summary>
    partial void OnSelectedFilePathsChanged(List<string> value)
    {
        // Drop display names of paths that are no longer selected.
        foreach (var stale in SelectedFileDisplayNames.Keys.Except(value, StringComparer.OrdinalIgnoreCase).ToList())
        {
            SelectedFileDisplayNames.Remove(stale);
        }

        SelectedFiles.Clear();

        foreach (var path in value)
        {
            // A missing display name leaves displayName null, which FromPath receives as is.
            SelectedFileDisplayNames.TryGetValue(path, out var displayName);
            SelectedFiles.Add(SelectedFileModel.FromPath(path, displayName));
        }

        OnPropertyChanged(nameof(HasSelectedFiles));
        OnPropertyChanged(nameof(IsSelectedFilesVisible));
        OnPropertyChanged(nameof(IsEmptyStateVisible));
        OnPropertyChanged(nameof(SelectedFilesHeaderText));
    }

    /// <summary>Remove button on a selected-file card is only allowed before an upload is running.</summary>
    public bool CanRemoveSelectedFile => !IsUploading;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsJobUnprocessed), nameof(CanUploadDocument), nameof(HasActiveJob),
        nameof(CurrentJobId), nameof(CurrentJobState), nameof(TotalFiles), nameof(ReleaseButtonText),
        nameof(CanReleaseJob), nameof(CanDeleteJob), nameof(CanDeleteDocument), nameof(CanViewDocument),
        nameof(IsWorkflowHintVisible), nameof(WorkflowHintMessage), nameof(WorkflowHintSeverity),
        nameof(JobStatusDotBrushKey), nameof(CanEditQuickSettings), nameof(CanEditLetterType),
        nameof(IsSelectedFilesVisible))]
    private ResponseJobInfo? _jobState;

    /// <summary>
    /// An upload blocks further uploads and removing selected files and hides the empty state until
    /// it ends.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanUploadDocument), nameof(CanRemoveSelectedFile), nameof(IsEmptyStateVisible))]
    private bool _isUploading;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ProcessingOverlayOpacity))]
    private bool _isProcessing;

    [ObservableProperty]
    private string _processingStatusText = string.Empty;

    [ObservableProperty]
    private bool _isRefreshing;

    [ObservableProperty]
    private int _currentWorkflowStep;

    /// <summary>
    /// Dismissal only hides the hint; OnJobStateChanged clears it again when the status changes.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsWorkflowHintVisible))]
    private bool _isWorkflowHintDismissed;

    /// <summary>
    /// Status of the first job at the last JobState assignment, null when there was no job.
    /// </summary>
    private string? _previousJobStatus;

    /// <summary>
    /// Shared so the view can time the fade of the overlay whose opacity is
    /// ProcessingOverlayOpacity.
    /// </summary>
    public static readonly TimeSpan ProcessingOverlayFadeDuration = TimeSpan.FromMilliseconds(200);

    /// <summary>
    /// Runs after every assignment of a different JobState reference, so a poll that returns a new
    /// object with the same status does not re-show a hint the user dismissed; only a status change
    /// re-arms it.
    /// </summary>
    partial void OnJobStateChanged(ResponseJobInfo? value)
    {
        // A new job status re-arms the workflow hint, even after the user previously dismissed it.
        var status = value?.Jobs?.FirstOrDefault()?.JobStatus;
        if (_previousJobStatus != status)
        {
            IsWorkflowHintDismissed = false;
        }
        _previousJobStatus = status;

        UpdateWorkflowStep();
    }

    private void UpdateWorkflowStep()
    {
        var newStep = MapJobStatusToWorkflowStep(CurrentJobState);

        if (newStep.HasValue)
        {
            CurrentWorkflowStep = newStep.Value;
        }
    }

    #endregion

    #region Current job state helpers

    /// <summary>
    /// Integer 0 or 1 so the overlay is either fully hidden or fully shown; the fade is done over
    /// ProcessingOverlayFadeDuration.
    /// </summary>
    public int ProcessingOverlayOpacity => IsProcessing ? 1 : 0;

    /// <summary>The first job of the job state is still unprocessed; false when there is no job.</summary>
    public bool IsJobUnprocessed => CurrentJobState == "UNPROCESSED";

    /// <summary>A job exists and is still being prepared/processed.</summary>
    public bool IsJobProcessing => HasActiveJob && IsProcessingStatus(CurrentJobState);

    /// <summary>A job exists and currently waits for the user (shopping start or confirmation).</summary>
    public bool IsJobAwaitingUserAction => HasActiveJob && IsAwaitingUserActionStatus(CurrentJobState);

    /// <summary>At least one document of the job has an error state.</summary>
    public bool HasAnyErrors => AllDocuments.Any(item => !string.IsNullOrEmpty(item.ErrorState));

    /// <summary>The REST state is worth polling: the job is processing or waits for the user.</summary>
    public bool IsStatePollingRelevant => IsJobProcessing || IsJobAwaitingUserAction;

    /// <summary>The user may add documents when no upload is running and there is no job or the job is unprocessed.</summary>
    public bool CanUploadDocument => !IsUploading && (IsJobUnprocessed || JobState == null);

    public bool HasActiveJob => JobState != null;

    public long? CurrentJobId => JobState?.Jobs?.FirstOrDefault()?.Id;

    /// <summary>
    /// Empty string stands for no job, which the switches below treat as a state of its own.
    /// </summary>
    public string CurrentJobState => JobState?.Jobs?.FirstOrDefault()?.JobStatus ?? string.Empty;

    /// <remarks>The letter type can only be changed while there are no documents and the quick settings are editable.</remarks>
    public bool CanEditLetterType => !HasDocuments && CanEditQuickSettings;

    /// <remarks>Quick settings are editable without a job, for unprocessed jobs and while shopping or confirmation is pending.</remarks>
    public bool CanEditQuickSettings => CurrentJobState is "" or "UNPROCESSED" or "USER_WAIT_FOR_SHOPPING" or
        "USER_CONFIRMATION_REQUESTED" or "PREPARED_FOR_USER_CONFIRMATION_REQUESTED";

    /// <summary>Number of documents that can be confirmed by the user.</summary>
    public int DocumentsRequiringActionCount => AllDocuments.Count(d => d.CanConfirmDocument);

    public bool HasDocumentsRequiringAction => DocumentsRequiringActionCount > 0;

    public string DocumentsRequiringActionText => DocumentsRequiringActionCount == 1
        ? Labels.DocumentRequiringActionSingular
        : string.Format(Labels.DocumentsRequiringAction, DocumentsRequiringActionCount);

    /// <summary>Documents waiting for the user.</summary>
    public List<DocumentModel> DocumentsRequiringAction => [.. AllDocuments.Where(d => d.CanConfirmDocument)];

    public bool IsDocumentsEmpty => AllDocuments.Count == 0;

    public bool HasDocuments => AllDocuments.Count > 0;

    public int TotalDocuments => AllDocuments.Count;

    public int ProcessedDocuments => AllDocuments.Count(d => !string.IsNullOrEmpty(d.State));

    public int TotalFiles => JobState?.Jobs?.FirstOrDefault()?.JobFiles.Count ?? 0;

    /// <summary>"Release" action text — direct processing vs. release of the waiting documents after shopping start.</summary>
    public string ReleaseButtonText => CurrentJobState switch
    {
        "UNPROCESSED" => Labels.StartProcessingButton,
        "USER_WAIT_FOR_SHOPPING" => Labels.ReleaseButton,
        _ => Labels.ReleaseButton,
    };

    /// <summary>Release/Start button is offered for unprocessed jobs and waiting documents after shopping start.</summary>
    public bool CanReleaseJob => CurrentJobState is "UNPROCESSED" or "USER_WAIT_FOR_SHOPPING";

    /// <summary>Job can be deleted while its documents are not yet shipped to distribution.</summary>
    public bool CanDeleteJob => CurrentJobState is not ("DISTRIBUTION_COMPLETED" or "BILLING_COMPLETED" or "JOB_COMPLETED");

    /// <summary>Document can be deleted while not distributed yet.</summary>
    public bool CanDeleteDocument => CurrentJobState is not ("DISTRIBUTION_COMPLETED" or "BILLING_COMPLETED" or "JOB_COMPLETED");

    /// <summary>Separated document can be viewed once it is ready to view, in distribution or completed.</summary>
    public bool CanViewDocument => CurrentJobState is "USER_CONFIRMATION_REQUESTED" or "PREPARED_FOR_USER_CONFIRMATION_REQUESTED" or
        "USER_WAIT_FOR_SHOPPING" or "DISTRIBUTION_READY_FOR" or "DISTRIBUTION_COMPLETED" or "BILLING_COMPLETED" or "JOB_COMPLETED";

    public bool IsWorkflowHintVisible => !IsWorkflowHintDismissed && !string.IsNullOrEmpty(WorkflowHintMessage);

    /// <summary>
    /// Order matters: the StartsWith("ERROR") guard only sees statuses no earlier arm matched;
    /// unknown statuses yield no hint, so IsWorkflowHintVisible stays false.
    /// </summary>
    public string WorkflowHintMessage => CurrentJobState switch
    {
        "" => string.Empty,
        "UNPROCESSED" => Notifications.WorkflowHintUnprocessed,
        "COMITTED" or "PROCESSING_DOCUMENTS_PREPARE" or "PROCESSING_DOCUMENTS_PROCESS"
            or "COMPLETED_DOCUMENTS_PREPARE" or "COMPLETED_DOCUMENTS_PROCESS" or "DOCUMENTS_MERGED"
            => Notifications.WorkflowHintProcessing,
        "USER_WAIT_FOR_SHOPPING" => Notifications.WorkflowHintWaitForShopping,
        "USER_CONFIRMATION_REQUESTED" or "PREPARED_FOR_USER_CONFIRMATION_REQUESTED" => Notifications.WorkflowHintConfirmationRequested,
        "DISTRIBUTION_READY_FOR" or "DISTRIBUTION_COMPLETED" or "BILLING_COMPLETED" or "SENT_NOTIFICATION" or "JOB_COMPLETED" => Notifications.WorkflowHintCompleted,
        "ROLLEDBACK" => Notifications.WorkflowHintRolledback,
        _ when CurrentJobState.StartsWith("ERROR") => Notifications.WorkflowHintError,
        _ => string.Empty,
    };

    /// <summary>
    /// Kept parallel to WorkflowHintMessage; a status added there needs its severity here too.
    /// </summary>
    public WorkflowHintSeverity WorkflowHintSeverity => CurrentJobState switch
    {
        "UNPROCESSED" or "" => WorkflowHintSeverity.Informational,
        "COMITTED" or "PROCESSING_DOCUMENTS_PREPARE" or "PROCESSING_DOCUMENTS_PROCESS"
            or "COMPLETED_DOCUMENTS_PREPARE" or "COMPLETED_DOCUMENTS_PROCESS" or "DOCUMENTS_MERGED"
            => WorkflowHintSeverity.Informational,
        "USER_WAIT_FOR_SHOPPING" => WorkflowHintSeverity.Success,
        "USER_CONFIRMATION_REQUESTED" or "PREPARED_FOR_USER_CONFIRMATION_REQUESTED" => WorkflowHintSeverity.Warning,
        "DISTRIBUTION_READY_FOR" or "DISTRIBUTION_COMPLETED" or "BILLING_COMPLETED" or "SENT_NOTIFICATION" or "JOB_COMPLETED" => WorkflowHintSeverity.Success,
        "ROLLEDBACK" => WorkflowHintSeverity.Warning,
        _ when CurrentJobState.StartsWith("ERROR") => WorkflowHintSeverity.Error,
        _ => WorkflowHintSeverity.Informational,
    };

    /// <summary>
    /// The returned strings are WinUI theme brush resource keys; unknown statuses and no job fall
    /// back to the neutral brush.
    /// </summary>
    public string JobStatusDotBrushKey => CurrentJobState switch
    {
        "COMITTED" or "PROCESSING_DOCUMENTS_PREPARE" or "PROCESSING_DOCUMENTS_PROCESS"
            or "COMPLETED_DOCUMENTS_PREPARE" or "COMPLETED_DOCUMENTS_PROCESS" or "DOCUMENTS_MERGED"
            => "SystemFillColorAttentionBrush",
        "USER_CONFIRMATION_REQUESTED" or "PREPARED_FOR_USER_CONFIRMATION_REQUESTED" or "USER_WAIT_FOR_PAYMENT" or "ROLLEDBACK"
            => "SystemFillColorCautionBrush",
        "USER_WAIT_FOR_SHOPPING" or "DISTRIBUTION_READY_FOR" or "DISTRIBUTION_COMPLETED"
            or "SENT_NOTIFICATION" or "BILLING_COMPLETED" or "JOB_COMPLETED"
            => "SystemFillColorSuccessBrush",
        _ when CurrentJobState.StartsWith("ERROR") => "SystemFillColorCriticalBrush",
        _ => "SystemFillColorNeutralBrush",
    };

    #endregion

    #region Helpers

    /// <summary>
    /// Call this when the job object is mutated in place: the property setter sees no new
    /// reference, so none of its notifications fire. This announces the same properties, and a
    /// changed status re-arms the workflow hint and moves the workflow step.
    /// </summary>
    public void NotifyJobStateInternalChanged()
    {
        foreach (var propertyName in new[]
                 {
                     nameof(JobState), nameof(IsJobUnprocessed), nameof(CanUploadDocument), nameof(HasActiveJob),
                     nameof(CurrentJobId), nameof(CurrentJobState), nameof(TotalFiles), nameof(ReleaseButtonText),
                     nameof(CanReleaseJob), nameof(CanDeleteJob), nameof(CanDeleteDocument), nameof(CanViewDocument),
                     nameof(IsWorkflowHintVisible), nameof(WorkflowHintMessage), nameof(WorkflowHintSeverity),
                     nameof(JobStatusDotBrushKey), nameof(CanEditQuickSettings), nameof(CanEditLetterType),
                     nameof(IsSelectedFilesVisible)
                 })
        {
            OnPropertyChanged(propertyName);
        }

        OnJobStateChanged(JobState);
    }

    /// <summary>Shows the given demo documents.</summary>
    public void LoadDemoData(List<DocumentModel> demoDocuments)
    {
        // Set before JobState and documents change so bindings already see demo mode while the
        // rest updates.
        IsDemoData = true;

        // The caller's list becomes AllDocuments itself, and the whole set goes into Documents
        // without paging.
        AllDocuments = demoDocuments;
        Documents.Clear();

        foreach (var document in demoDocuments)
        {
            Documents.Add(document);
        }

        NotifyDocumentsChanged();
    }

    /// <summary>Shows a demo job together with its demo documents.</summary>
    public void LoadDemoJob(ResponseJobInfo demoJob, List<DocumentModel> demoDocuments)
    {
        IsDemoData = true;
        // Assigning the job first lets OnJobStateChanged set the workflow step and hint before the
        // documents arrive.
        JobState = demoJob;

        LoadDemoData(demoDocuments);
    }

    public void ClearDemoData()
    {
        // Leaves real job data untouched when no demo is shown.
        if (!IsDemoData)
        {
            return;
        }

        // Clearing JobState resets the job-derived properties through its change notifications.
        JobState = null;
        IsDemoData = false;

        // Clears the list in place; after LoadDemoData that is the caller's demo list.
        AllDocuments.Clear();
        Documents.Clear();
        NotifyDocumentsChanged();
    }

    /// <summary>
    /// Call after any change to AllDocuments, since the properties listed here are computed from it
    /// and have no notification of their own.
    /// </summary>
    public void NotifyDocumentsChanged()
    {
        OnPropertyChanged(nameof(TotalDocuments));
        OnPropertyChanged(nameof(ProcessedDocuments));
        OnPropertyChanged(nameof(HasAnyErrors));
        OnPropertyChanged(nameof(IsDocumentsEmpty));
        OnPropertyChanged(nameof(HasDocuments));
        OnPropertyChanged(nameof(IsEmptyStateVisible));
        OnPropertyChanged(nameof(CanEditLetterType));
        OnPropertyChanged(nameof(DocumentsRequiringActionCount));
        OnPropertyChanged(nameof(HasDocumentsRequiringAction));
        OnPropertyChanged(nameof(DocumentsRequiringAction));
        OnPropertyChanged(nameof(DocumentsRequiringActionText));
    }

    /// <summary>
    /// Same status set as the processing arm of the hint, severity and brush switches; keep them in
    /// step.
    /// </summary>
    private static bool IsProcessingStatus(string status)
        => status == "COMITTED" || status == "PROCESSING_DOCUMENTS_PREPARE" || status == "COMPLETED_DOCUMENTS_PREPARE"
            || status == "PROCESSING_DOCUMENTS_PROCESS" || status == "COMPLETED_DOCUMENTS_PROCESS" || status == "DOCUMENTS_MERGED";

    private static bool IsAwaitingUserActionStatus(string status)
        => status == "USER_CONFIRMATION_REQUESTED" || status == "PREPARED_FOR_USER_CONFIRMATION_REQUESTED" || status == "USER_WAIT_FOR_SHOPPING";

    private static int? MapJobStatusToWorkflowStep(string status)
    {
        return status switch
        {
            "UNSPECIFIED" or "UNPROCESSED" or "" => 0,
            _ when IsProcessingStatus(status) => 1,
            _ when IsAwaitingUserActionStatus(status) => 2,
            "DISTRIBUTION_READY_FOR" or "DISTRIBUTION_COMPLETED" or "BILLING_COMPLETED" or "JOB_COMPLETED" or "SENT_NOTIFICATION" or "ARCHIVED" => 3,
            _ => null,
        };
    }

    #endregion
}
