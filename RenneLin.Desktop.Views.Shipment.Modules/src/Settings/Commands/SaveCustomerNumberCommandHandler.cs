/*
 * MediatR handler that writes a new customer number into the persisted view-state settings. After
 * saving, it calls the settings provider's refresh and then the bearer token provider's removal.
 * Any exception is logged and reported as false instead of propagating.
 */
namespace RenneLin.Desktop.Views.Shipment.Modules.Settings.Commands;

using MediatR;
using Microsoft.Extensions.Logging;
using Models;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Provider;
using Valdafen.Utilities.Settings.Stores;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

public sealed class SaveCustomerNumberCommandHandler : IRequestHandler<SaveCustomerNumberCommand, bool>
{
    private readonly ISettingsStore<ViewStateModel> _settingsStore;
    private readonly SettingsProvider _settingsProvider;
    private readonly BearerTokenProvider _bearerTokenProvider;
    private readonly ILogger<SaveCustomerNumberCommandHandler> _logger;

    public SaveCustomerNumberCommandHandler(ISettingsStore<ViewStateModel> settingsStore, SettingsProvider settingsProvider, BearerTokenProvider bearerTokenProvider, ILogger<SaveCustomerNumberCommandHandler> logger)
    {
        _settingsStore = settingsStore;
        _settingsProvider = settingsProvider;
        _bearerTokenProvider = bearerTokenProvider;
        _logger = logger;
    }

    public async Task<bool> Handle(SaveCustomerNumberCommand request, CancellationToken cancellationToken)
    {
        try
        {
            // Loads first so the change is applied to the currently stored settings; the
            // null-forgiving access below assumes Settings is populated after loading.
            await _settingsStore.LoadAsync(cancellationToken);

            _settingsStore.Settings!.CustomerNumber = request.CustomerNumber;
            await _settingsStore.SaveAsync(cancellationToken);

            // Runs only after the save has completed, so if this call or the token removal throws,
            // the result is false even though the new number is already stored.
            await _settingsProvider.RefreshSettingsAsync();
            await _bearerTokenProvider.RemoveBearerTokenAsync();

            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Kundennummer konnte nicht gespeichert werden");
            return false;
        }
    }
}
