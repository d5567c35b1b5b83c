using System;
using System.Threading;
using System.Threading.Tasks;

using MediatR;

using Microsoft.Extensions.Logging;

using RenneLin.Desktop.Views.Shipment.Modules.Settings.Provider;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;
using Valdafen.Utilities.Security;

namespace RenneLin.Desktop.Views.Shipment.Modules.Settings.Commands;

/// <summary>
/// Handler for saving user password securely to encrypted storage.
/// </summary>
/// <param name="secretStore">The secure storage service for credentials.</param>
/// <param name="settingsProvider">The settings provider used for authentication.</param>
/// <param name="bearerTokenProvider">The provider for authentication tokens.</param>
/// <param name="logger">Logger for securely recording warnings and errors without exposing data.</param>
public sealed class SavePasswordCommandHandler(
	DpapiSecretStore secretStore,
	SettingsProvider settingsProvider,
	BearerTokenProvider bearerTokenProvider,
	ILogger<SavePasswordCommandHandler> logger) : IRequestHandler<SavePasswordCommand, bool>
{
	/// <summary>
	/// Storage key used for password in DPAPI secret storage.
	/// </summary>
	private const string _passwordKey = "user.password";

	/// <summary>
	/// Secure secret store for encrypted password storage.
	/// </summary>
	private readonly DpapiSecretStore _secretStore = secretStore;

	/// <summary>
	/// Service for managing user settings.
	/// </summary>
	private readonly SettingsProvider _settingsProvider = settingsProvider;

	/// <summary>
	/// Provider for Service for managing Bearer Tokens.
	/// </summary>
	private readonly BearerTokenProvider _bearerTokenProvider = bearerTokenProvider;

	/// <summary>
	/// Logger for diagnostic and security events.
	/// </summary>
	private readonly ILogger<SavePasswordCommandHandler> _logger = logger;

	/// <summary>
	/// Handles the <see cref="SavePasswordCommand"/> by persisting the sensitive password or clearing it securely.
	/// </summary>
	/// <param name="request">The save password command containing the plain text password.</param>
	/// <param name="cancellationToken">Cancellation token.</param>
	/// <returns>A <see cref="Task{TResult}"/> that returns true on success and false if an error occurred.</returns>
	public async Task<bool> Handle(SavePasswordCommand request, CancellationToken cancellationToken)
	{
		// Every failure, including from the delete, the refresh or the token removal, is logged
		// and returned as false, so callers never see the exception. A failure after the save
		// leaves the new password stored.
		try
		{
			// A null or empty password clears the stored one; either way the settings are refreshed
			// and the bearer token removed afterwards.
			if (string.IsNullOrEmpty(request.Password))
			{
				await _secretStore.DeleteAsync(_passwordKey);
			}
			else
			{
				// The save comes first, so the refresh and token removal run only once the new
				// password is stored. If the save throws, both are skipped.
				await _secretStore.SaveAsync(_passwordKey, request.Password.AsMemory());
			}

			await _settingsProvider.RefreshSettingsAsync();

			//Login Data has changed -> Get new bearer Token
			await _bearerTokenProvider.RemoveBearerTokenAsync();

			return true;
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "Passwort konnte nicht gespeichert werden");

			return false;
		}
	}
}
