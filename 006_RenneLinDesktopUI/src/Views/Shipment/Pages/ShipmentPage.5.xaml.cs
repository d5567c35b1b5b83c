using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.Windows.Storage.Pickers;
using RenneLin.Desktop.ViewModels.Shipment;
using RenneLin.Desktop.UI.Windows.StartUp;
using RenneLin.Desktop.UI.Windows.Shipment;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Windowing;
using Service.Elements.StartUp.Model;
using Microsoft.Extensions.DependencyInjection;
using RenneLin.Desktop.I18n.Services.Language;
using RenneLin.Desktop.UI.Controls.StartUp;
using RenneLin.Desktop.I18n.Messages.Notifications;
using RenneLin.Desktop.I18n.Words;
using RenneLin.Desktop.UI.Configuration.Data;
using RenneLin.Desktop.I18n.Messages.Dialogs;
using RenneLin.Desktop.I18n.Services.Appearance;
using RenneLin.Desktop.I18n.Labels;

namespace RenneLin.Desktop.UI.Views.Shipment.Pages
{
    using cyvoLor.External.Rest.Client.ModelSerializers.Models.File;
    using Microsoft.UI;
    using Microsoft.UI.Dispatching;
    using Microsoft.UI.Text;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Data;
    using Microsoft.UI.Xaml.Input;
    using Microsoft.UI.Xaml.Markup;
    using Microsoft.UI.Xaml.Navigation;
    using Microsoft.Windows.Storage.Pickers;
    using RenneLin.Desktop.UI.Services.Dialogs;
    using RenneLin.Desktop.UI.Views.Shipment.Modules.Shipment.Models;
    using RenneLin.Desktop.ViewModels.Shipment;
    using RenneLin.Desktop.ViewModels.Shipment.Elements;
    using RenneLin.Desktop.ViewModels.Shipment.Elements.Assets;
    using RenneLin.Desktop.UI.Windows.Shipment;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using global::Windows.ApplicationModel.DataTransfer;
    using global::Windows.Storage;
    using RenneLin.Desktop.UI.Controls.Shipment;

    public sealed partial class ShipmentPage : Page
    {
        private IDialogService _dialogService => App.Host.Services.GetRequiredService<IDialogService>();
        public ShipmentPageViewModel ViewModel { get; }
        public IDisplayDialog dialogService { get; private set; }

