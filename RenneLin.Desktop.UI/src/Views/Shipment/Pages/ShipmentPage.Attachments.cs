/*
 * Handles the add-attachment button on a shipment document: it checks the button's document and
 * upload permission, lets the user pick PDF files, and passes their paths to the view model.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.Windows.Storage.Pickers;
using RenneLin.Desktop.I18n.Messages.Notifications;
using RenneLin.Desktop.I18n.Words;
using RenneLin.Desktop.UI.Windows.Shipment;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;
using Windows.System;

namespace RenneLin.Desktop.UI.Views.Shipment.Pages;

public sealed partial class ShipmentPage
{
    /// <summary>
    /// Because the handler is async void, the catch below keeps exceptions from escaping to the UI
    /// thread.
    /// </summary>
    private async void AddAttachment_Button_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            // The document comes from the button's Tag; any other Tag exits silently.
            if (sender is not Button { Tag: global::RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models.DocumentModel { } item })
            {
                return;
            }

            if (!ViewModel.ViewState.CanUploadDocument)
            {
                return;
            }

            // The picker needs the shipment window's AppWindow Id as its owner.
            var window = App.Host.Services.GetService(typeof(ShipmentWindow)) as Window;
            if (window == null)
            {
                return;
            }

            var picker = new FileOpenPicker(window.AppWindow.Id)
            {
                ViewMode = PickerViewMode.List,
                SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
                FileTypeFilter = { ".pdf" }
            };
            var files = await picker.PickMultipleFilesAsync();
            // A cancelled picker gives no files, so nothing is added.
            if (files is { Count: > 0 })
            {
                await ViewModel.AddAttachmentsToDocument(item, files.Select(file => file.Path));
            }
        }
        catch (Exception)
        {
            // Any failure, including one from AddAttachmentsToDocument, shows a generic error
            // dialog.
            await _dialogService.ShowErrorAsync(Words.Error, Notifications.UnknownError);
        }
    }
}
