/*
 * Drives `OverviewViewModel` with a mediator double that answers every request with a chosen job
 * list and records what was sent, plus a dialog double that collects error texts. Loading sends
 * one `SearchJobDetailsQuery` for the selected period. The status filter, search text and paging
 * then work on the loaded jobs without a new query, while a period change sends a new one. The
 * jobs on screen are compared as ids joined by commas.
 */
using cyvoLor.External.Rest.Client.Models;
using RenneLin.Desktop.Views.Shipment.Modules.Overview.Models;
using RenneLin.Desktop.Views.Shipment.Modules.Overview.Queries;
using RenneLin.Desktop.Views.Shipment.Modules.Overview.ViewModels;

namespace RenneLin.Desktop.Tests.ShipmentModule;

public class OverviewTests
{
    private readonly MediatorDouble _mediator;
    private readonly DialogDouble _dialogs = new();
    private readonly OverviewViewModel _viewModel;

    public OverviewTests()
    {
        (var mediator, _mediator) = MediatorDouble.Create();
        _viewModel = new OverviewViewModel(mediator, _dialogs);
    }

    private ViewStateModel State => _viewModel.ViewState;

    /// <summary>
    /// Builds a job created `hoursAgo` hours before now, holding one document with id `id` × 100.
    /// For example, `Job(3, …, 2)` has document 300, created two hours ago.
    /// </summary>
    private static JobInfo Job(long id, string status, int hoursAgo, string file = "brief.pdf", string address = "")
    {
        var job = new JobInfo { Id = id, JobStatus = status, DateCreatedUnix = DateTimeOffset.UtcNow.AddHours(-hoursAgo).ToUnixTimeMilliseconds() };
        job.Documents.Add(new DocumentInfo { Id = id * 100, DocumentFileName = file, AdressInformation = new AddressDocumentInfo { ExtractedTextFromDocument = address } });
        return job;
    }

    /// <summary>
    /// The reply applies to every request sent from now on.
    /// </summary>
    private void Answer(params JobInfo[] jobs) => _mediator.Answer = _ => new ResponseJobInfoOld { ResponseDetails = jobs.ToList() };

    private SearchJobDetailsQuery LastQuery => _mediator.Sent.OfType<SearchJobDetailsQuery>().Last();

    // A string, not a long[]: AspectInjector rewrites this assembly and breaks constant spans of long.
    private string ShownIds => string.Join(",", State.Jobs.Select(job => job.Id));

    [Fact]
    public async Task Loads_the_last_28_days_without_deleted_jobs_newest_first()
    {
        // The deleted job 2 is dropped. Job 3 (two hours old) comes before job 1 (five hours old),
        // giving "3,1", and the counts cover the two remaining jobs with one document each.
        Answer(Job(1, "BILLING_COMPLETED", 5), Job(2, "USER_DELETED", 1), Job(3, "ERROR_DOCUMENT", 2));

        await _viewModel.InitializeAsync();

        // The default period reaches 28 days back, checked with one minute of tolerance either
        // way.
        Assert.InRange(LastQuery.DateFrom, DateTime.Now.AddDays(-28).AddMinutes(-1), DateTime.Now.AddDays(-28).AddMinutes(1));
        Assert.Equal("3,1", ShownIds);
        Assert.Equal(2, State.TotalJobsCount);
        Assert.Equal(2, State.TotalDocumentsCount);
        Assert.True(State.ShouldShowJobsList);
        Assert.False(State.IsLoading);
    }

    [Fact]
    public async Task Status_filter_and_search_narrow_the_loaded_jobs_without_reloading()
    {
        Answer(Job(1, "BILLING_COMPLETED", 1, "Rechnung.pdf", "Berlin"), Job(2, "ERROR_DOCUMENT", 2, "Mahnung.pdf", "Hamburg"),
            Job(7, "USER_WAIT_FOR_SHOPPING", 3));
        await _viewModel.InitializeAsync();

        State.SelectedStateFilter = StateFilter.Error;
        Assert.Equal("2", ShownIds);

        State.SelectedStateFilter = StateFilter.All;
        // The search is trimmed and ignores case, matching the file name "Rechnung.pdf". The next
        // searches match the address text "Hamburg" and the job id 7.
        State.SearchText = " RECHNUNG ";
        Assert.Equal("1", ShownIds);

        State.SearchText = "hamburg";
        Assert.Equal("2", ShownIds);

        State.SearchText = "7";
        Assert.Equal("7", ShownIds);

        State.SearchText = "nichts";
        Assert.Empty(State.Jobs);
        // Jobs were loaded but none match, so the no-results message shows instead of the no-jobs
        // message.
        Assert.True(State.ShouldShowNoResultsMessage);
        Assert.False(State.ShouldShowNoJobsMessage);
        // Filtering and searching sent no request beyond the first load.
        Assert.Single(_mediator.Sent);
    }