        public ShipmentPage()
        {
            ViewModel = App.Host.Services.GetRequiredService<ShipmentPageViewModel>();

            this.InitializeComponent();

            AssetsTabView.ItemDetailsRequested += JobDetailsTabView_ElementDetailsRequested;
            AssetsTabView.DetailsViewCloseRequested += JobDetailsTabView_DetailsViewCloseRequested;
            this.DataContext = ViewModel;

            // Captured once on the UI thread in the constructor, so the handlers below can marshal
            // work back to it whatever thread raises PropertyChanged.
            var dispatcher = DispatcherQueue.GetForCurrentThread();
            ViewModel.ViewState.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(ViewModel.ViewState.IsCreateJobModeActive) ||
                    e.PropertyName == nameof(ViewModel.ViewState.IsViewActive))
                {
                    // Visibility changes can move or resize the tab buttons, so the line is
                    // repositioned on a later dispatcher pass, once layout has had a chance to
                    // update ActualOffset and ActualWidth. Measuring inside this handler could
                    // read the old positions.
                    dispatcher.TryEnqueue(() => RepositionTabLine(animate: true));
                }
                else if (e.PropertyName == nameof(ViewModel.ViewState.StatusProgress) ||
                         e.PropertyName == nameof(ViewModel.ViewState.IsBlockedJobProgressVisible))
                {
                    // Colours are applied straight away on whatever thread raised the event. No
                    // dispatcher hop is used here, unlike the branch above.
                    ApplyStateForegroundColors();
                }
            };
            ViewModel.ViewState.ArchivesPanel.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(ViewModel.ViewState.ArchivesPanel.IsModifying))
                    dispatcher.TryEnqueue(RefreshArchiveEntryStyles);
            };
        }

        // ── Tab line indicator ──────────────────────────────────────────────────

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // The tab line and colours are set without animation on arrival. Their property-change
            // handlers only fire on later changes, so this is the first application.
            RepositionTabLine(animate: false);
            ApplyStateForegroundColors();
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            // The timer is stopped before the base call, so no tick can reach the view state after
            // the page has left the frame.
            StopHeartbeatRefresh();
            base.OnNavigatedFrom(e);
        }

        private void ApplyStateForegroundColors()
        {
            var vs = ViewModel.ViewState;
            // The caution colour replaces the primary text colour across the page whenever the
            // mandatory document is too large. Otherwise the normal text brush is used.
            var textCtrl = vs.IsMandatoryDocumentTooLarge
                ? DesignTokenHelper.GetColorBrush("SystemFillColorCaution")
                : DesignTokenHelper.GetTemplateBrush("TextFillColorPrimaryBrush");

            // The badge is caution-coloured for a too-large mandatory document and
            // critical-coloured in every other state.
            FileStatusBadgeBorder.Background = vs.IsMandatoryDocumentTooLarge
                ? DesignTokenHelper.GetColorBrush("SystemFillColorCaution")
                : DesignTokenHelper.GetColorBrush("SystemFillColorCritical");

            FileStatusBadgeIcon.Icon = vs.IsMandatoryDocumentTooLarge ? "\uEA39" : "\uE85B";
            FileStatusBadgeIcon.Foreground = textCtrl;

            SubmitBlockedLabel.Foreground = textCtrl;
            AssetsListHeaderText.Foreground = textCtrl;
            ArchivesSubSectionLabel.Foreground = textCtrl;
            ArchivesAddFilesLabel.Foreground = textCtrl;
            NotificationsHeaderText.Foreground = textCtrl;
            // The empty-submission block always uses the disabled and tertiary brushes. Only its
            // header follows the state colour.
            var emptySubmissionForeground = DesignTokenHelper.GetTemplateBrush("TextFillColorDisabledBrush");
            var emptySubmissionBackground = DesignTokenHelper.GetTemplateBrush("SolidBackgroundFillColorTertiaryBrush");
            var emptySubmissionBorder = DesignTokenHelper.GetTemplateBrush("ControlStrokeColorDefaultBrush");

            EmptySubmissionBodyText.Foreground = emptySubmissionForeground;
            EmptySubmissionFooterText.Foreground = emptySubmissionForeground;
            EmptySubmissionHeaderIcon.Foreground = textCtrl;
            EmptySubmissionHeaderText.Foreground = textCtrl;
            EmptySubmissionHeaderLine.Background = emptySubmissionBorder;
            EmptySubmissionBodyContainer.Background = emptySubmissionBackground;
            EmptySubmissionFooterBorder.Background = emptySubmissionBackground;
            EmptySubmissionFooterBorder.BorderBrush = emptySubmissionBorder;
            SubmitToBuyerLabel.Foreground = textCtrl;
        }

        private DispatcherQueueTimer? _heartbeatTimer;

        private void StartHeartbeatRefresh()
        {
            var dispatcher = DispatcherQueue.GetForCurrentThread();
            // Without a dispatcher on the calling thread no timer can be created, so the heartbeat
            // simply does not start.
            if (dispatcher is null) return;

            _heartbeatTimer = dispatcher.CreateTimer();
            _heartbeatTimer.Interval = TimeSpan.FromSeconds(5);
            _heartbeatTimer.Tick += (_, _) =>
            {
                // A null presentation definition means there is nothing to refresh. The timer
                // stops itself instead of ticking every 5 seconds for nothing.
                if (ViewModel.ViewState.JobStatePresentationDefinition is null)
                {
                    StopHeartbeatRefresh();
                    return;
                }

                ViewModel.ViewState.RefreshHeartbeat();
            };
            _heartbeatTimer.Start();
        }

        private void StopHeartbeatRefresh()
        {
            _heartbeatTimer?.Stop();
            // Nulling the field lets a later start create a fresh timer. It also makes a second
            // stop call a no-op.
            _heartbeatTimer = null;
        }

        /// <summary>
        /// Moves the 2-px accent position indicator directly under the active tab segment.
        /// </summary>
        private void RepositionTabLine(bool animate)
        {
            var left = ViewModel.ViewState.IsCreateJobModeActive
                ? CreateJobButton.ActualOffset.X
                : AssetsButton.ActualOffset.X;
            var width = ViewModel.ViewState.IsCreateJobModeActive
                ? CreateJobButton.ActualWidth
                : AssetsButton.ActualWidth;

            // When animated, only the X offset slides over 220 ms. The width is set at once, so
            // the line takes its new width immediately and then moves into place.
            if (animate)
            {
                var animation = new Microsoft.UI.Xaml.Media.Animation.DoubleAnimation
                {
                    To = left,
                    Duration = new Duration(TimeSpan.FromMilliseconds(220)),
                    EnableDependentAnimation = true,
                };
                Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(animation, TabLineTranslate);
                Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(animation, "X");
                var storyboard = new Microsoft.UI.Xaml.Media.Animation.Storyboard();
                storyboard.Children.Add(animation);
                storyboard.Begin();
                TabLineIndicator.Width = width;
            }
            else
            {
                // With no animation the line snaps into place, which suits first display after
                // navigation.
                TabLineTranslate.X = left;
                TabLineIndicator.Width = width;
            }
        }

        #region [EVENTS]

        #region [TABS]

        private async void ApplyDiscount_Click(object sender, RoutedEventArgs e)
        {
            DocumentNameTextBox.Text = "DocumentNameTextBox";

            if (sender is not Button btn)
                return;

            var docPath = btn.Tag?.ToString();
            if (docPath == null)
            {
                return;
            }

            DocumentNameTextBox.Text = "Prog";

            var dialogContent = new ArchiveRenameContent("AssetName");
            var dialog = new ContentDialog
            {
                Title = "Dialog with Button",
                Content = dialogContent,
                PrimaryButtonText = "Save",
                SecondaryButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Close,              // 👈 makes ESC trigger close
                XamlRoot = btn.XamlRoot,
                Resources = (ResourceDictionary)Application.Current.Resources
            };

            switch (await dialog.ShowAsync())
            {
                case ContentDialogResult.Primary:
                    // User clicked OK
                    string result = dialogContent.AssetNameTextBox.Text;
                    break;

                case ContentDialogResult.Secondary:
                case ContentDialogResult.None:
                default:
                    // User clicked Cancel OR pressed ESC
                    break;
            }
        }

        private async void ReleaseTask_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new ContentDialog
            {
                Title = ViewModel.ViewState.CurrentJobState == "USER_WAIT_FOR_SHOPPING"
                    ? Dialogs.ReleaseJobTitle
                    : Dialogs.SubmitDocumentsTitle,
                Content = ViewModel.ViewState.CurrentJobState == "USER_WAIT_FOR_SHOPPING"
                    ? Dialogs.ReleaseJobContent
                    : Dialogs.SubmitDocumentsContent,
                PrimaryButtonText = ViewModel.ViewState.ReleaseButtonText,
                CloseButtonText = Words.Cancel,
                DefaultButton = ContentDialogButton.Primary,
                XamlRoot = this.XamlRoot,
            };

            // The release runs only on explicit confirmation. Closing the dialog or pressing
            // Escape does nothing.
            if (await dialog.ShowAsync() == ContentDialogResult.Primary)
                await ViewModel.ReleaseDocumentCommand.ExecuteAsync(null);
        }

        private async void ArchiveRendesvousClient_RenameRequested(object sender, ArchiveRenameContent args)
        {
            await ViewModel.RenameArchiveDocument(args.AssetId, args.Name);
        }

        private async void ArchiveRendesvousClient_DeleteRequested(object sender, long args)
        {
            // The dialog needs a XamlRoot, taken from the sending button. A sender of any other
            // type is ignored.
            if (sender is Button btn)
            {
                var assetId = args;
                var dialog = new ContentDialog
                {
                    Title = Dialogs.DeleteArchiveDocumentTitle,
                    Content = Dialogs.DeleteArchiveDocumentContent,
                    PrimaryButtonText = Labels.Delete,
                    CloseButtonText = Words.Cancel,
                    DefaultButton = ContentDialogButton.Close,
                    XamlRoot = btn.XamlRoot
                };

                var result = await dialog.ShowAsync();

                if (result == ContentDialogResult.Primary)
                {
                    ViewModel.DeleteDocumentCommand.Execute(args);
                }
            }
        }


        #endregion

        #region [BUTTONS]

        private async void DeleteDocument_Click(object sender, RoutedEventArgs e)
        {
            // The asset id travels in the button's Tag and must be a boxed long. Any other Tag
            // leaves the click without effect.
            if (sender is not Button btn || btn.Tag is not long assetId)
                return;

            var dialog = new ContentDialog
            {
                Title = Dialogs.DeleteDocumentTitle,
                Content = Dialogs.DeleteDocumentContent,
                PrimaryButtonText = Words.Delete,
                CloseButtonText = Words.Cancel,
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = this.XamlRoot,
            };

            if (await dialog.ShowAsync() == ContentDialogResult.Primary)
                await ViewModel.DeleteDocumentCommand.ExecuteAsync(assetId);
        }

        private async void DeleteElement_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new ContentDialog
            {
                Title = Dialogs.DeleteJobTitle,
                Content = Dialogs.DeleteJobContent,
                PrimaryButtonText = Labels.DeleteJob,
                CloseButtonText = Words.Cancel,
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = this.XamlRoot,
            };

            // The whole job is deleted only on explicit confirmation, with Cancel as the default
            // button.
            if (await dialog.ShowAsync() == ContentDialogResult.Primary)
                await ViewModel.DeleteJobCommand.ExecuteAsync(null);
        }

        private async void Page_Drop(object sender, DragEventArgs e)
        {
            // The overlay is hidden first, so it disappears even when reading the dropped items
            // fails.
            DragDropOverlay.Opacity = 0;

            try
            {
                if (e.DataView.Contains(StandardDataFormats.StorageItems))
                {
                    var items = await e.DataView.GetStorageItemsAsync();
                    // Only files are passed on. Dropped folders are filtered out by
                    // OfType<StorageFile>.
                    await HandleDroppedFilesAsync(items.OfType<StorageFile>().Select(item => item.Path).ToList());
                }
            }
            catch (Exception)
            {
                await _dialogService.ShowErrorAsync(Words.Error, Notifications.UnknownError);
            }

            // The drop is marked handled in every outcome, including an empty drop or an error, so
            // it does not bubble further.
            e.Handled = true;
        }

        private async void AddDocuments_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var window = App.Host.Services.GetService(typeof(ShipmentWindow)) as Window;
                if (window is null) return;

                // If preparation returns false, the picker is never shown.
                if (!await PrepareForNewFilesAsync())
                    return;

                var picker = new FileOpenPicker(window.AppWindow.Id)
                {
                    ViewMode = PickerViewMode.List,
                    SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
                };

                // allow multiple pdf or docx files
                picker.FileTypeFilter.Add(".pdf");
                picker.FileTypeFilter.Add(".docx");

                var result = await picker.PickMultipleFilesAsync();
                // The picker returns null or an empty list when the user cancels. In that case
                // nothing is added.
                if (result is not null && result.Count > 0)
                {
                    // pass all selected local paths to the VM; it will copy them
                    // into the solicitation folder and create tracking rows
                    await ViewModel.AddFilesAsync(
                        [.. result.Select(f => f.Path)]
                    );
                }
            }
            catch (Exception)
            {
                await _dialogService.ShowErrorAsync(Words.Error, Notifications.UnknownError);
            }
        }

        private async void DocumentReview_Click(object sender, RoutedEventArgs e)
        {
            var docs = ViewModel.ViewState.DocumentsRequiringAction;
            // An empty list opens no dialog at all.
            if (docs.Count == 0)
                return;

            var dialog = new DocumentReviewDialog(docs, ViewModel)
            {
                XamlRoot = this.XamlRoot,
            };
            await dialog.ShowAsync();
        }

        #endregion

        #endregion

        #region [EXTERNAL]

        private async Task<bool> PrepareForNewFilesAsync()
        {
            // Only a job that already has a sequence number but no log party number takes this
            // path. Every other state passes through and returns true at once.
            if (ViewModel.ViewState.JobSequenceNumber > 0 &&
                string.IsNullOrEmpty(ViewModel.ViewState.CurrentLogPartyNumber))
            {
                var window = App.Host.Services.GetService(typeof(ShipmentWindow)) as Window;
                // Without the shipment window there is no owner for the picker, so the add flow is
                // cancelled.
                if (window is null) return false;

                var picker = new FileOpenPicker(window.AppWindow.Id)
                {
                    ViewMode = PickerViewMode.List,
                    SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
                };

                // allow multiple pdf or docx files
                picker.FileTypeFilter.Add(".pdf");
                picker.FileTypeFilter.Add(".docx");


                var result = await picker.PickMultipleFilesAsync();
                if (result is not null && result.Count > 0)
                {
                    // pass all selected local paths to the VM; it will copy them
                    // into the solicitation folder and create tracking rows
                    await ViewModel.AddFilesAsync([.. result.Select(f => f.Path)]);
                }
            }

            // True is returned even when the user picked nothing here, so the caller then
            // continues to its own picker.
            return true;
        }

        private ViewModels.Shipment.ShipmentPageViewModel? ResolveViewModel()
        {
            // Try the active window's content first — most reliable path
            if (App.Window is Window w
                && w.Content is FrameworkElement elem
                && elem.DataContext is ViewModels.Shipment.ShipmentPageViewModel pageVm)
                return pageVm;

            // Fallback: direct ServiceLocator lookup
            if (ServiceLocator.TryGetService<ViewModels.Shipment.ShipmentPageViewModel>(out var vm)
                && vm != null)
                return vm;

            return null;
        }

        private void JobDetailsTabView_ElementDetailsRequested(object sender, AssetModel args)
        {
            // ModalPageHost already has the panel open; just push the data in.
            ViewModel.SetSelectedAssetDetails(args);
        }

        private void JobDetailsTabView_DetailsViewCloseRequested(object sender, EventArgs args)
        {
            // Null clears the selected asset details when the details view is closed.
            ViewModel.SetSelectedAssetDetails(null);
        }

        #endregion
    }

}
