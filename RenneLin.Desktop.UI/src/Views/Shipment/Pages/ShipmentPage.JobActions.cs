/*
 * Handles the shipment page's job and document buttons. Most handlers show a ContentDialog
 * anchored to the page's XamlRoot and run the matching async command on ViewModel only when the
 * user picks the primary button. The review handler instead opens a DocumentReviewDialog over the
 * documents still needing action. ResolveViewModel finds a ShipmentViewModel from the window
 * content's DataContext or, failing that, from the app's services.
 */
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
        /// <summary>
        /// Every handler here reads ViewState or calls a command through this property.
        /// </summary>
        public ShipmentViewModel ViewModel { get; }

        #region [EVENTS]

        #region [TABS]

        /// <summary>
        /// The dialog text depends on CurrentJobState. When it equals "USER_WAIT_FOR_SHOPPING", the
        /// dialog asks to release the job; in any other state it asks to submit documents. Both
        /// paths run the same ReleaseDocumentCommand with a null argument, and the button label
        /// comes from ViewState.ReleaseButtonText.
        /// </summary>
        private async void ReleaseJob_Click(object sender, RoutedEventArgs e)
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

            // Here the primary button is the default, so Enter confirms, unlike the delete dialogs
            // below.
            if (await dialog.ShowAsync() == ContentDialogResult.Primary)
                await ViewModel.ReleaseDocumentCommand.ExecuteAsync(null);
        }


        #endregion

        #region [BUTTONS]

        private async void DeleteDocument_Click(object sender, RoutedEventArgs e)
        {
            // The document id travels in the button's Tag. A click from anything but a Button
            // whose Tag is a boxed long is ignored before any dialog appears.
            if (sender is not Button btn || btn.Tag is not long assetId)
                return;

            // Close is the default button, so pressing Enter cancels rather than deletes.
            var dialog = new ContentDialog
            {
                Title = Dialogs.DeleteDocumentTitle,
                Content = Dialogs.DeleteDocumentContent,
                PrimaryButtonText = Words.Delete,
                CloseButtonText = Words.Cancel,
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = this.XamlRoot,
            };

            // Only the Primary result deletes; Cancel or Escape does nothing.
            if (await dialog.ShowAsync() == ContentDialogResult.Primary)
                await ViewModel.DeleteDocumentCommand.ExecuteAsync(assetId);
        }

        private async void DeleteJob_Click(object sender, RoutedEventArgs e)
        {
            // Close is again the default, so deleting the job needs an explicit click on the
            // primary button.
            var dialog = new ContentDialog
            {
                Title = Dialogs.DeleteJobTitle,
                Content = Dialogs.DeleteJobContent,
                PrimaryButtonText = Labels.DeleteJob,
                CloseButtonText = Words.Cancel,
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = this.XamlRoot,
            };

            if (await dialog.ShowAsync() == ContentDialogResult.Primary)
                await ViewModel.DeleteJobCommand.ExecuteAsync(null);
        }

        private async void DocumentReview_Click(object sender, RoutedEventArgs e)
        {
            var docs = ViewModel.ViewState.DocumentsRequiringAction;
            // With no documents requiring action, no dialog opens.
            if (docs.Count == 0)
                return;

            // The dialog receives both the document list and the view model.
            var dialog = new DocumentReviewDialog(docs, ViewModel)
            {
                XamlRoot = this.XamlRoot,
            };
            // The dialog's result is not inspected here.
            await dialog.ShowAsync();
        }

        #endregion

        #endregion

        #region [EXTERNAL]

        /// <summary>
        /// Returns the DataContext of App.Window's root content when it is a ShipmentViewModel,
        /// otherwise the instance from App.GetService.
        /// </summary>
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

            // Null when neither source yields one, so callers must check.
            return null;
        }

        #endregion
    }

}
