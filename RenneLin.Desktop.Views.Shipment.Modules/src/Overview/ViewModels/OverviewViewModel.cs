/*
 * Loads shipment jobs for a date range through the mediator, turns them into job and document
 * overview models, and shows them with a client-side text and status filter plus paging. Data
 * moves from LoadJobs into AllJobs, then ApplyClientFilter narrows it into FilteredJobs, and
 * ApplyPaging copies one page into Jobs. ViewState events drive this chain: a period change
 * reloads from the server, a filter change refilters, and a paging change repages. Changes to the
 * collections are posted to the UI context once SetUiContext has supplied one. Failures are caught
 * in HandleRequest, which clears the loading flag and shows an error dialog.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using cyvoLor.External.Rest.Client.Models;
using MediatR;
using RenneLin.Desktop.I18n.Messages.Notifications;
using RenneLin.Desktop.I18n.Words;
using RenneLin.Desktop.Views.Shipment.Modules.Overview.Models;
using RenneLin.Desktop.Views.Shipment.Modules.Overview.Queries;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Messages;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Queries;
using Valdafen.Notifications.WinUI.Dialog.Abstractions.Contracts;
using Valdafen.Utilities.Extensions;
using Valdafen.Utilities.Paging.Extensions;

namespace RenneLin.Desktop.Views.Shipment.Modules.Overview.ViewModels;

public partial class OverviewViewModel : ObservableObject
{
    private readonly IMediator _mediator;
    private readonly IDialogService _dialogService;
    /// <summary>
    /// Holds the most recent load. InitializeAsync and RefreshAsync share it, so callers await a
    /// running load instead of starting a second one.
    /// </summary>
    private Task? _initTask;
    private System.Threading.SynchronizationContext? _uiContext;

    public OverviewViewModel(
        IMediator mediator,
        IDialogService dialogService)
    {
        _mediator = mediator;
        _dialogService = dialogService;

        // These handlers attach to the ViewState instance created by the field initializer. They
        // stay on that instance if the property is later assigned a new one.
        ViewState.FilterChanged += (_, _) => ApplyClientFilter();

        // This handler is async void, but LoadJobs routes its exceptions through HandleRequest, so
        // they end in the error dialog rather than escaping the event.
        ViewState.PeriodChanged += async (_, _) => await LoadJobs();

        ViewState.PagingChanged += (_, _) => ApplyPaging();

        // A job released on the shipment page shows here with its new state.
        WeakReferenceMessenger.Default.Register<OverviewViewModel, JobDistributedMessage>(this, static (overview, _) => overview.RefreshAsync());
    }

    [ObservableProperty] private ViewStateModel _viewState = new();

    public void SetUiContext(System.Threading.SynchronizationContext context)
    {
        // Only the first context is kept, and later calls are ignored.
        _uiContext ??= context;
    }

    public Task InitializeAsync()
    {
        // Only the first call starts a load. Later calls return that same task, even after it has
        // completed or faulted.
        return _initTask ??= LoadJobs();
    }

    /// <summary>
    /// Lädt die Jobs erneut, falls gerade kein Lade-Task aktiv ist.
    /// Verhindert parallele LoadJobs-Aufrufe.
    /// </summary>
    public Task RefreshAsync()
    {
        if (_initTask is { IsCompleted: false })
            return _initTask;
        // A finished task, including the one from InitializeAsync, is replaced here, so later
        // InitializeAsync calls return this newer load.
        return _initTask = LoadJobs();
    }

    private Task RunOnUiAsync(Action action)
    {
        var ctx = _uiContext;
        // The action runs inline when no context is known yet or the caller is already on it,
        // which avoids a needless post.
        if (ctx == null || ctx == System.Threading.SynchronizationContext.Current)
        {
            action();
            return Task.CompletedTask;
        }

        var tcs = new TaskCompletionSource();
        // Post does not report completion, so the TaskCompletionSource hands both the result and
        // any exception back to the awaiting caller.
        ctx.Post(_ =>
        {
            try
            {
                action();
                tcs.SetResult();
            }
            catch (Exception ex)
            {
                tcs.SetException(ex);
            }
        }, null);
        return tcs.Task;
    }

    [RelayCommand]
    private async Task LoadJobs()
    {
        await HandleRequest(async () =>
        {
            // The flag is set before the query so the view shows loading while the request is
            // pending.
            await RunOnUiAsync(() => ViewState.IsLoading = true);

            var dateTo   = GetDateTo();
            var dateFrom = GetDateFrom();

            var response = await _mediator.Send(new SearchJobDetailsQuery(dateFrom, dateTo));

            // Auftragsverzeichnis außerhalb der UI-Aktualisierung aufbauen
            var jobOverviews = new List<JobOverviewModel>();
            if (response?.ResponseDetails is not null)
            {
                // Jobs with status USER_DELETED are dropped and the rest are ordered newest first.
                // Because the later Where and paging steps keep order, this ordering reaches the
                // view.
                foreach (var job in response
                    .ResponseDetails
                    .Where(item => item.JobStatus != "USER_DELETED")
                    .OrderByDescending(item => item.DateCreatedUnix))
                {
                    var jobItem = new JobOverviewModel
                    {
                        Id                  = job.Id,
                        DateCreatedUnix     = job.DateCreatedUnix,
                        JobState            = job.JobStatus,
                        TotalDocumentsCount = job.TotalDocumentsCount,
                        IsExpanded          = false
                    };

                    if (job.Documents is not null)
                    {
                        foreach (var doc in job.Documents)
                        {
                            // AddressText falls back to an empty string so the filter's Contains
                            // call always has a string. A tracking link is built only for tracked
                            // documents with a shipment number, and each document copies its job's
                            // status.
                            var overviewItem = new DocumentOverviewModel
                            {
                                Id                  = doc.Id,
                                DocumentFileName    = doc.DocumentFileName,
                                DocumentState       = doc.DocumentStatus,
                                LastEvent           = doc.LastEvent,
                                ShipmentNumber      = doc.ShipmentNumber,
                                NumberPagesPhysical = doc.NumberPagesPhysical,
                                IsDuplex            = doc.IsDuplex,
                                IsColor             = doc.IsColor,
                                AddressText         = doc.AdressInformation?.ExtractedTextFromDocument ?? string.Empty,
                                DocumentErrorCode   = doc.DocumentErrorCode,
                                TimeStampLastEvent  = doc.TimeStampLastEvent,
                                IsTracking          = doc.IsTracking,
                                TrackingUrl         = doc.IsTracking && !string.IsNullOrEmpty(doc.ShipmentNumber)
                                    ? $"https://shipment-status.example/tracking?sendung={doc.ShipmentNumber}"
                                    : string.Empty,
                                JobState            = job.JobStatus
                            };

                            jobItem.Documents.Add(overviewItem);
                        }
                    }

                    jobOverviews.Add(jobItem);
                }
            }

            // Einmalig auf UI-Thread kopieren – verhindert CollectionView-Rebuildung während der Aufbau-Loop
            await RunOnUiAsync(() =>
            {
                // If the response or its details are null, the previously shown jobs are left
                // untouched and only the loading flag is cleared.
                if (response?.ResponseDetails is not null)
                {
                    ViewState.AllJobs.Clear();
                    ViewState.Jobs.Clear();

                    foreach (var job in jobOverviews)
                        ViewState.AllJobs.Add(job);

                    ApplyClientFilter();
                }

                ViewState.IsLoading = false;
            });
        });
    }

    private void ApplyClientFilter()
    {
        // The text is trimmed and lowercased. Id matches use a plain Contains on the digits, so "
        // 42 " matches job 1425, while file name and address compare case-insensitively.
        var searchText = ViewState.SearchText?.Trim().ToLowerInvariant() ?? string.Empty;

        IEnumerable<JobOverviewModel> filtered = ViewState.AllJobs;

        if (!string.IsNullOrEmpty(searchText))
        {
            filtered = filtered.Where(job =>
                job.Id.ToString().Contains(searchText) ||
                job.Documents.Any(doc =>
                    doc.DocumentFileName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) ||
                    doc.Id.ToString().Contains(searchText) ||
                    doc.AddressText.Contains(searchText, StringComparison.InvariantCultureIgnoreCase)));
        }

        var apiStatus = ViewState.SelectedStateFilter.ToApiStatus();
        // A null status from ToApiStatus means no status filter is applied.
        if (apiStatus is not null)
        {
            filtered = filtered.Where(job => job.JobState == apiStatus);
        }

        // ToList takes a snapshot so paging works on a fixed list and does not rerun the query.
        ViewState.FilteredJobs = filtered.ToList();

        // Seite vor ApplyPaging zurücksetzen, damit nur ein einziges Reset-Event bei der UI ankommt
        if (ViewState.CurrentPage != 1)
            ViewState.CurrentPage = 1;
        else
            ApplyPaging();
    }

    private void ApplyPaging()
    {
        ViewState.Jobs.Clear();

        // An empty result still reports one page, and Jobs stays cleared.
        if (ViewState.FilteredJobs.Count == 0)
        {
            ViewState.TotalPages = 1;
            return;
        }

        // Rounds up so a partial last page counts. For example, 45 jobs at a page size of 20 gives
        // 2.25, which becomes 3 pages.
        ViewState.TotalPages = (int)Math.Ceiling(
            (double)ViewState.FilteredJobs.Count / ViewState.SelectedPageSize);

        var paged = ViewState.FilteredJobs
            .Paginate(ViewState.CurrentPage, ViewState.SelectedPageSize, ViewState.SelectedPageSize);

        foreach (var job in paged.Items)
        {
            ViewState.Jobs.Add(job);
        }
    }

    [RelayCommand]
    private async Task ShowDocument(long documentId)
    {
        await HandleRequest(async () =>
        {
            await _mediator.Send(new ShowDocumentQuery(documentId));
        });
    }

    [RelayCommand]
    private void GoToPreviousPage()
    {
        // This method only changes CurrentPage and does not call ApplyPaging itself. Showing the
        // new page depends on ViewState raising PagingChanged.
        if (ViewState.CanGoToPreviousPage)
            ViewState.CurrentPage--;
    }

    [RelayCommand]
    private void GoToNextPage()
    {
        if (ViewState.CanGoToNextPage)
            ViewState.CurrentPage++;
    }

    private DateTime GetDateFrom()
    {
        if (ViewState.IsCustomPeriod && ViewState.CustomDateFrom.HasValue)
        {
            // A custom start date is taken at midnight, so the first day is included in full.
            return ViewState.CustomDateFrom.Value.DateTime.Date;
        }

        var days = ViewState.SelectedPeriodFilter.ToDays();
        // A preset period shifts the current local time by ToDays() days, so the start keeps the
        // current time of day.
        return DateTime.Now.AddDays(days);
    }

    private DateTime GetDateTo()
    {
        if (ViewState.IsCustomPeriod && ViewState.CustomDateTo.HasValue)
        {
            // The end becomes 23:59:59 of the chosen day, so documents from that whole day fall
            // inside the range.
            return ViewState.CustomDateTo.Value.DateTime.Date.AddDays(1).AddSeconds(-1);
        }

        return DateTime.Now;
    }

    private async Task HandleRequest(Func<Task> requestAction)
    {
        try
        {
            await requestAction();
        }
        catch (Exception ex)
        {
            // The request may fail after IsLoading was set, so it is reset on the UI context
            // before the dialog appears.
            await RunOnUiAsync(() => ViewState.IsLoading = false);
            // The dialog text includes the full exception details formatted into the localized
            // message.
            var message = string.Format(Notifications.UnexpectedError, ex.GetFullExceptionDetails());
            await _dialogService.ShowErrorAsync(Words.Error, message);
        }
    }
}
