using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MediatR;
using RenneLin.Desktop.I18n.Messages.Notifications;
using RenneLin.Desktop.I18n.Words;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Commands;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Models;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Queries;
using Valdafen.Notifications.WinUI.Dialog.Abstractions.Contracts;
using Valdafen.Utilities.Extensions;

namespace RenneLin.Desktop.Views.Shipment.Modules.Settings.ViewModels;

/// <summary>
/// Backs the settings page: loads the current settings into <see cref="ViewState"/>, which the page
/// edits, and saves each part through its own request. A failure is shown in an error dialog.
/// </summary>
public partial class SettingsViewModel(IMediator mediator, IDialogService dialogService) : ObservableObject
{
    [ObservableProperty] private ViewStateModel _viewState = new();

    [RelayCommand]
    private async Task LoadSettings()
    {
        try
        {
            ViewState = await mediator.Send(new LoadSettingsQuery());
        }
        catch (Exception ex)
        {
            await dialogService.ShowErrorAsync(Words.Error, string.Format(Notifications.UnexpectedError, ex.GetFullExceptionDetails()));
        }
    }

    [RelayCommand]
    private Task SaveCustomerNumber() => SaveAsync(new SaveCustomerNumberCommand(ViewState.CustomerNumber));

    [RelayCommand]
    private Task SavePassword() => SaveAsync(new SavePasswordCommand(ViewState.Password));

    [RelayCommand]
    private Task SaveSettings() => SaveAsync(new SaveSettingsCommand(ViewState));

    /// <summary>
    /// The save handlers log their failures and answer false.
    /// </summary>
    private async Task SaveAsync(IRequest<bool> request)
    {
        if (!await mediator.Send(request))
        {
            await dialogService.ShowErrorAsync(Words.Error, Notifications.SettingsNotSaved);
        }
    }
}
