/*
 * Walks the user through a fixed, ordered list of onboarding steps and exposes the progress as
 * observable properties for data binding. Starting sets the index to 0 and raises StepChanged, and
 * NextStep and PreviousStep move the index one step at a time. Calling NextStep on the last step,
 * or skipping, completes the tour: completion is saved through the state provider and
 * TourCompleted fires. Aborting ends the run without saving anything. IsActive and
 * CurrentStepIndex are the only state, with -1 meaning no step, and every derived property is
 * re-announced by hand after each change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml.Controls;
using RenneLin.Desktop.UI.Views.Shipment.Tour.Models;
using RenneLin.Desktop.UI.Views.Shipment.Pages;
using RenneLin.Desktop.UI.Views.Shipment.Tour.Provider;
using RenneLin.Desktop.UI.Windows.Shipment;

namespace RenneLin.Desktop.UI.Views.Shipment.Tour;

public partial class OnboardingTourGuide : ObservableObject
{
    private readonly TourStateProvider _stateProvider;
    private readonly List<TourStepModel> _steps;

    /// <summary>
    /// -1 marks "no step shown", which makes CurrentStep null while the tour is inactive.
    /// </summary>
    [ObservableProperty] private int _currentStepIndex = -1;
    [ObservableProperty] private bool _isActive;

    /// <summary>
    /// An out-of-range index, such as -1 before starting, yields null instead of throwing.
    /// </summary>
    public TourStepModel? CurrentStep =>
        CurrentStepIndex >= 0 && CurrentStepIndex < _steps.Count ? _steps[CurrentStepIndex] : null;

    public int TotalSteps => _steps.Count;
    /// <summary>
    /// With 11 steps and index 2, this gives "3 / 11".
    /// </summary>
    public string ProgressText => IsActive ? $"{CurrentStepIndex + 1} / {TotalSteps}" : string.Empty;

    public bool CanGoBack => CurrentStepIndex > 0;
    /// <summary>
    /// This is true at index -1, so callers also check IsActive, as NextStep does.
    /// </summary>
    public bool CanGoNext => CurrentStepIndex < _steps.Count - 1;
    public bool IsLastStep => CurrentStepIndex == _steps.Count - 1;
    /// <summary>
    /// This reads the persisted flag on every access, so it changes when MarkTourCompleted or
    /// ResetTour runs.
    /// </summary>
    public bool CanStartAutomatically => !IsActive && !_stateProvider.IsTourCompleted();

    /// <summary>
    /// Raised only when a step is actually shown, never on abort or completion.
    /// </summary>
    public event EventHandler<TourStepChangedEventArgs>? StepChanged;
    public event EventHandler? TourCompleted;

    public OnboardingTourGuide(TourStateProvider stateProvider)
    {
        _stateProvider = stateProvider;
        _steps = BuildSteps();
    }

    /// <summary>
    /// Returns false if a run is already going or the tour was completed before, so it starts only
    /// when nothing has been saved yet.
    /// </summary>
    public bool TryStartTour()
    {
        if (!CanStartAutomatically)
        {
            return false;
        }

        StartTour();
        return true;
    }

    /// <summary>
    /// This ignores the saved completion flag, so it can restart a finished tour by hand without
    /// clearing that flag.
    /// </summary>
    public void StartTour()
    {
        if (IsActive)
        {
            return;
        }

        IsActive = true;
        CurrentStepIndex = 0;
        RaiseStepChanged();
    }

    /// <summary>
    /// On the last step this finishes the tour instead of moving forward, so a "Next" on the final
    /// step acts as "Finish".
    /// </summary>
    public void NextStep()
    {
        if (!IsActive)
        {
            return;
        }

        if (!CanGoNext)
        {
            CompleteTour();
            return;
        }

        CurrentStepIndex++;
        RaiseStepChanged();
    }

    /// <summary>
    /// At index 0 this does nothing, since there is no earlier step.
    /// </summary>
    public void PreviousStep()
    {
        if (!IsActive || !CanGoBack)
        {
            return;
        }

        CurrentStepIndex--;
        RaiseStepChanged();
    }

    /// <summary>
    /// Skipping is handled the same as finishing: completion is saved and TourCompleted fires, so
    /// the tour won't start on its own again. It does nothing if no run is active.
    /// </summary>
    public void SkipTour()
    {
        CompleteTour();
    }

    /// <summary>
    /// Nothing is saved and no TourCompleted fires, so CanStartAutomatically becomes true again and
    /// a later TryStartTour can show the tour once more.
    /// </summary>
    public void AbortTour()
    {
        if (!IsActive)
        {
            return;
        }

        IsActive = false;
        CurrentStepIndex = -1;
        NotifyStepProperties();
    }

    private void CompleteTour()
    {
        if (!IsActive)
        {
            return;
        }

        // The run state is cleared before saving and notifying, so handlers and bindings see an
        // inactive tour and CanStartAutomatically reads false.
        IsActive = false;
        CurrentStepIndex = -1;
        _stateProvider.MarkTourCompleted();
        NotifyStepProperties();
        TourCompleted?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Clears only the saved flag and leaves any current run alone; a later TryStartTour can then
    /// start the tour automatically again.
    /// </summary>
    public void ResetTour()
    {
        _stateProvider.ResetTour();
    }

    private void RaiseStepChanged()
    {
        // Notifying first means the bound UI already shows the new step when StepChanged handlers
        // run.
        NotifyStepProperties();
        var step = CurrentStep;
        if (step is null)
        {
            return;
        }

        StepChanged?.Invoke(this, new TourStepChangedEventArgs(step, CurrentStepIndex, TotalSteps));
    }

    /// <summary>
    /// Only CurrentStepIndex and IsActive get generated change notifications, so every property
    /// derived from them must be raised here after each state change, or bound controls will show
    /// stale values.
    /// </summary>
    private void NotifyStepProperties()
    {
        OnPropertyChanged(nameof(CurrentStep));
        OnPropertyChanged(nameof(ProgressText));
        OnPropertyChanged(nameof(CanGoBack));
        OnPropertyChanged(nameof(CanGoNext));
        OnPropertyChanged(nameof(IsLastStep));
        OnPropertyChanged(nameof(CanStartAutomatically));
    }

    /// <summary>
    /// Order of this list is the tour order; each step names the page by its class and the target
    /// and fallback elements as members of ShipmentWindow or the page via nameof, so renaming an
    /// element breaks the build rather than the tour. Titles and content are lambdas so the text is
    /// read at display time.
    /// </summary>
    private static List<TourStepModel> BuildSteps() =>
    [
        new(
            "welcome",
            nameof(ShipmentPage),
            nameof(ShipmentWindow.ShipmentNavItem),
            () => I18n.Tour.TourTexts.WelcomeTitle,
            () => I18n.Tour.TourTexts.WelcomeContent,
            "\uE80F",
            TeachingTipPlacementMode.RightTop,
            [nameof(ShipmentWindow.NavigationViewControl)]),
        new(
            "document_upload",
            nameof(ShipmentPage),
            nameof(ShipmentPage.DocumentCard),
            () => I18n.Tour.TourTexts.DocumentUploadTitle,
            () => I18n.Tour.TourTexts.DocumentUploadContent,
            "\uE8E5",
            TeachingTipPlacementMode.Right,
            [nameof(ShipmentPage.DokumentLabel)]),
        new(
            "letter_type",
            nameof(ShipmentPage),
            nameof(ShipmentPage.LetterTypeCard),
            () => I18n.Tour.TourTexts.LetterTypeTitle,
            () => I18n.Tour.TourTexts.LetterTypeContent,
            "\uE8A1",
            TeachingTipPlacementMode.Right,
            [nameof(ShipmentPage.DocumentCard)]),
        new(
            "print_settings",
            nameof(ShipmentPage),
            nameof(ShipmentPage.PrintSettingsCard),
            () => I18n.Tour.TourTexts.PrintSettingsTitle,
            () => I18n.Tour.TourTexts.PrintSettingsContent,
            "\uE749",
            TeachingTipPlacementMode.Right,
            [nameof(ShipmentPage.LetterTypeCard)]),
        new(
            "collection_area",
            nameof(ShipmentPage),
            nameof(ShipmentPage.SelectedFilesPanel),
            () => I18n.Tour.TourTexts.CollectionAreaTitle,
            () => I18n.Tour.TourTexts.CollectionAreaContent,
            "\uE8B7",
            TeachingTipPlacementMode.Left,
            [nameof(ShipmentPage.UploadButton)],
            RequiredDemoState: TourDemoState.SelectedFiles),
        new(
            "job_header",
            nameof(ShipmentPage),
            nameof(ShipmentPage.JobInfoBanner),
            () => I18n.Tour.TourTexts.JobHeaderTitle,
            () => I18n.Tour.TourTexts.JobHeaderContent,
            "\uE7C1",
            TeachingTipPlacementMode.Bottom,
            [nameof(ShipmentPage.JobDetailsChip)],
            RequiredDemoState: TourDemoState.JobWithDocuments),
        new(
            "documents_table",
            nameof(ShipmentPage),
            nameof(ShipmentPage.DocumentsDataGrid),
            () => I18n.Tour.TourTexts.DocumentsTableTitle,
            () => I18n.Tour.TourTexts.DocumentsTableContent,
            "\uE8A5",
            TeachingTipPlacementMode.Left,
            [nameof(ShipmentPage.JobInfoBanner)],
            RequiredDemoState: TourDemoState.JobWithDocuments),
        new(
            "overview",
            nameof(OverviewPage),
            nameof(ShipmentWindow.OverviewNavItem),
            () => I18n.Tour.TourTexts.OverviewTitle,
            () => I18n.Tour.TourTexts.OverviewContent,
            "\uE9F9",
            TeachingTipPlacementMode.RightTop,
            [nameof(OverviewPage.JobsScrollViewer)]),
        new(
            "overview_filter",
            nameof(OverviewPage),
            nameof(OverviewPage.FilterLabel),
            () => I18n.Tour.TourTexts.OverviewFilterTitle,
            () => I18n.Tour.TourTexts.OverviewFilterContent,
            "\uE721",
            TeachingTipPlacementMode.Bottom,
            [nameof(OverviewPage.JobsScrollViewer)]),
        new(
            "settings",
            nameof(SettingsPage),
            nameof(ShipmentWindow.SettingsNavItem),
            () => I18n.Tour.TourTexts.SettingsTitle,
            () => I18n.Tour.TourTexts.SettingsContent,
            "\uE713",
            TeachingTipPlacementMode.RightBottom,
            [nameof(SettingsPage.KundennummerLabel)]),
        new(
            "restart_tour",
            nameof(SettingsPage),
            nameof(SettingsPage.RestartTourCard),
            () => I18n.Tour.TourTexts.RestartTourStepTitle,
            () => I18n.Tour.TourTexts.RestartTourStepContent,
            "\uE72C",
            TeachingTipPlacementMode.Top,
            [nameof(SettingsPage.KundennummerLabel)])
    ];
}
