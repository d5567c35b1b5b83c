/*
 * Shows the shipment overview: the page takes its view model from the app's services, refreshes it
 * once loaded, keeps a page-size picker in step with the view state and scrolls the job list to
 * the top when the jobs change. Copy buttons put a job id on the clipboard and briefly restyle the
 * button. One timer and one restore action track that feedback. Leaving the page detaches the
 * list, the handlers and the bindings.
 */
using System;
using System.Linq;

using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

using RenneLin.Desktop.Views.Shipment.Modules.Overview.ViewModels;
using RenneLin.Desktop.I18n.Labels;

using Windows.ApplicationModel.DataTransfer;

namespace RenneLin.Desktop.UI.Views.Shipment.Pages;

public sealed partial class OverviewPage : Page
{
    /// <summary>
    /// Timer and undo action for the single copy feedback in progress; both are null when none is
    /// showing.
    /// </summary>
    private DispatcherTimer? _copyFeedbackTimer;
    private Action? _restoreCopyFeedback;

    public OverviewViewModel ViewModel { get; }

    public OverviewPage()
    {
        // The UI synchronization context, if there is one, is handed over before the bindings are
        // built.
        ViewModel = App.GetService<OverviewViewModel>();
        var uiContext = System.Threading.SynchronizationContext.Current;

        if (uiContext is not null)
        {
            ViewModel.SetUiContext(uiContext);
        }

        InitializeComponent();
        Loaded += OverviewPage_Loaded;
        ViewModel.ViewState.Jobs.CollectionChanged += OnJobsCollectionChanged;

        // Items are boxed ints, so the handler's "is int" test matches them.
        PageSizeComboBox.ItemsSource = ViewModel.ViewState.PageSizeOptions.Select(x => (object)x).ToList();
        PageSizeComboBox.SelectedItem = ViewModel.ViewState.SelectedPageSize;

        PageSizeComboBox.SelectionChanged += (_, _) =>
        {
            if (PageSizeComboBox.SelectedItem is int size)
            {
                ViewModel.ViewState.SelectedPageSize = size;
            }
        };
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        JobsRepeater.ItemsSource = null;
        ViewModel.ViewState.Jobs.CollectionChanged -= OnJobsCollectionChanged;
        // Stops the timer and drops the restore action without running it.
        CancelCopyFeedback();
        Bindings.StopTracking();
    }

    private void OnJobsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Scrolls to vertical offset 0 on every change to the jobs collection.
        JobsScrollViewer?.ChangeView(null, 0, null);
    }

    private async void OverviewPage_Loaded(object sender, RoutedEventArgs e)
    {
        await ViewModel.RefreshAsync();
    }

    private void OnCopyJobId(object sender, RoutedEventArgs e)
    {
        // Only buttons whose Tag holds a long are handled; anything else is ignored.
        if (sender is not Button { Tag: long jobId } button)
        {
            return;
        }

        var package = new DataPackage();
        package.SetText(jobId.ToString());
        Clipboard.SetContent(package);

        ShowCopyFeedback(button);
    }

    private async void OnShowDocument(object sender, RoutedEventArgs e)
    {
        if (sender is not HyperlinkButton { Tag: long documentId })
        {
            return;
        }

        await ViewModel.ShowDocumentCommand.ExecuteAsync(documentId);
    }

    private void ShowCopyFeedback(Button button)
    {
        if (button.Content is not FontIcon icon)
        {
            return;
        }

        // Restoring first keeps the captured originals from being an earlier feedback's colours.
        RestoreCopyFeedback(); // restore any prior feedback before capturing original state

        var originalGlyph = icon.Glyph;
        var originalForeground = icon.Foreground;
        var originalBackground = button.Background;

        // Clicks are ignored until the restore re-enables hit testing.
        button.IsHitTestVisible = false;

        button.DispatcherQueue.TryEnqueue(() =>
        {
            VisualStateManager.GoToState(button, "Normal", false);
            icon.Glyph = "\uE73E";
            icon.Foreground = new SolidColorBrush(Microsoft.UI.Colors.White);
            button.Background = (Microsoft.UI.Xaml.Media.Brush)Microsoft.UI.Xaml.Application.Current.Resources["SystemFillColorSuccessBrush"];
        });

        _restoreCopyFeedback = () =>
        {
            icon.Glyph = originalGlyph;
            icon.Foreground = originalForeground;
            button.Background = originalBackground;
            button.IsHitTestVisible = true;
        };

        // After 1500 ms the tick restores the button and stops the timer.
        _copyFeedbackTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(1500) };
        _copyFeedbackTimer.Tick += (_, _) => RestoreCopyFeedback();
        _copyFeedbackTimer.Start();
    }

    private void RestoreCopyFeedback()
    {
        _copyFeedbackTimer?.Stop();
        _copyFeedbackTimer = null;

        // The fields are cleared before invoking, so the restore runs at most once.
        var restore = _restoreCopyFeedback;
        _restoreCopyFeedback = null;
        restore?.Invoke();
    }

    private void CancelCopyFeedback()
    {
        _copyFeedbackTimer?.Stop();
        _copyFeedbackTimer = null;
        _restoreCopyFeedback = null;
    }
}
