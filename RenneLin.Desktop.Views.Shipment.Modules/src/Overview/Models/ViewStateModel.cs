using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace RenneLin.Desktop.Views.Shipment.Modules.Overview.Models;

// UI state of the overview page: filter, period, search, paging and the job lists.
public partial class ViewStateModel : ObservableObject
{
    #region Jobs

    /// <summary>All jobs of the loaded period, newest first.</summary>
    public List<JobOverviewModel> AllJobs { get; } = [];

    /// <summary>
    /// The jobs that pass search and status filter; source for paging and the statistics.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TotalJobsCount), nameof(TotalDocumentsCount), nameof(ShouldShowNoJobsMessage),
        nameof(ShouldShowNoResultsMessage), nameof(ShouldShowJobsList))]
    private List<JobOverviewModel> _filteredJobs = [];

    /// <summary>Collection backing the list, page slice only.</summary>
    public ObservableCollection<JobOverviewModel> Jobs { get; } = [];

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShouldShowNoJobsMessage), nameof(ShouldShowNoResultsMessage))]
    private bool _isLoading;

    public int TotalJobsCount => FilteredJobs.Count;

    public int TotalDocumentsCount => FilteredJobs.Sum(job => job.TotalDocumentsCount);

    /// <summary>The period holds no jobs at all.</summary>
    public bool ShouldShowNoJobsMessage => !IsLoading && AllJobs.Count == 0;

    /// <summary>There are jobs, but search or status filter leave none.</summary>
    public bool ShouldShowNoResultsMessage => !IsLoading && AllJobs.Count > 0 && FilteredJobs.Count == 0;

    /// <summary>Stays visible while a reload runs, so the list does not flicker.</summary>
    public bool ShouldShowJobsList => FilteredJobs.Count > 0;

    #endregion
    #region Filter and period

    public StateFilter[] StateFilterOptions { get; } = Enum.GetValues<StateFilter>();

    public PeriodFilter[] PeriodFilterOptions { get; } = Enum.GetValues<PeriodFilter>();

    [ObservableProperty]
    private string _searchText = string.Empty;

    [ObservableProperty]
    private StateFilter _selectedStateFilter = StateFilter.All;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsCustomPeriod))]
    private PeriodFilter _selectedPeriodFilter = PeriodFilter.Last28Days;

    /// <summary>Start of the custom period; only used while <see cref="IsCustomPeriod"/>.</summary>
    [ObservableProperty]
    private DateTimeOffset? _customDateFrom;

    /// <summary>End of the custom period, a whole day; only used while <see cref="IsCustomPeriod"/>.</summary>
    [ObservableProperty]
    private DateTimeOffset? _customDateTo;

    public bool IsCustomPeriod => SelectedPeriodFilter == PeriodFilter.Custom;

    /// <summary>Raised when the search text or the status filter changes; filtering runs on the loaded jobs.</summary>
    public event EventHandler? FilterChanged;

    /// <summary>Raised when the period changes; the jobs of the new period must be loaded.</summary>
    public event EventHandler? PeriodChanged;

    partial void OnSearchTextChanged(string value) => FilterChanged?.Invoke(this, EventArgs.Empty);

    partial void OnSelectedStateFilterChanged(StateFilter value) => FilterChanged?.Invoke(this, EventArgs.Empty);

    partial void OnSelectedPeriodFilterChanged(PeriodFilter value) => PeriodChanged?.Invoke(this, EventArgs.Empty);

    /// <summary>
    /// The custom dates only reload while the custom period is chosen; otherwise they do not take
    /// part in the search.
    /// </summary>
    partial void OnCustomDateFromChanged(DateTimeOffset? value)
    {
        if (IsCustomPeriod)
        {
            PeriodChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    partial void OnCustomDateToChanged(DateTimeOffset? value)
    {
        if (IsCustomPeriod)
        {
            PeriodChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    #endregion
    #region Pagination

    [ObservableProperty]
    private int _currentPage = 1;

    [ObservableProperty]
    private int _selectedPageSize = 25;

    public int[] PageSizeOptions { get; } = [25, 50, 100];

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PageDisplayText), nameof(CanGoToNextPage))]
    private int _totalPages = 1;

    public bool CanGoToPreviousPage => CurrentPage > 1;

    public bool CanGoToNextPage => CurrentPage < TotalPages;

    public string PageDisplayText => $"{CurrentPage} / {TotalPages}";

    /// <summary>Raised when the current page or the page size changes.</summary>
    public event EventHandler? PagingChanged;

    partial void OnCurrentPageChanged(int value)
    {
        OnPropertyChanged(nameof(CanGoToPreviousPage));
        OnPropertyChanged(nameof(CanGoToNextPage));
        OnPropertyChanged(nameof(PageDisplayText));
        PagingChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Changing the page size goes back to page 1; PagingChanged is raised exactly once either way.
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
}
