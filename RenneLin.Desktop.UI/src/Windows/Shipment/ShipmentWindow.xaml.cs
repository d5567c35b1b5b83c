using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using RenneLin.Desktop.I18n.Tour;
using RenneLin.Desktop.UI.Views.Shipment.Pages;
using RenneLin.Desktop.UI.Views.Shipment.Tour;
using RenneLin.Desktop.UI.Views.Shipment.Tour.Models;
using RenneLin.Desktop.UI.Views.Shipment.Tour.Provider;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels;
using Windows.Graphics;

namespace RenneLin.Desktop.UI.Windows.Shipment;

/// <summary>
/// The main window: shipment, overview and settings pages behind a navigation view, and the
/// onboarding tour over them. Closing it deletes a job that was created but not sent off.
/// </summary>
public sealed partial class ShipmentWindow : Window
{
    private readonly ShipmentViewModel _shipmentViewModel;
    private readonly OnboardingTourGuide _tourGuide;
    private bool _isClosing;

    /// <summary>
    /// Set when the tour started on an empty shipment page; only then does it fill the page with
    /// demo data, so a real job or real selected files are never covered or cleared.
    /// </summary>
    private bool _usesDemoData;

    public ShipmentWindow()
    {
        _shipmentViewModel = App.GetService<ShipmentViewModel>();
        _tourGuide = App.GetService<OnboardingTourGuide>();
        InitializeComponent();
        AppWindow.Resize(new SizeInt32(1400, 900));
        AppWindow.Closing += OnClosing;
        _tourGuide.StepChanged += OnTourStepChanged;
        _tourGuide.TourCompleted += (_, _) => EndTour();
    }

    /// <summary>
    /// Shows the shipment page, handing it the document the program was started with (null for
    /// none), and offers the tour on a first start.
    /// </summary>
    internal void ShowShipmentPage(DocumentLaunchParameter launchParameter)
    {
        ContentFrame.Navigate(typeof(ShipmentPage), launchParameter);
        // The page is already shown, so the selection's navigation finds nothing to do.
        NavigationViewControl.SelectedItem = ShipmentNavItem;
        StartOnboardingTour(false);
    }

    /// <summary>
    /// Starts the tour when it has not been finished or skipped yet; <paramref name="restart"/>
    /// starts it from its first step in any case.
    /// </summary>
    public void StartOnboardingTour(bool restart)
    {
        var viewState = _shipmentViewModel.ViewState;
        if (!_tourGuide.IsActive)
        {
            _usesDemoData = !viewState.HasActiveJob && viewState.SelectedFilePaths.Count == 0;
        }

        if (restart)
        {
            _tourGuide.AbortTour();
            _tourGuide.StartTour();
            return;
        }

        _tourGuide.TryStartTour();
    }

    private void OnNavigationSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        if (args.SelectedItem is not NavigationViewItem { Tag: string pageName })
        {
            return;
        }

        var pageType = pageName switch
        {
            nameof(OverviewPage) => typeof(OverviewPage),
            nameof(SettingsPage) => typeof(SettingsPage),
            _ => typeof(ShipmentPage),
        };
        if (ContentFrame.CurrentSourcePageType != pageType)
        {
            ContentFrame.Navigate(pageType);
        }
    }

    private void OnTourStepChanged(object sender, TourStepChangedEventArgs e)
    {
        ApplyDemoState(e.Step.RequiredDemoState);
        NavigationViewControl.SelectedItem = e.Step.TargetPage switch
        {
            nameof(OverviewPage) => OverviewNavItem,
            nameof(SettingsPage) => SettingsNavItem,
            _ => ShipmentNavItem,
        };

        // The page just navigated to is laid out on a later pass; the tip is placed after it.
        DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () => ShowTourStep(e));
    }

    private void ShowTourStep(TourStepChangedEventArgs e)
    {
        // Stale when the tour moved on or ended before this queued call ran.
        if (_tourGuide.CurrentStep != e.Step)
        {
            return;
        }

        TourTip.IsOpen = false;
        TourTip.Target = FindTourTarget(e.Step);
        TourTip.PreferredPlacement = e.Step.PreferredPlacement;
        TourTip.IconSource = new FontIconSource { Glyph = e.Step.IconGlyph };
        TourTip.Title = e.Step.TitleProvider();
        TourTip.Subtitle = e.Step.ContentProvider();
        TourTip.ActionButtonContent = e.IsLastStep ? TourTexts.Finish : TourTexts.Next;
        TourTip.IsOpen = true;
    }

    /// <summary>
    /// The step's element, else the first fallback that is shown; without any the tip opens
    /// untargeted.
    /// </summary>
    private FrameworkElement FindTourTarget(TourStepModel step)
    {
        var page = ContentFrame.Content as FrameworkElement;
        return new[] { step.TargetElementName }
            .Concat(step.FallbackElementNames ?? [])
            .Select(name => (page?.FindName(name) ?? RootGrid.FindName(name)) as FrameworkElement)
            .FirstOrDefault(element => element is { ActualWidth: > 0 });
    }

    private void OnTourNext(TeachingTip sender, object args) => _tourGuide.NextStep();

    private void OnTourSkip(TeachingTip sender, object args) => _tourGuide.SkipTour();

    private void EndTour()
    {
        TourTip.IsOpen = false;
        ApplyDemoState(TourDemoState.None);
    }

    private void ApplyDemoState(TourDemoState state)
    {
        if (!_usesDemoData)
        {
            return;
        }

        var viewState = _shipmentViewModel.ViewState;
        if (state == TourDemoState.JobWithDocuments)
        {
            viewState.LoadDemoJob(DemoDataProvider.CreateDemoJob(), DemoDataProvider.CreateDemoDocuments());
            return;
        }

        viewState.ClearDemoData();
        viewState.SelectedFilePaths = state == TourDemoState.SelectedFiles ? DemoDataProvider.CreateDemoSelectedFilePaths() : [];
    }

    /// <summary>
    /// The close waits for the job's deletion: the first close is cancelled, and the window closes
    /// itself once the deletion has run.
    /// </summary>
    private async void OnClosing(AppWindow sender, AppWindowClosingEventArgs args)
    {
        if (_isClosing)
        {
            return;
        }

        args.Cancel = true;
        _isClosing = true;
        _tourGuide.AbortTour();
        ApplyDemoState(TourDemoState.None);
        await _shipmentViewModel.DeleteJobOnCloseAsync();
        Close();
    }
}
