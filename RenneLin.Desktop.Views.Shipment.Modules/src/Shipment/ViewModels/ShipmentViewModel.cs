using System.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using cyvoLor.External.Rest.Client.Models;
using MediatR;
using Microsoft.Extensions.Logging;
using RenneLin.Desktop.I18n.Labels;
using RenneLin.Desktop.I18n.Words;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Provider;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Messages;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Queries;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Handlers;
using Valdafen.Notifications.WinUI.Dialog.Abstractions.Contracts;
using Valdafen.Utilities.Extensions;
using Valdafen.Utilities.Paging.Extensions;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels;

using RenneLin.Desktop.I18n.Messages.Notifications;

public partial class ShipmentViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Rückfrage-Taktung: solange die Job-Verarbeitung läuft, wird nur jede
    /// dieser Sekunden ein (schlankes) Statusrequest abgesetzt.
    /// </summary>
    private const int ProcessingPollIntervalSeconds = 5;
    /// <summary>
    /// Upper bound for CommitJob's wait on processing. After it the user gets a timeout message,
    /// while the job itself is left as it is.
    /// </summary>
    private static readonly TimeSpan ProcessingTimeout = TimeSpan.FromMinutes(5);
    private readonly IMediator _mediator;
    private readonly IDialogService _dialogService;
    private readonly ILogger<ShipmentViewModel> _logger;
    private readonly JobStatePoller _jobStatePoller;
    private SettingsProvider _settingsProvider;
    private SynchronizationContext _uiContext;
    private TaskCompletionSource<string> _processingCompletion;
    private bool _isSettingsInitialized;
    private int _pollerToggleGeneration;

    /// <summary>
    /// Drives the CanExecute of ReleaseDocumentCommand, so every job-state change must call
    /// NotifyCanExecuteChanged.
    /// </summary>
    private bool CanReleaseJob => ViewState.CanReleaseJob;

    [ObservableProperty] private ViewStateModel _viewState = new();

    public ShipmentViewModel(IMediator mediator, IDialogService dialogService, ILogger<ShipmentViewModel> logger)
    {
        _mediator = mediator;
        _dialogService = dialogService;
        _logger = logger;

        // Poller ticks arrive off the UI thread, so each refresh is marshalled to the UI. It runs
        // silent so that background failures are only logged.
        _jobStatePoller = new JobStatePoller(() => ViewState.IsStatePollingRelevant);
        _jobStatePoller.RefreshRequested += (_, _) =>
            RunOnUi(() => _ = RefreshJobStateAsync(silent: true));

        ViewState.JobAttributesChanged += OnJobAttributesChanged;

        ViewState.PagingChanged += (_, _) => ApplyPaging();
    }

    /// <summary>
    /// Merkt den UI-Thread, damit Hintergrund-Ereignisse (Poller-Ticks, Timer) vor
    /// dem Zugriff auf bindungsgebundene ObservableCollections marshalled werden können.
    /// </summary>
    public void SetUiContext(SynchronizationContext context)
    {
        // The first context wins. Later calls are ignored.
        if (_uiContext == null)
        {
            _uiContext = context;
        }
    }

    /// <summary>
    /// Führt die Aktion auf dem UI-Thread aus, falls nötig (Grid-Bindung/Echte-Aktualisierung
    /// sind nicht threadsicher).
    /// </summary>
    private void RunOnUi(Action action)
    {
        var context = _uiContext;

        // Without a stored context, or when already on it, the action runs synchronously on the
        // caller's thread. Otherwise Post queues it, so it runs later, after this method has
        // returned.
        if (context == null || ReferenceEquals(context, SynchronizationContext.Current))
        {
            action();
            return;
        }

        context.Post(_ => action(), null);
    }

    /// <summary>
    /// Lädt die Default-Werte aus den Benutzereinstellungen und überträgt sie in den ViewState.
    /// </summary>
    public async Task InitializeSettingsAsync(SettingsProvider settingsProvider)
    {
        _settingsProvider = settingsProvider;

        // Settings are fetched and the provider stored on every call, so the poller always uses
        // the latest provider. The defaults themselves are applied only once until ResetJobState
        // clears the flag.
        var settings = await settingsProvider.GetCurrentSettingsAsync();

        if (_isSettingsInitialized)
        {
            return;
        }

        ViewState.ColorMode = settings.ColorMode;
        ViewState.PrintMode = settings.PrintMode;

        _isSettingsInitialized = true;
    }

    /// <summary>
    /// Übernimmt ein neu eingehendes (vom Agenten überwachtes) Dokument in die Liste der
    /// ausgewählten Dateien, sodass es anschließend mit einem Job verarbeitet werden kann.
    /// Philosophie: Originaldokument bleibt unangetastet (nur Pfad-Referenz).
    /// </summary>
    /// <param name="filePath">Vollständiger Dateipfad des eingehenden Dokuments.</param>
    public void StageIncomingDocument(string filePath, string documentName = null)
    {
        if (string.IsNullOrWhiteSpace(filePath))
        {
            return;
        }

        if (!File.Exists(filePath))
        {
            // A missing file is only logged, with no dialog, because this path is not triggered by
            // the user.
            _logger.LogWarning("Eingehendes Dokument nicht gefunden: {FilePath}", filePath);
            return;
        }

        // Eingehende Dokumente gelten als einzelne ausgewählte Datei, die anschliessend per
        // Upload-Befehl (Auftrag anlegen bzw. vorhandenen Auftrag aktualisieren) verarbeitet
        // wird – wie im manuellen Dateiauswahl-Workflow.
        ViewState.SelectedFileDisplayNames = string.IsNullOrWhiteSpace(documentName)
            ? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            : new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { filePath, documentName } };
        ViewState.SelectedFilePaths = [filePath];
        ViewState.DocumentPath = filePath;
    }

    private async void OnJobAttributesChanged(object sender, EventArgs e)
    {
        if (ViewState.JobState == null)
        {
            return;
        }

        // Nachgelagerte Änderungen an Aufträgen in Verarbeitung müssen bestätigt werden.
        // Für noch nicht committete Aufträge (UNPROCESSED) ist der Hinweis nicht notwendig.
        if (!ViewState.IsJobUnprocessed)
        {
            // Attribute changes on a job already committed need explicit consent. Declining leaves
            // the server unchanged.
            var confirmed = await _dialogService.ShowConfirmationAsync(
                Words.Warning,
                Notifications.JobAttributesChangedConfirmation);

            if (!confirmed)
            {
                return;
            }
        }

        await HandleRequest(async () =>
        {
            // Attributes are set on the first job's id but written back to every job in the state.
            var response = await _mediator.Send(
                new UpdateJobAttributesCommand(ViewState.JobState.Jobs.First().Id, ViewState));

            RefreshJobAttributes(response);
        });
    }

    [RelayCommand]
    private void GoToPreviousPage()
    {
        if (ViewState.CanGoToPreviousPage)
        {
            ViewState.CurrentPage--;
        }
    }

    [RelayCommand]
    private void GoToNextPage()
    {
        if (ViewState.CanGoToNextPage)
        {
            ViewState.CurrentPage++;
        }
    }

    [RelayCommand]
    private async Task DeleteJob()
    {
        if (ViewState.IsDemoData)
        {
            return;
        }

        if (ViewState.JobState == null)
        {
            await _dialogService.ShowErrorAsync(Words.Error, Notifications.NoJobToDelete);
            return;
        }

        await HandleRequest(async () =>
        {
            var jobState = ViewState.JobState;

            await _mediator.Send(new DeleteJobCommand(jobState.Jobs.First().Id));

            ResetJobState();
            await _dialogService.ShowInfoAsync(Words.Success, Notifications.JobDeletedSuccess);
        });
    }

    /// <summary>
    /// Löscht beim Schließen den angelegten Auftrag über die zwischengespeicherte
    /// Auftrags-ID (<see cref="ViewStateModel.CurrentJobId"/>) und setzt den ViewState
    /// zurück. Fehler werden dabei nur geloggt.
    /// </summary>
    public async Task DeleteJobOnCloseAsync()
    {
        var jobId = ViewState.CurrentJobId;

        // Nothing to delete if no job id was cached.
        if (!jobId.HasValue)
        {
            return;
        }

        await HandleRequest(async () =>
        {
            await _mediator.Send(new DeleteJobCommand(jobId.Value));
            ResetJobState();
        }, silent: true);
    }

    [RelayCommand]
    private Task RefreshJobState() => RefreshJobStateAsync(silent: false);

    /// <summary>
    /// Fragt den aktuellen Job-Status ab und aktualisiert die Dokumentenliste.
    /// Im <paramref name="silent"/>-Modus (z. B. vom Auto-Refresh-Timer) werden Fehler
    /// nur geloggt statt dem Benutzer als Modal-Dialog angezeigt.
    /// </summary>
    private async Task RefreshJobStateAsync(bool silent)
    {
        if (ViewState.JobState == null)
        {
            return;
        }

        // A refresh that arrives while another is running is dropped, not queued. A poller tick
        // during a manual refresh is simply skipped.
        if (ViewState.IsRefreshing)
        {
            return;
        }

        ViewState.IsRefreshing = true;

        try
        {
            await HandleRequest(async () =>
            {
                // The job id is captured before the await and compared afterwards. A response for
                // a job that was replaced or closed meanwhile is dropped rather than written into
                // the new state.
                var jobId = ViewState.JobState.Jobs.First().Id;
                var responseJobInfo = await _mediator.Send(new GetJobDetailsByIdQuery(jobId));

                // Antwort verwerfen, wenn der Job inzwischen nicht mehr aktuell ist (neu angelegt,
                // neu geladen oder geschlossen – z. B. während eine zuvor gestartete Statusrückfrage
                // noch aussteht): JobState-Felder dürfen nicht nachträglich mit dem veralteten
                // Stand des (verworfenen) Jobs überschrieben werden.
                if (ViewState.CurrentJobId != jobId)
                {
                    _logger.LogDebug(
                        "Job-Status-Antwort für Job {JobId} verworfen — Job ist nicht mehr aktuell",
                        jobId);
                    return;
                }

                RefreshJobState(responseJobInfo);
                RefreshDocuments(preserveSelection: true);
            }, silent);
        }
        finally
        {
            ViewState.IsRefreshing = false;
        }
    }

    [RelayCommand]
    private async Task DeleteDocument(long documentId)
    {
        await HandleRequest(async () =>
        {
            // Auftrag in Zusammenstellung: das Dokument gehört zu einer einzelnen Datei,
            // nicht zu einem bereits erzeugten Dokument-Datensatz. Folglich wird nur diese
            // Datei gelöscht.
            if (ViewState.CurrentJobState == "UNPROCESSED")
            {
                var document = ViewState.AllDocuments
                    .FirstOrDefault(d => d.DisplayId == documentId);

                if (document == null || !document.JobFileId.HasValue)
                {
                    await _dialogService.ShowErrorAsync(Words.Error, Notifications.DocumentNotFound);
                    return;
                }

                if (ViewState.CurrentJobId == null)
                {
                    await _dialogService.ShowErrorAsync(Words.Error, Notifications.JobIdNotFound);
                    return;
                }

                var jobId = ViewState.CurrentJobId.Value;

                var updatedJob = await _mediator.Send(
                    new DeleteJobFileCommand(jobId, document.JobFileId.Value));

                // The row list is rebuilt from the server response before the row is removed. A
                // job left without files is then deleted as well.
                RefreshJobState(updatedJob);
                RefreshDocuments(preserveSelection: false);
                RemoveDocumentFromViewState(documentId);

                if (ViewState.IsDocumentsEmpty)
                {
                    // Der Auftrag besitzt keine verbleibenden Dateien mehr und wird gelöscht.
                    await _mediator.Send(new DeleteJobCommand(jobId));
                    ResetJobState();
                    await _dialogService.ShowInfoAsync(Words.Success, Notifications.JobDeletedSuccess);
                }

                return;
            }

            var responseDocumentInfo = await _mediator.Send(new DeleteDocumentFromJobCommand(documentId));

            // Processed documents: the returned collection replaces the Documents of every job in
            // the state.
            RefreshJobState(responseDocumentInfo.Documents);
            RemoveDocumentFromViewState(documentId);

            // Nach dem Entfernen in einen leeren Job-State zurückkehren, damit die Nutzeroberfläche
            // die Upload-Ansicht wieder anzeigt, statt eines leeren Dokument-Layouts.
            if (ViewState.IsDocumentsEmpty)
            {
                ResetJobState();
                await _dialogService.ShowInfoAsync(Words.Success, Notifications.JobDeletedSuccess);
            }
        });
    }

    [RelayCommand]
    private async Task ShowDocument(long documentId)
    {
        await HandleRequest(async () => { await _mediator.Send(new ShowDocumentQuery(documentId)); });
    }

    [RelayCommand]
    private async Task ShowDocumentPostage(long documentId)
    {
        await HandleRequest(async () => { await _mediator.Send(new ShowDocumentPostageQuery(documentId)); });
    }

    /// <summary>
    /// Fügt mehrere Dateien als Anlagen zu einem Dokument hinzu, mit einer Anfrage
    /// pro Anlage.
    /// </summary>
    public async Task AddAttachmentsToDocument(DocumentModel document, IEnumerable<string> attachmentPaths)
    {
        var jobFileId = document.JobFileId;

        foreach (var attachmentPath in attachmentPaths)
        {
            // Das übergebene Dokument wurde aus einem Snapshot gelesen, der möglicherweise
            // veraltet ist; den aktuellen AllDocuments-Eintrag pro Aufruf nachschlagen,
            // damit die Antwort des Vorgängeraufrufs berücksichtigt wird.
            var current = ViewState.AllDocuments.FirstOrDefault(d => d.JobFileId == jobFileId) ?? document;
            await AddAttachmentToDocument(current, attachmentPath);
        }
    }

    public async Task AddAttachmentToDocument(DocumentModel document, string attachmentPath)
    {
        if (!ViewState.CurrentJobId.HasValue)
        {
            await _dialogService.ShowErrorAsync(Words.Error, Notifications.NoActiveJob);
            return;
        }

        if (!document.JobFileId.HasValue)
        {
            await _dialogService.ShowErrorAsync(Words.Error, Notifications.InvalidFileId);
            return;
        }

        await HandleRequest(async () =>
        {
            // The value is guaranteed by the HasValue check above.
            var jobFileId = document.JobFileId!.Value;

            var responseJobInfo = await _mediator.Send(
                new AddAttachmentToDocumentCommand(ViewState.CurrentJobId.Value,
                    jobFileId,
                    attachmentPath));

            RefreshJobState(responseJobInfo);
            // The attachment path is only recorded locally on the row of that job file, and the
            // current page and selection are kept.
            RefreshDocuments(attachmentPath, preserveSelection: true, attachmentJobFileId: jobFileId);
        });
    }

    [RelayCommand(CanExecute = nameof(CanReleaseJob))]
    private async Task ReleaseDocument()
    {
        if (ViewState.IsDemoData)
        {
            return;
        }

        if (ViewState.JobState == null)
        {
            await _dialogService.ShowErrorAsync(Words.Error, Notifications.NoJobToRelease);
            return;
        }

        // The status is read once before the request. Statuses other than these two do nothing.
        var currentState = ViewState.JobState.Jobs.First().JobStatus;

        await HandleRequest(async () =>
        {
            if (currentState == "UNPROCESSED")
            {
                await CommitJob();
            }
            else if (currentState == "USER_WAIT_FOR_SHOPPING")
            {
                await DistributeJob();
            }
        });
    }

    /// <summary>
    /// Überträgt einen noch nicht übermittelten Auftrag (UNPROCESSED) per Commit
    /// in die Verarbeitung, wartet auf deren Ende und meldet das Ergebnis.
    /// </summary>
    private async Task CommitJob()
    {
        await ShowProcessingOverlayAsync(Notifications.SubmittingDocuments);

        string commitState;

        try
        {
            var initialState = await _mediator.Send(new CommitJobCommand(
                ViewState.JobState.Jobs.First().Id,
                ViewState.JobState.Jobs.First().JobStatus));

            RefreshJobState(initialState);
            ViewState.ProcessingStatusText = Notifications.ProcessingDocuments;

            commitState = await WaitForProcessingResultAsync(ProcessingTimeout);
        }
        finally
        {
            ViewState.IsProcessing = false;
            ViewState.ProcessingStatusText = string.Empty;
        }

        // Null means the wait timed out. An empty string means ResetJobState ended the wait. The
        // null check must come first, because IsNullOrEmpty also matches null.
        if (commitState == null)
        {
            await _dialogService.ShowErrorAsync(Words.Timeout, Notifications.TimeoutMessage);
            return;
        }

        if (string.IsNullOrEmpty(commitState))
        {
            // Der Job wurde in der Zwischenzeit geschlossen oder abgebrochen.
            return;
        }

        if (commitState == "USER_WAIT_FOR_SHOPPING")
        {
            await _dialogService.ShowInfoAsync(Words.Success, Notifications.DocumentsProcessedSuccess);
        }
        else if (commitState == "USER_CONFIRMATION_REQUESTED" ||
                 commitState == "PREPARED_FOR_USER_CONFIRMATION_REQUESTED")
        {
            await _dialogService.ShowInfoAsync(Words.Warning, Notifications.DocumentsProcessedWarning);
        }
        else if (commitState == "BILLING_COMPLETED" || commitState == "JOB_COMPLETED")
        {
            await _dialogService.ShowInfoAsync(Words.Success, Notifications.JobProcessedSuccess);
        }
        else if (commitState.StartsWith("ERROR"))
        {
            await _dialogService.ShowErrorAsync(Words.Error, Notifications.DocumentsProcessedError);
        }
        else
        {
            await _dialogService.ShowInfoAsync(Words.Information, Notifications.DocumentsStillProcessing);
        }
    }

    /// <summary>
    /// Wartet bis zu <paramref name="timeout"/> darauf, dass der Job die Verarbeitung abgeschlossen hat
    /// (Poller meldet: Verarbeitung beendet). Gibt den abschließenden Status zurück, null bei Zeitüberschreitung.
    /// </summary>
    private async Task<string> WaitForProcessingResultAsync(TimeSpan timeout)
    {
        // Der Auftrag ist bereits nicht mehr in Verarbeitung — es gibt nichts zu warten.
        if (!ViewState.IsJobProcessing)
        {
            return ViewState.CurrentJobState;
        }

        // RunContinuationsAsynchronously keeps TrySetResult, called from inside a job-state
        // refresh, from running CommitJob's continuation inline in the middle of that refresh. The
        // continuation runs afterwards instead.
        var completion = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
        // Only one wait is tracked at a time. A second concurrent wait would overwrite this field,
        // and the first would then only end by timeout.
        _processingCompletion = completion;

        try
        {
            using var cts = new CancellationTokenSource(timeout);
            // On timeout the task is cancelled, so the await below throws an
            // OperationCanceledException-derived exception, which maps to a null result.
            using var registration = cts.Token.Register(() => completion.TrySetCanceled());

            return await completion.Task;
        }
        catch (OperationCanceledException)
        {
            _logger.LogWarning("Zeitüberschreitung beim Warten auf das Ende der Job-Verarbeitung");
            return null;
        }
        finally
        {
            // Cleared in every outcome, so CompleteProcessingWaitIfFinished and ResetJobState
            // become no-ops until the next wait.
            _processingCompletion = null;
        }
    }

    /// <summary>
    /// Signalisiert das Ende der Verarbeitung, sobald der geladene Job-State nicht mehr in
    /// aktiver Job-Verarbeitung ist. Wird nach jeder Job-State-Aktualisierung aufgerufen.
    /// </summary>
    private void CompleteProcessingWaitIfFinished()
    {
        if (_processingCompletion == null || ViewState.IsJobProcessing)
        {
            return;
        }

        // TrySetResult makes repeated refreshes after completion harmless.
        _processingCompletion.TrySetResult(ViewState.CurrentJobState);
    }

    /// <summary>
    /// Gibt einen vorbereiteten Auftrag (USER_WAIT_FOR_SHOPPING) zur Verteilung frei,
    /// setzt danach den Job-State zurück und meldet die Freigabe per Nachricht.
    /// </summary>
    private async Task DistributeJob()
    {
        await _mediator.Send(new DistributeJobCommand(ViewState.JobState.Jobs.First().Id));

        // The success dialog is shown before the reset. The message is sent after it, so
        // recipients see the cleared state.
        await _dialogService.ShowInfoAsync(Words.Success, Notifications.JobReleasedSuccess);
        ResetJobState();
        WeakReferenceMessenger.Default.Send(new JobDistributedMessage());
    }

    [RelayCommand]
    private async Task ConfirmDocument(long documentId)
    {
        await HandleRequest(async () =>
        {
            var responseDocumentInfo = await _mediator.Send(new ConfirmDocumentCommand(documentId));

            UpdateSingleDocument(documentId, responseDocumentInfo.Documents);
        });
    }

    [RelayCommand]
    private async Task ConfirmAllDocuments()
    {
        // The ids are snapshotted before the confirmation dialog, so the count shown matches the
        // ids sent.
        var documentIds = ViewState.DocumentsRequiringAction.Select(d => d.Id).ToList();

        if (documentIds.Count == 0)
        {
            return;
        }

        if (!await _dialogService.ShowConfirmationAsync(Words.Warning,
                string.Format(Notifications.BatchConfirmWarning, documentIds.Count)))
        {
            return;
        }

        await HandleRequest(async () =>
        {
            var responseDocumentInfo = await _mediator.Send(new ConfirmDocumentsCommand(documentIds));

            UpdateDocumentsBatch(documentIds, responseDocumentInfo.Documents);

            await _dialogService.ShowInfoAsync(Words.Success,
                string.Format(Notifications.BatchConfirmSuccess, documentIds.Count));
        });
    }

    /// <summary>
    /// Übergibt Dokumentenbestätigung (NOK_CONFIRMATION_REQUESTED) für mehrere Datensätze in einem Batch.
    /// </summary>
    public async Task ConfirmDocumentsBatch(IEnumerable<long> documentIds)
    {
        // Unlike ConfirmAllDocuments, this path asks for no confirmation and shows no success
        // message.
        var ids = documentIds.ToList();

        if (ids.Count == 0)
        {
            return;
        }

        await HandleRequest(async () =>
        {
            var responseDocumentInfo = await _mediator.Send(new ConfirmDocumentsCommand(ids));

            UpdateDocumentsBatch(ids, responseDocumentInfo.Documents);
        });
    }

    /// <summary>
    /// Lädt die ausgewählten Dateien in den Auftrag hoch (legt ihn bei Bedarf an).
    /// </summary>
    [RelayCommand]
    private async Task UploadDocument()
    {
        // A copy is taken so later selection changes do not affect the upload loop. A null
        // selection is treated as empty.
        var selectedFiles = ViewState.SelectedFilePaths?.ToList() ?? [];

        if (selectedFiles.Count == 0)
        {
            await _dialogService.ShowErrorAsync(Words.Error, Notifications.SelectAtLeastOneDocument);
            return;
        }

        if (await UploadFilesAsync(selectedFiles))
        {
            // Quick-Settings-Steuerelemente nur dann zurücksetzen, wenn ein Auftrag angelegt oder aktualisiert
            // wurde. Bei einem Fehlschlag bleiben die ausgewählten Dateien erhalten, sodass Nutzer nach einer
            // Fehlermeldung erneut versuchen können.
            RefreshQuickSettingsState();
        }
    }

    /// <summary>
    /// Nimmt zusätzliche Dateien auf. Existiert noch kein Auftrag, werden sie der
    /// Dateiauswahl hinzugefügt; andernfalls werden sie sofort in den bestehenden
    /// Auftrag hochgeladen.
    /// </summary>
    public async Task AddFilesAsync(IReadOnlyList<string> filePaths)
    {
        if (filePaths.Count == 0)
        {
            return;
        }

        // Without a job, files are only added to the selection, with no server call. An empty list
        // returns silently here, unlike UploadFilesAsync.
        if (ViewState.JobState == null)
        {
            AppendToSelection(filePaths);
            return;
        }

        await UploadFilesAsync(filePaths);
    }

    /// <summary>
    /// Legt den Auftrag bei Bedarf an und fügt ihm die übergebenen Dateien hinzu.
    /// </summary>
    /// <param name="filePaths">Die hochzuladenden Dateien (mindestens eine).</param>
    /// <returns>true, wenn der Job angelegt oder aktualisiert wurde.</returns>
    private async Task<bool> UploadFilesAsync(IReadOnlyList<string> filePaths)
    {
        if (filePaths.Count == 0)
        {
            await _dialogService.ShowErrorAsync(Words.Error, Notifications.SelectAtLeastOneDocument);
            return false;
        }

        // Captured before the job is created, so the overlay is only cleared in the finally if
        // this call showed it.
        var isViewSwitch = ViewState.JobState == null;

        // Beim Ansichtswechsel (noch kein Job) wird dasselbe Overlay eingeblendet
        // wie beim Freigeben eines Auftrags.
        if (isViewSwitch)
        {
            await ShowProcessingOverlayAsync(Labels.Uploading);
        }

        ViewState.IsUploading = true;
        var isUploaded = false;
        try
        {
            await HandleRequest(async () =>
            {
                if (!await EnsureJobExistsAsync())
                {
                    return;
                }

                // A missing file shows a dialog and is skipped while the loop continues, so the
                // result can be true with some files left out.
                foreach (var filePath in filePaths)
                {
                    await AddFileToJobAsync(filePath);
                }

                RefreshDocuments(preserveSelection: false);
                // Set only after every file was sent and the list rebuilt. An early return or an
                // exception leaves it false, so the selection is kept.
                isUploaded = true;
            });
        }
        finally
        {
            ViewState.IsUploading = false;

            if (isViewSwitch)
            {
                ViewState.IsProcessing = false;
                ViewState.ProcessingStatusText = string.Empty;
            }
        }

        return isUploaded;
    }

    /// <summary>
    /// Zeigt das Verarbeitungs-Overlay mit dem angegebenen Statustext an. Die kurze
    /// Wartezeit lässt den Übergang sichtbar werden.
    /// </summary>
    private async Task ShowProcessingOverlayAsync(string statusText)
    {
        // The text is set before the flag, so the overlay never appears without its text.
        ViewState.ProcessingStatusText = statusText;
        ViewState.IsProcessing = true;
        await Task.Delay(ViewStateModel.ProcessingOverlayFadeDuration);
    }

    /// <summary>
    /// Fügt der vorhandenen Auswahl die übergebenen Dateien hinzu (ohne Duplikate),
    /// wenn noch kein Auftrag existiert.
    /// </summary>
    private void AppendToSelection(IReadOnlyList<string> filePaths)
    {
        // Paths are de-duplicated case-insensitively, and the first occurrence and its order are
        // kept.
        ViewState.SelectedFilePaths = ViewState.SelectedFilePaths
            .Concat(filePaths)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .ToList();

        UpdateDocumentPathFromSelection();
    }

    /// <summary>
    /// Setzt den angezeigten Dokumentpfad anhand der aktuellen Dateiauswahl.
    /// </summary>
    private void UpdateDocumentPathFromSelection()
    {
        var selectedFiles = ViewState.SelectedFilePaths;
        // Example: three selected files show as "3 " followed by Labels.FilesSelected.
        ViewState.DocumentPath = selectedFiles.Count switch
        {
            0 => string.Empty,
            1 => selectedFiles[0],
            _ => $"{selectedFiles.Count} {Labels.FilesSelected}"
        };
    }

    [RelayCommand]
    private void RemoveSelectedFile(SelectedFileModel file)
    {
        if (file == null)
        {
            return;
        }

        // The path match is case-insensitive, the same rule the display-name dictionary uses.
        var remainingFiles = ViewState.SelectedFilePaths
            .Where(path => !string.Equals(path, file.FilePath, StringComparison.OrdinalIgnoreCase))
            .ToList();

        ViewState.SelectedFileDisplayNames.Remove(file.FilePath);

        ViewState.SelectedFilePaths = remainingFiles;
        UpdateDocumentPathFromSelection();
    }

    private async Task<bool> EnsureJobExistsAsync()
    {
        if (ViewState.JobState == null)
        {
            var initialState = await _mediator.Send(new CreateJobCommand(ViewState));

            RefreshJobState(initialState);

            if (ViewState.JobState != null)
            {
                // Kurze Pause nach dem Anlegen, danach Job-Attribute setzen und
                // den Job-State neu laden.
                try
                {
                    // Fixed 300 ms pause after creation, before attributes are set and the state
                    // is reloaded.
                    await Task.Delay(300);
                    await _mediator.Send(
                        new UpdateJobAttributesCommand(ViewState.JobState.Jobs.First().Id, ViewState));

                    var refreshedState = await _mediator.Send(
                        new GetJobDetailsByIdQuery(ViewState.JobState.Jobs.First().Id));

                    if (refreshedState != null)
                    {
                        RefreshJobState(refreshedState);
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Fehler beim Setzen der Job-Attribute nach Create");
                }
            }
        }

        // Also covers a create call that returned no job state.
        if (ViewState.JobState == null)
        {
            await _dialogService.ShowErrorAsync(Words.Error, Notifications.CouldNotCreateJob);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Fügt dem aktuellen Shipment-Job eine weitere Datei hinzu.
    /// </summary>
    /// <param name="filePath">Vollständiger Pfad der hinzuzufügenden Datei.</param>
    /// <param name="documentName">Optionaler Anzeigename; ohne Angabe wird der Name aus der Auswahl verwendet.</param>
    private async Task AddFileToJobAsync(string filePath, string documentName = null)
    {
        if (!File.Exists(filePath))
        {
            await _dialogService.ShowErrorAsync(Words.Error, string.Format(Notifications.FileNotFound, Path.GetFileName(filePath)));
            return;
        }

        // Anzeigenamen aus der Auswahl übernehmen, falls keiner übergeben wurde.
        if (string.IsNullOrEmpty(documentName))
        {
            // If there is no entry, TryGetValue leaves documentName null, and the command gets no
            // display name.
            ViewState.SelectedFileDisplayNames.TryGetValue(filePath, out documentName);
        }

        var updatedJobState =
            await _mediator.Send(
                new AddDocumentToJobCommand(ViewState.JobState.Jobs.First().Id, filePath, ViewState, documentName));

        RefreshJobState(updatedJobState);
    }

    private async Task HandleRequest(Func<Task> requestAction, bool silent = false)
    {
        // In demo mode the whole lambda is skipped, including any state updates a caller placed
        // inside it.
        if (ViewState.IsDemoData)
        {
            // Im Demo-Modus werden keine Anfragen ausgeführt.
            return;
        }

        try
        {
            await requestAction();
        }
        catch (OperationCanceledException) when (!CancellationToken.None.IsCancellationRequested)
        {
            _logger.LogWarning("Request-Timeout aufgetreten");

            // Ladezustände zurücksetzen, damit keine blockierende UI hängen bleibt
            ResetBusyState();

            if (silent)
            {
                return;
            }

            await TryShowErrorAsync(Words.Timeout, Notifications.TimeoutServerMessage);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Unerwarteter Fehler bei Request-Verarbeitung");

            ResetBusyState();

            if (silent)
            {
                return;
            }

            // The message includes the full exception details, since the dialog is the only place
            // a non-silent failure is reported.
            var exceptionDetails = ex.GetFullExceptionDetails();
            await TryShowErrorAsync(Words.Error, string.Format(Notifications.UnexpectedError, exceptionDetails));
        }
    }

    /// <summary>
    /// Zeigt einen Fehlerdialog an, ohne eine Ausnahme zu erzeugen, falls der Dialogservice
    /// selbst fehlschlägt; der Fehler wird dann nur geloggt.
    /// </summary>
    private async Task TryShowErrorAsync(string title, string message)
    {
        try
        {
            // A failing dialog must not escape, because callers include fire-and-forget and async
            // void paths.
            await _dialogService.ShowErrorAsync(title, message);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Fehlerdialog konnte nicht angezeigt werden: {Message}", message);
        }
    }

    /// <summary>
    /// Also clears IsRefreshing, which RefreshJobStateAsync resets again in its finally.
    /// </summary>
    private void ResetBusyState()
    {
        ViewState.IsUploading = false;
        ViewState.IsProcessing = false;
        ViewState.IsRefreshing = false;
        ViewState.ProcessingStatusText = string.Empty;
    }

    private void ApplyPaging()
    {
        // The visible page is always rebuilt from scratch out of AllDocuments.
        ViewState.Documents.Clear();

        if (ViewState.AllDocuments.Count == 0)
        {
            ViewState.TotalPages = 1;
            return;
        }

        // Example: 23 documents at page size 10 give ceil(2.3) = 3 pages. An empty list still
        // reports 1 page.
        ViewState.TotalPages = (int)Math.Ceiling(
            (double)ViewState.AllDocuments.Count / ViewState.SelectedPageSize);

        var paginationResult = ViewState.AllDocuments.Paginate(
            ViewState.CurrentPage,
            ViewState.SelectedPageSize,
            ViewState.SelectedPageSize);

        foreach (var item in paginationResult.Items)
        {
            ViewState.Documents.Add(item);
        }
    }

    public void ResetJobState()
    {
        // Ein noch laufendes Warten auf das Verarbeitungsende beenden — der Job ist geschlossen.
        _processingCompletion?.TrySetResult(string.Empty);

        ViewState.JobState = null;
        ViewState.AllDocuments.Clear();
        ViewState.Documents.Clear();
        ViewState.CurrentPage = 1;

        ViewState.NotifyDocumentsChanged();
        ViewState.NotifyJobStateInternalChanged();

        ReleaseDocumentCommand.NotifyCanExecuteChanged();

        RefreshQuickSettingsState();
        RefreshLetterTypeState();
        ViewState.IsTracking = false;
        ViewState.IsC4Envelope = false;

        // Lets the next InitializeSettingsAsync apply the user's default colour and print modes
        // again for the next job.
        _isSettingsInitialized = false;
        _ = ToggleJobStatePoller();
    }

    private void RefreshJobState(ICollection<DocumentDetailsInfo> newDocumentsState)
    {
        foreach (var job in ViewState.JobState.Jobs)
        {
            job.Documents = newDocumentsState;
        }

        ViewState.NotifyJobStateInternalChanged();
        ReleaseDocumentCommand.NotifyCanExecuteChanged();

        _ = ToggleJobStatePoller();
    }

    private void RefreshJobState(ResponseJobInfo newJobState)
    {
        ViewState.JobState = newJobState;
        ViewState.NotifyJobStateInternalChanged();
        ReleaseDocumentCommand.NotifyCanExecuteChanged();

        UpdateDocumentsCanView();
        // Only this overload ends a pending processing wait. Refreshing just the document
        // collection never completes CommitJob's wait.
        CompleteProcessingWaitIfFinished();
        _ = ToggleJobStatePoller();
    }

    /// <summary>
    /// Hält den Hintergrundpoller synchron zum Job-State: schnell, während der Job
    /// verarbeitet wird, gemäß Einstellungen, während er auf eine Benutzeraktion wartet,
    /// sonst aus.
    /// </summary>
    private async Task ToggleJobStatePoller()
    {
        // Each call takes a new generation number. Only the awaiting-user-action branch awaits, so
        // only it must check whether a newer call ran meanwhile. Example: call A takes 5 and
        // awaits settings, call B takes 6 and stops the poller, A resumes, sees 5 != 6 and
        // returns, so B's stop stands.
        var generation = ++_pollerToggleGeneration;

        if (ViewState.IsJobProcessing)
        {
            // Solange die Verarbeitung läuft, im festen Takt rückfragen.
            _jobStatePoller.Start(ProcessingPollIntervalSeconds);
        }
        else if (ViewState.IsJobAwaitingUserAction && _settingsProvider != null)
        {
            var settings = await _settingsProvider.GetCurrentSettingsAsync();

            // Ein inzwischen erfolgter neuerer Aufruf hat Vorrang.
            if (generation != _pollerToggleGeneration)
            {
                return;
            }

            if (settings.IsAutoRefreshEnabled)
            {
                _jobStatePoller.Start(settings.AutoRefreshInterval);
            }
            else
            {
                _jobStatePoller.Stop();
            }
        }
        else
        {
            _jobStatePoller.Stop();
        }
    }

    private void RefreshJobAttributes(JobAttributesResponse response)
    {
        foreach (var job in ViewState.JobState.Jobs)
        {
            job.Attributes = new(response.Attributes);
        }
    }

    /// <summary>
    /// Entfernt ein einzelnes Dokument aus dem ViewState (nach Löschung per API)
    /// und wendet die Paging-Aktualisierung an.
    /// </summary>
    private void RemoveDocumentFromViewState(long documentId)
    {
        // Id covers processed documents, and DisplayId covers placeholders whose Id is 0.
        var documentToRemove = ViewState.AllDocuments.FirstOrDefault(item => item.Id == documentId || item.DisplayId == documentId);
        if (documentToRemove != null)
        {
            ViewState.AllDocuments.Remove(documentToRemove);
        }

        // Notification and repaging happen even when no row matched.
        ViewState.NotifyDocumentsChanged();
        ApplyPaging();
    }

    /// <summary>
    /// Aktualisiert einen einzelnen Eintrag im ViewState anhand der Antwort-Nutzlast einer Confirm-Serviceanfrage.
    /// </summary>
    private void UpdateSingleDocument(long documentId, ICollection<DocumentDetailsInfo> responseDocuments)
    {
        // Only processed documents match by Id, so placeholders are never updated here.
        var receivedDocument = responseDocuments.FirstOrDefault(document => document.Id == documentId);

        if (receivedDocument == null)
        {
            return;
        }

        var documentToUpdate = ViewState.AllDocuments.FirstOrDefault(document => document.Id == documentId);

        if (documentToUpdate != null)
        {
            documentToUpdate.Name = receivedDocument.DocumentFileName ?? "";
            documentToUpdate.Pages = receivedDocument.NumberPagesPhysical;
            documentToUpdate.State = receivedDocument.DocumentStatus ?? "";
            documentToUpdate.ErrorState = receivedDocument.DocumentErrorCode ?? "";
            documentToUpdate.ReceiverAddress = receivedDocument.AddressInformation?.ExtractedTextFromDocument ?? string.Empty;
        }

        // Auch im Job-State aktualisieren.
        if (ViewState.JobState != null)
        {
            foreach (var job in ViewState.JobState.Jobs)
            {
                // Only a concrete List can be patched in place. Any other collection type is left
                // unchanged in the job state.
                if (job.Documents is List<DocumentDetailsInfo> documentsList)
                {
                    var index = documentsList.FindIndex(d => d.Id == documentId);

                    if (index >= 0)
                    {
                        documentsList[index] = receivedDocument;
                    }
                }
            }
        }

        // Dokumente, die Aufmerksamkeit erfordern, nach oben sortieren.
        SortDocumentsByAttention();
        // The sort must happen before paging, so the visible page reflects the new order.
        ViewState.NotifyDocumentsChanged();
        ApplyPaging();
        ViewState.NotifyJobStateInternalChanged();
        ReleaseDocumentCommand.NotifyCanExecuteChanged();

        _ = ToggleJobStatePoller();
    }

    /// <summary>
    /// Aktualisiert mehrere Einträge im ViewState und im Job-State anhand der Antwort
    /// einer Sammelbestätigung.
    /// </summary>
    /// <param name="documentIds">IDs der bestätigten Dokumente.</param>
    /// <param name="responseDocuments">Vom Dienst zurückgegebene Dokumente.</param>
    private void UpdateDocumentsBatch(IEnumerable<long> documentIds, ICollection<DocumentDetailsInfo> responseDocuments)
    {
        foreach (var documentId in documentIds)
        {
            // Ids missing from the response are skipped and keep their old values.
            var receivedDocument = responseDocuments.FirstOrDefault(d => d.Id == documentId);

            if (receivedDocument == null)
            {
                continue;
            }

            var documentToUpdate = ViewState.AllDocuments.FirstOrDefault(d => d.Id == documentId);

            if (documentToUpdate != null)
            {
                documentToUpdate.Name = receivedDocument.DocumentFileName ?? "";
                documentToUpdate.Pages = receivedDocument.NumberPagesPhysical;
                documentToUpdate.State = receivedDocument.DocumentStatus ?? "";
                documentToUpdate.ErrorState = receivedDocument.DocumentErrorCode ?? "";
                documentToUpdate.ReceiverAddress = receivedDocument.AddressInformation?.ExtractedTextFromDocument ?? string.Empty;
            }

            // Auch im Job-State aktualisieren.
            if (ViewState.JobState != null)
            {
                foreach (var job in ViewState.JobState.Jobs)
                {
                    if (job.Documents is List<DocumentDetailsInfo> documentsList)
                    {
                        var index = documentsList.FindIndex(d => d.Id == documentId);

                        if (index >= 0)
                        {
                            documentsList[index] = receivedDocument;
                        }
                    }
                }
            }
        }

        SortDocumentsByAttention();
        ViewState.NotifyDocumentsChanged();
        ApplyPaging();
        ViewState.NotifyJobStateInternalChanged();
        ReleaseDocumentCommand.NotifyCanExecuteChanged();

        _ = ToggleJobStatePoller();
    }

    /// <summary>
    /// Lädt die Auftragsdokumente aus dem aktuellen Job-State neu.
    /// </summary>
    /// <param name="attachmentPath">
    /// Optionaler Pfad einer gerade hinzugefügten Anlage, die lokal beim Dokument vermerkt wird.
    /// </param>
    /// <param name="preserveSelection">
    /// Wenn true, wird die vorhandene Sammlung am selben Ort aktualisiert, um Auswahl
    /// und Paging zu erhalten; wenn false, wird eine frische Liste gebaut und auf die
    /// erste Seite gewechselt.
    /// </param>
    /// <param name="attachmentJobFileId">Die Auftragsdatei, zu der die Anlage gehört.</param>
    private void RefreshDocuments(string attachmentPath = null, bool preserveSelection = false, long? attachmentJobFileId = null)
    {
        var currentJob = ViewState.JobState.Jobs.First();
        var isUnprocessedJob = currentJob.JobStatus == "UNPROCESSED" && currentJob.JobFiles?.Count > 0;

        // Bei Wechsel zwischen Datei- und Dokumentansicht die Liste neu aufbauen.
        if (preserveSelection && ViewState.AllDocuments.Count > 0)
        {
            // If the rows are file placeholders but the job now has documents, or the other way
            // round, in-place syncing cannot match them, so the list is rebuilt.
            if (ViewState.AllDocuments.Any(document => document.IsUnprocessedPlaceholder) != isUnprocessedJob)
            {
                preserveSelection = false;
            }
        }

        if (preserveSelection)
        {
            if (isUnprocessedJob)
            {
                SyncUnprocessedDocuments(currentJob, attachmentPath, attachmentJobFileId);
            }
            else if (currentJob.Documents?.Count > 0)
            {
                SyncProcessedDocuments(currentJob);
            }
            else
            {
                ViewState.AllDocuments.Clear();
            }

            ViewState.NotifyDocumentsChanged();
            ApplyPaging();
        }
        else
        {
            ViewState.AllDocuments.Clear();

            var jobFiles = currentJob.JobFiles;

            if (isUnprocessedJob)
            {
                // Für UNPROCESSED-Aufträge liegen noch keine Dokumente vor; stattdessen werden die
                // Auftragsdateien angezeigt, damit weitere Dateien oder Anlagen hinzugefügt werden können.
                foreach (var file in jobFiles)
                {
                    ViewState.AllDocuments.Add(new DocumentModel
                    {
                        JobFileId = file.Id,
                        Id = 0,
                        Name = file.FileName ?? "",
                        Pages = 0,
                        State = string.Empty,
                        ErrorState = string.Empty,
                        ReceiverAddress = string.Empty,
                        CanAddAttachment = true
                    });

                    if (!string.IsNullOrWhiteSpace(attachmentPath) && file.Id == attachmentJobFileId)
                    {
                        ViewState.AllDocuments.Last().AttachmentPaths.Add(attachmentPath);
                    }
                }
            }
            else if (currentJob.Documents != null && currentJob.Documents.Count > 0)
            {
                foreach (var document in currentJob.Documents)
                {
                    ViewState.AllDocuments.Add(new DocumentModel
                    {
                        Id = document.Id,
                        Name = document.DocumentFileName ?? "",
                        Pages = document.NumberPagesPhysical,
                        State = document.DocumentStatus ?? "",
                        ErrorState = document.DocumentErrorCode ?? "",
                        ReceiverAddress = document.AddressInformation?.ExtractedTextFromDocument ?? "",
                        CanAddAttachment = false
                    });
                }

                ViewState.AllDocuments = ViewState.AllDocuments
                    .OrderByDescending(document => document.RequiresAttention)
                    .ToList();
            }

            ViewState.NotifyDocumentsChanged();

            // Only when the page is already 1 is ApplyPaging called here. The other branch leaves
            // paging to the page change.
            if (ViewState.CurrentPage != 1)
            {
                ViewState.CurrentPage = 1;
            }
            else
            {
                ApplyPaging();
            }
        }

        // Runs after both paths, because freshly built rows need the CanView flag too.
        UpdateDocumentsCanView();
    }

    /// <summary>
    /// Gleicht die angezeigten Dokumente mit den Dokumenten des Jobs ab: vorhandene
    /// Einträge werden aktualisiert, neue hinzugefügt, fehlende entfernt; danach wird
    /// nach Aufmerksamkeitsbedarf sortiert.
    /// </summary>
    private void SyncProcessedDocuments(JobDetailsInfo job)
    {
        var existingDocuments = new Dictionary<long, DocumentModel>();

        foreach (var document in ViewState.AllDocuments)
        {
            existingDocuments[document.Id] = document;
        }

        var responseDocumentIds = new HashSet<long>(job.Documents.Select(document => document.Id));

        foreach (var document in job.Documents)
        {
            if (existingDocuments.TryGetValue(document.Id, out var existingDocument))
            {
                existingDocument.Name = document.DocumentFileName ?? "";
                existingDocument.Pages = document.NumberPagesPhysical;
                existingDocument.State = document.DocumentStatus ?? "";
                existingDocument.ErrorState = document.DocumentErrorCode ?? "";
                existingDocument.ReceiverAddress = document.AddressInformation?.ExtractedTextFromDocument ?? string.Empty;
                existingDocument.CanAddAttachment = false;
            }
            else
            {
                ViewState.AllDocuments.Add(new DocumentModel
                {
                    Id = document.Id,
                    Name = document.DocumentFileName ?? "",
                    Pages = document.NumberPagesPhysical,
                    State = document.DocumentStatus ?? "",
                    ErrorState = document.DocumentErrorCode ?? "",
                    ReceiverAddress = document.AddressInformation?.ExtractedTextFromDocument ?? string.Empty,
                    CanAddAttachment = false
                });
            }
        }

        // Removal walks backwards, so RemoveAt never shifts an index that has not been visited
        // yet.
        for (var i = ViewState.AllDocuments.Count - 1; i >= 0; i--)
        {
            if (!responseDocumentIds.Contains(ViewState.AllDocuments[i].Id))
            {
                ViewState.AllDocuments.RemoveAt(i);
            }
        }

        SortDocumentsByAttention();
    }

    /// <summary>
    /// Gleicht die angezeigten Einträge mit den Auftragsdateien eines noch nicht
    /// verarbeiteten Jobs ab und vermerkt eine gerade hinzugefügte Anlage.
    /// </summary>
    private void SyncUnprocessedDocuments(JobDetailsInfo job, string attachmentPath, long? attachmentJobFileId)
    {
        // ToDictionary throws on a duplicate JobFileId, so each job file must appear at most once
        // among the rows.
        var existingByJobFile = ViewState.AllDocuments
            .Where(document => document.JobFileId.HasValue)
            .ToDictionary(document => document.JobFileId!.Value);

        var currentJobFileIds = new HashSet<long>(job.JobFiles.Select(file => file.Id));

        foreach (var file in job.JobFiles)
        {
            if (existingByJobFile.TryGetValue(file.Id, out var existing))
            {
                existing.Name = file.FileName ?? "";

                if (!string.IsNullOrWhiteSpace(attachmentPath) && file.Id == attachmentJobFileId
                    && !existing.AttachmentPaths.Contains(attachmentPath))
                {
                    existing.AttachmentPaths.Add(attachmentPath);
                }
            }
            else
            {
                var model = new DocumentModel
                {
                    JobFileId = file.Id,
                    Id = 0,
                    Name = file.FileName ?? "",
                    Pages = 0,
                    State = string.Empty,
                    ErrorState = string.Empty,
                    ReceiverAddress = string.Empty,
                    CanAddAttachment = true
                };

                if (!string.IsNullOrWhiteSpace(attachmentPath) && file.Id == attachmentJobFileId)
                {
                    model.AttachmentPaths.Add(attachmentPath);
                }

                ViewState.AllDocuments.Add(model);
            }
        }

        for (var i = ViewState.AllDocuments.Count - 1; i >= 0; i--)
        {
            var jobFileId = ViewState.AllDocuments[i].JobFileId;

            // Rows without a JobFileId, such as processed documents, are dropped from the file
            // view.
            if (!jobFileId.HasValue || !currentJobFileIds.Contains(jobFileId.Value))
            {
                ViewState.AllDocuments.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Sortiert Dokumente, die Aufmerksamkeit erfordern, an den Anfang der Liste.
    /// </summary>
    private void SortDocumentsByAttention()
    {
        // OrderByDescending is stable: rows needing attention come first, and the order within
        // each group is kept. The list reference is replaced, not sorted in place.
        ViewState.AllDocuments = ViewState.AllDocuments
            .OrderByDescending(document => document.RequiresAttention)
            .ToList();
    }

    private void UpdateDocumentsCanView()
    {
        var canView = ViewState.CanViewDocument;

        foreach (var document in ViewState.AllDocuments)
        {
            document.CanView = canView;
        }
    }

    private void RefreshQuickSettingsState()
    {
        ViewState.DocumentPath = string.Empty;
        // A case-insensitive comparer keeps path lookups consistent with StageIncomingDocument.
        ViewState.SelectedFileDisplayNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        ViewState.SelectedFilePaths = [];
    }

    /// <summary>
    /// Setzt die Briefarten-Selektion auf den Standard zurück.
    /// </summary>
    private void RefreshLetterTypeState()
    {
        // The defaults are a single letter and a page count of 1 for serial letters.
        ViewState.SingleLetter = true;
        ViewState.SerialLetterWithPages = false;
        ViewState.SerialLetterPages = 1;
        ViewState.SerialLetterWithWords = false;
        ViewState.SerialLetterWords = string.Empty;
    }

    public void Dispose()
    {
        // Only the poller is released. Event subscriptions stay in place.
        _jobStatePoller.Dispose();
    }
}
