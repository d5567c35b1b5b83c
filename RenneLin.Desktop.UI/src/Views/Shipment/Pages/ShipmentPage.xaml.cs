/*
 * Lets the user choose print mode, colour mode and page size, collect documents through a file
 * picker, drag and drop or a navigation parameter, and trigger per-document commands on the view
 * model. The combo boxes and the view state are kept in step in both directions: SyncComboBoxes
 * pushes state into the boxes by index, and the selection handlers write the chosen value back.
 * The page listens to the view state's PropertyChanged only between OnNavigatedTo and
 * OnNavigatedFrom. Files from the picker or from a drop pass through PrepareForNewFilesAsync
 * first. That method may ask the user to confirm replacing an active job and resets the job state
 * once they do.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using RenneLin.Desktop.I18n;
using RenneLin.Desktop.I18n.Labels;
using RenneLin.Desktop.I18n.Words;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Provider;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Validation;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Windowing;
using RenneLin.Desktop.Configuration;
using RenneLin.Desktop.UI.Controls;
using RenneLin.Desktop.UI.Utilities;
using Valdafen.Notifications.WinUI.Dialog.Abstractions.Contracts;
using Windows.Graphics;
using Windows.Graphics.Imaging;
using Windows.Storage;

namespace RenneLin.Desktop.UI.Views.Shipment.Pages;

public sealed partial class ShipmentPage : Page
{
    /// <summary>
    /// Length of the fade-in that takes the job details panel from opacity 0 to 1 when it expands.
    /// </summary>
    private static readonly TimeSpan JobDetailsAnimationDuration = TimeSpan.FromMilliseconds(180);

    /// <summary>
    /// Item order of the print-mode and colour-mode combo boxes; a selected index maps back to the
    /// value at the same position.
    /// </summary>
    private static readonly PrintMode[] PrintModes = Enum.GetValues<PrintMode>();
    private static readonly ColorMode[] ColorModes = Enum.GetValues<ColorMode>();

    private readonly IDialogService _dialogService;
    private readonly FileService _fileService;

    /// <summary>
    /// When the dialog window was last brought back after the user acknowledged the running-job
    /// warning.
    /// </summary>
    private DateTimeOffset _dialogActivationTimestamp;

    public ShipmentPage()
    {
        ViewModel = App.GetService<ShipmentViewModel>();
        _dialogService = App.GetService<IDialogService>();
        _fileService = App.GetService<FileService>();

        // The context of the thread building the page, normally the UI thread, is handed to the
        // view model only when one exists; otherwise the view model keeps whatever it had.
        var uiContext = System.Threading.SynchronizationContext.Current;

        if (uiContext is not null)
        {
            ViewModel.SetUiContext(uiContext);
        }

        InitializeComponent();

        // Items are boxed in the same order as the static arrays, so a combo box position equals
        // the array index used by the selection handlers.
        PrintModeComboBox.ItemsSource = PrintModes.Select(x => (object)x).ToList();
        ColorModeComboBox.ItemsSource = ColorModes.Select(x => (object)x).ToList();
        PageSizeComboBox.ItemsSource = ViewModel.ViewState.PageSizeOptions.Select(x => (object)x).ToList();

        // The user's default colour and print modes arrive after the await; the combo boxes follow
        // through OnViewStatePropertyChanged.
        _ = ViewModel.InitializeSettingsAsync(App.GetService<SettingsProvider>());
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // Subscribing before the sync means SyncComboBoxes picks up any state that changed while
        // the page was away, and later changes are followed from here on.
        ViewModel.ViewState.PropertyChanged += OnViewStatePropertyChanged;
        SyncComboBoxes();

        // A document handed in by the app joins the selection like a picked file.
        if (e.Parameter is DocumentLaunchParameter launchParameter)
        {
            ViewModel.StageIncomingDocument(launchParameter.FilePath, launchParameter.DocumentName);
        }
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // The view model outlives the page, so its state must not keep calling into it.
        ViewModel.ViewState.PropertyChanged -= OnViewStatePropertyChanged;
        base.OnNavigatedFrom(e);
    }

    private void OnViewStatePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only the three properties shown in combo boxes cause a resync; other view state changes
        // are ignored here.
        if (e.PropertyName is nameof(ViewStateModel.PrintMode) or nameof(ViewStateModel.ColorMode)
            or nameof(ViewStateModel.SelectedPageSize))
        {
            SyncComboBoxes();
        }
    }

    /// <summary>
    /// Selects by index, so a value equal to the current one raises no SelectionChanged and the
    /// handlers below never write back a value the state already has.
    /// </summary>
    private void SyncComboBoxes()
    {
        // Array.IndexOf yields -1 for a value not in the array, which clears the selection; the
        // handlers below skip -1 rather than index out of range.
        PrintModeComboBox.SelectedIndex = Array.IndexOf(PrintModes, ViewModel.ViewState.PrintMode);
        ColorModeComboBox.SelectedIndex = Array.IndexOf(ColorModes, ViewModel.ViewState.ColorMode);
        PageSizeComboBox.SelectedIndex = Array.IndexOf(ViewModel.ViewState.PageSizeOptions, ViewModel.ViewState.SelectedPageSize);
    }

    private void OnPrintModeChanged(object sender, SelectionChangedEventArgs e)
    {
        // SelectedIndex is -1 whenever the selection is cleared, for example by SyncComboBoxes
        // with an unknown value, so nothing is written back then.
        if (PrintModeComboBox.SelectedIndex >= 0)
        {
            ViewModel.ViewState.PrintMode = PrintModes[PrintModeComboBox.SelectedIndex];
        }
    }

    private void OnColorModeChanged(object sender, SelectionChangedEventArgs e)
    {
        if (ColorModeComboBox.SelectedIndex >= 0)
        {
            ViewModel.ViewState.ColorMode = ColorModes[ColorModeComboBox.SelectedIndex];
        }
    }

    private void OnPageSizeChanged(object sender, SelectionChangedEventArgs e)
    {
        // Page sizes are boxed ints, so this matches on the item itself; a cleared selection gives
        // null and leaves SelectedPageSize unchanged.
        if (PageSizeComboBox.SelectedItem is int size)
        {
            ViewModel.ViewState.SelectedPageSize = size;
        }
    }

    private void OnCopyJobId(object sender, RoutedEventArgs e)
    {
        // Without a current job id the clipboard is left untouched.
        if (ViewModel.ViewState.CurrentJobId is not { } jobId)
        {
            return;
        }

        var package = new DataPackage();
        package.SetText(jobId.ToString());
        Clipboard.SetContent(package);
    }

    /// <summary>
    /// Checked and Unchecked both land here, also when automation expands or collapses the chip,
    /// so the panel and the announced expand state always follow IsChecked.
    /// </summary>
    private void OnJobDetailsChipToggled(object sender, RoutedEventArgs e)
    {
        // IsChecked is a nullable bool, so an indeterminate (null) state is treated as collapsed.
        var isExpanded = JobDetailsChip.IsChecked == true;
        JobDetailsPanel.Visibility = isExpanded ? Visibility.Visible : Visibility.Collapsed;

        if (isExpanded)
        {
            // A new storyboard is built on every expand so the fade always restarts from 0;
            // collapsing hides the panel at once with no animation.
            var animation = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = new Duration(JobDetailsAnimationDuration),
            };
            Storyboard.SetTarget(animation, JobDetailsPanel);
            Storyboard.SetTargetProperty(animation, "Opacity");
            var storyboard = new Storyboard();
            storyboard.Children.Add(animation);
            storyboard.Begin();
        }

        JobDetailsChip.RaiseExpandCollapseStateChanged(isExpanded);
    }

    private void OnRemoveSelectedFile(object sender, RoutedEventArgs e)
    {
        // The file model travels in the button's CommandParameter; any other sender or parameter
        // type does nothing.
        if (sender is Button { CommandParameter: SelectedFileModel file })
        {
            ViewModel.RemoveSelectedFileCommand.Execute(file);
        }
    }

    private async void OnShowDocument(object sender, RoutedEventArgs e)
    {
        // The Tag must hold a boxed long; an id stored as int would not match and the click would
        // be ignored.
        if (sender is Button { Tag: long documentId })
        {
            await ViewModel.ShowDocumentCommand.ExecuteAsync(documentId);
        }
    }

    private async void OnShowDocumentPostage(object sender, RoutedEventArgs e)
    {
        if (sender is Button { Tag: long documentId })
        {
            await ViewModel.ShowDocumentPostageCommand.ExecuteAsync(documentId);
        }
    }

    private async void OnConfirmDocument(object sender, RoutedEventArgs e)
    {
        if (sender is Button { Tag: long documentId })
        {
            await ViewModel.ConfirmDocumentCommand.ExecuteAsync(documentId);
        }
    }

    private async void OnSelectDocument(object sender, RoutedEventArgs e)
    {
        var result = await _fileService.PickFileAsync(FileUploadConfiguration.SupportedExtensions);

        // A failure carrying the NoValue code closes silently, while any other failure code shows
        // the file selection error.
        if (result.IsFailure)
        {
            if (!string.Equals(result.ErrorCode, AppError.NoValue.Code, StringComparison.Ordinal))
            {
                await _dialogService.ShowErrorAsync(Words.Error, Labels.FileSelectionError);
            }
            return;
        }

        // The job check runs after picking, so declining the confirmation discards the file the
        // user just picked.
        if (!await PrepareForNewFilesAsync())
        {
            return;
        }

        await ViewModel.AddFilesAsync([result.Value]);
    }

    private async Task<bool> ConfirmNewJobAsync()
    {
        // With no dialog window the user can only cancel the warning, and false is returned so the
        // new files are refused.
        if (App.DialogWindow == null)
        {
            await _dialogService.ShowWarningConfirmationAsync(
                Words.Warning,
                Labels.DocumentActiveJobBlocked,
                Labels.AlertCancel,
                "Warning");
            return false;
        }

        try
        {
            var dialog = new IndependentConfirmationDialog();
            // The call yields the chosen button text and a separate acknowledged flag, and the two
            // are handled independently below.
            var (result, acknowledged) = await dialog.ShowWarningAsync(
                Words.Warning,
                Labels.DocumentActiveJobWarning,
                Labels.AlertCancel,
                Labels.AlertAcknowledge);

            // When acknowledged, the timestamp is recorded and a hidden dialog window is shown.
            // Only if the acknowledge button was also the choice is the window restored from
            // minimised and activated.
            if (acknowledged)
            {
                _dialogActivationTimestamp = DateTimeOffset.UtcNow;
                if (!App.DialogWindow.IsVisible)
                {
                    App.DialogWindow.Show();
                }
                if (string.Equals(result, Labels.AlertAcknowledge, StringComparison.Ordinal))
                {
                    if (App.DialogWindow.IsMinimized)
                        App.DialogWindow.Restore();
                    App.DialogWindow.Activate();
                }
            }
            else
            {
                // Without acknowledgement, choosing the acknowledge button still activates the
                // window but does not show, restore or timestamp it.
                if (string.Equals(result, Labels.AlertAcknowledge, StringComparison.Ordinal))
                {
                    App.DialogWindow.Activate();
                }
            }

            // The answer depends only on the button text. For example, acknowledged true with the
            // cancel label shows the window but returns false.
            return string.Equals(result, Labels.AlertAcknowledge, StringComparison.Ordinal);
        }
        catch (Exception ex)
        {
            // If the independent dialog throws, the dialog service confirmation is used instead
            // and its answer is returned directly.
            System.Diagnostics.Debug.WriteLine($"[ShipmentPage] Failed to show independent warning dialog: {ex.Message}");
            
            return await _dialogService.ShowWarningConfirmationAsync(
                Words.Warning,
                Labels.DocumentActiveJobWarning,
                Labels.AlertCancel);
        }
    }

    internal async Task<bool> PrepareForNewFilesAsync()
    {
        // No prompt is needed when uploading is allowed or no job is active. Only HasActiveJob
        // true with CanUploadDocument false reaches the confirmation.
        if (ViewModel.ViewState.CanUploadDocument || !ViewModel.ViewState.HasActiveJob)
        {
            return true;
        }

        if (!await ConfirmNewJobAsync())
        {
            return false;
        }

        // The reset happens only after confirmation, so a declined prompt leaves the running job
        // intact.
        ViewModel.ResetJobState();
        return true;
    }

    internal async Task HandleDroppedFilesAsync(IReadOnlyList<string> filePaths)
    {
        // Paths with unsupported extensions are dropped quietly as long as at least one supported
        // path remains.
        var validFiles = filePaths
            .Where(FileUploadValidator.HasSupportedExtension)
            .ToList();

        // When every path is unsupported, the error is shown before any job prompt and nothing is
        // added.
        if (validFiles.Count == 0)
        {
            await _dialogService.ShowErrorAsync(Words.Error, Labels.NoSupportedFilesShort);
            return;
        }

        if (!await PrepareForNewFilesAsync())
        {
            return;
        }

        await ViewModel.AddFilesAsync(validFiles);
    }

    private void OnWorkflowHintClosed(InfoBar sender, object args)
    {
        // Closing the InfoBar records the dismissal in the view state.
        ViewModel.ViewState.IsWorkflowHintDismissed = true;
    }

    private void OnDocumentRowLoading(object sender, CommunityToolkit.WinUI.UI.Controls.DataGridRowEventArgs e)
    {
        if (e.Row.DataContext is DocumentModel doc)
        {
            // The row number is 1-based from the row index, so the row at index 0 shows 1.
            doc.RowNumber = e.Row.GetIndex() + 1;
        }

        // The background is set in both branches because the DataGrid reuses row containers.
        // Without the null reset, a reused row would keep the caution brush from an earlier item.
        if (e.Row.DataContext is DocumentModel model && model.RequiresAttention)
        {
            e.Row.Background = (SolidColorBrush)Application.Current.Resources["SystemFillColorCautionBackgroundBrush"];
        }
        else
        {
            e.Row.Background = null;
        }
    }

    private void OnDragOver(object sender, DragEventArgs e)
    {
        // Only drags carrying storage items are accepted as copies, and a faint 0.15 overlay tints
        // the page while one hovers.
        if (e.DataView.Contains(StandardDataFormats.StorageItems))
        {
            e.AcceptedOperation = DataPackageOperation.Copy;
            DragDropOverlay.Opacity = 0.15;
            e.DragUIOverride.Caption = Labels.AddDocumentsCaption;
            e.DragUIOverride.IsCaptionVisible = true;
            e.DragUIOverride.IsContentVisible = true;
            e.DragUIOverride.IsGlyphVisible = true;
        }
        else
        {
            e.AcceptedOperation = DataPackageOperation.None;
        }
        // The event is marked handled whether or not the drag is accepted.
        e.Handled = true;
    }

    private async void OnDrop(object sender, DragEventArgs e)
    {
        // The overlay is cleared first, whatever the drop contains.
        DragDropOverlay.Opacity = 0;
        if (e.DataView.Contains(StandardDataFormats.StorageItems))
        {
            var items = await e.DataView.GetStorageItemsAsync();
            // Every dropped file is passed on and folders are skipped; a drop without files adds
            // nothing.
            var files = items.OfType<StorageFile>().Select(file => file.Path).ToList();
            if (files.Count > 0)
            {
                await HandleDroppedFilesAsync(files);
            }
        }
        e.Handled = true;
    }

    private void OnDragLeave(object sender, DragEventArgs e)
    {
        // Leaving the page during a drag hides the overlay again.
        DragDropOverlay.Opacity = 0;
        e.Handled = true;
    }
}
