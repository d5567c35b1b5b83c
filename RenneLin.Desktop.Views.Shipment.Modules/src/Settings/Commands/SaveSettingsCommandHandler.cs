using System;
using System.Threading;
using System.Threading.Tasks;

using MediatR;

using Microsoft.Extensions.Logging;

using RenneLin.Desktop.Views.Shipment.Modules.Settings.Models;
using Valdafen.Utilities.Settings.Stores;

namespace RenneLin.Desktop.Views.Shipment.Modules.Settings.Commands;

/// <summary>
/// Handler for the <see cref="SaveSettingsCommand"/> that persists updated settings to the settings store.
/// </summary>
/// <param name="settingsStore">The application settings store.</param>
/// <param name="logger">Logger for tracking settings save events and capturing failures.</param>
public sealed class SaveSettingsCommandHandler(ISettingsStore<ViewStateModel> settingsStore, ILogger<SaveSettingsCommandHandler> logger)
	: IRequestHandler<SaveSettingsCommand, bool>
{
	/// <summary>
	/// Handles the save settings command by updating and persisting the settings to the store.
	/// </summary>
	/// <param name="request">The command containing the settings data to save.</param>
	/// <param name="cancellationToken">Cancellation token for the asynchronous operation.</param>
	/// <returns>Returns <c>true</c> if settings were successfully saved; otherwise <c>false</c>.</returns>
	public async Task<bool> Handle(SaveSettingsCommand request, CancellationToken cancellationToken)
	{
		// A load or save failure, including cancellation, is logged and reported as false rather
		// than thrown.
		try
		{
			// Loading before editing means only the six fields below are changed. Other stored
			// values are written back as they were loaded.
			await settingsStore.LoadAsync(cancellationToken);

			var settings = settingsStore.Settings;

			settings.CustomerNumber = request.ViewState.CustomerNumber;

			settings.Email = request.ViewState.Email;

			settings.ColorMode = request.ViewState.ColorMode;

			settings.PrintMode = request.ViewState.PrintMode;

			settings.IsAutoRefreshEnabled = request.ViewState.IsAutoRefreshEnabled;

			settings.AutoRefreshInterval = request.ViewState.AutoRefreshInterval;

			await settingsStore.SaveAsync(cancellationToken);

			return true;
		}
		catch (Exception ex)
		{
			logger.LogError(ex, "Einstellungen konnten nicht gespeichert werden");

			return false;
		}
	}
}
