using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.Windows.Storage.Pickers;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels;
using RenneLin.Desktop.UI.Windows.Shipment;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Windowing;
using Microsoft.Extensions.DependencyInjection;
using RenneLin.Desktop.I18n.Messages.Notifications;
using RenneLin.Desktop.I18n.Words;
using RenneLin.Desktop.I18n.Messages.Dialogs;
using RenneLin.Desktop.I18n.Labels;

namespace RenneLin.Desktop.UI.Views.Shipment.Pages
{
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
    using RenneLin.Desktop.UI.Windows.Shipment;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using global::Windows.ApplicationModel.DataTransfer;
    using global::Windows.Storage;

    public sealed partial class ShipmentPage : Page
    {
        public ShipmentViewModel ViewModel { get; }

        #region [EVENTS]

        #region [TABS]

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

        private ShipmentViewModel? ResolveViewModel()
        {
            // Try the active window's content first — most reliable path
            if (App.Window is Window w
                && w.Content is FrameworkElement elem
                && elem.DataContext is ShipmentViewModel pageVm)
                return pageVm;

            // Fallback: direct lookup in the app's services
            if (App.GetService<ShipmentViewModel>() is { } vm)
                return vm;

            return null;
        }

        #endregion
    }

}