    [Fact]
    public async Task Period_change_reloads_and_custom_dates_count_only_for_the_custom_period()
    {
        Answer();
        await _viewModel.InitializeAsync();
        // An empty answer shows the no-jobs message.
        Assert.True(State.ShouldShowNoJobsMessage);

        State.SelectedPeriodFilter = PeriodFilter.Last7Days;
        Assert.InRange(LastQuery.DateFrom, DateTime.Now.AddDays(-7).AddMinutes(-1), DateTime.Now.AddDays(-7).AddMinutes(1));

        // Custom dates alone send nothing while the period is not Custom, so the count stays at
        // two.
        State.CustomDateFrom = new DateTimeOffset(2024, 3, 1, 15, 0, 0, TimeSpan.Zero);
        State.CustomDateTo = new DateTimeOffset(2024, 3, 10, 8, 0, 0, TimeSpan.Zero);
        Assert.Equal(2, _mediator.Sent.Count);

        State.SelectedPeriodFilter = PeriodFilter.Custom;
        Assert.Equal(3, _mediator.Sent.Count);
        // Choosing Custom sends the query with the dates widened to whole days. 1 March 15:00
        // becomes 1 March 00:00, and 10 March 08:00 becomes 10 March 23:59:59.
        Assert.Equal(new DateTime(2024, 3, 1), LastQuery.DateFrom);
        Assert.Equal(new DateTime(2024, 3, 10, 23, 59, 59), LastQuery.DateTo);
    }

    [Fact]
    public async Task Paging_slices_the_filtered_jobs_and_a_filter_change_returns_to_page_one()
    {
        // Thirty jobs, where job i is i hours old, so the newest-first order is 1 to 30. Jobs 1–5
        // are errors. With the default page size, this gives pages of 25 and 5.
        Answer(Enumerable.Range(1, 30).Select(i => Job(i, i <= 5 ? "ERROR_DOCUMENT" : "BILLING_COMPLETED", i)).ToArray());
        await _viewModel.InitializeAsync();

        Assert.Equal(2, State.TotalPages);
        Assert.Equal(25, State.Jobs.Count);
        Assert.False(State.CanGoToPreviousPage);

        _viewModel.GoToNextPageCommand.Execute(null);
        Assert.Equal(5, State.Jobs.Count);
        Assert.Equal("2 / 2", State.PageDisplayText);
        Assert.False(State.CanGoToNextPage);

        // Changing the filter returns to page 1, where the five error jobs fit on a single page.
        State.SelectedStateFilter = StateFilter.Error;
        Assert.Equal(1, State.CurrentPage);
        Assert.Equal("1,2,3,4,5", ShownIds);
        Assert.Equal(1, State.TotalPages);

        State.SelectedStateFilter = StateFilter.All;
        _viewModel.GoToNextPageCommand.Execute(null);
        // Changing the page size also returns to page 1, where all 30 jobs now fit.
        State.SelectedPageSize = 50;
        Assert.Equal(1, State.CurrentPage);
        Assert.Equal(30, State.Jobs.Count);
    }

    [Fact]
    public async Task A_failed_load_reports_the_error_and_ends_loading()
    {
        // Every request throws. The view model must show the message in an error dialog and still
        // end loading.
        _mediator.Answer = _ => throw new InvalidOperationException("Dienst nicht erreichbar");

        await _viewModel.InitializeAsync();

        Assert.StartsWith("Ein unerwarteter Fehler ist aufgetreten: ", Assert.Single(_dialogs.Errors));
        Assert.Contains("Dienst nicht erreichbar", _dialogs.Errors[0]);
        Assert.False(State.IsLoading);
    }

    [Fact]
    public void Period_filters_map_to_day_offsets_and_texts()
    {
        // `Enum.GetValues` returns declaration order, so this list fixes both the order and the
        // day offset of all five period filters.
        Assert.Equal([-7, -14, -28, -90, -28], Enum.GetValues<PeriodFilter>().Select(f => f.ToDays()));
        Assert.Equal("Letzte 7 Tage", PeriodFilter.Last7Days.ToDisplayString());
        Assert.Equal("Benutzerdefiniert", PeriodFilter.Custom.ToDisplayString());
    }

    [Fact]
    public void State_filters_map_to_api_statuses_and_texts()
    {
        // The four state filters in declaration order; the first one has no API status.
        Assert.Equal([null, "BILLING_COMPLETED", "USER_WAIT_FOR_SHOPPING", "ERROR_DOCUMENT"], Enum.GetValues<StateFilter>().Select(f => f.ToApiStatus()));
        Assert.Equal("Alle Status", StateFilter.All.ToDisplayString());
        Assert.Equal("Wartet auf Freigabe", StateFilter.WaitingForRelease.ToDisplayString());
    }
}
