using cyvoLor.External.Rest.Client;
using Microsoft.Extensions.Logging;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Provider;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

/// <summary>
/// Hands out the bearer token for the REST clients. The token is requested once with the stored
/// customer number and password and kept until <see cref="RemoveBearerTokenAsync"/>; an empty
/// string means no token could be had.
/// </summary>
public sealed class BearerTokenProvider
{
    private readonly IAuthentication _authentication;
    private readonly SettingsProvider _settingsProvider;
    private readonly ILogger<BearerTokenProvider> _logger;
    private readonly SemaphoreSlim _lock = new(1, 1);
    private string _token = string.Empty;

    public BearerTokenProvider(IAuthentication authentication, SettingsProvider settingsProvider, ILogger<BearerTokenProvider> logger)
    {
        _authentication = authentication;
        _settingsProvider = settingsProvider;
        _logger = logger;
    }

    public async Task<string> GetBearerTokenAsync(CancellationToken cancellationToken)
    {
        await _lock.WaitAsync(cancellationToken);
        try
        {
            if (!string.IsNullOrWhiteSpace(_token))
            {
                return _token;
            }

            var settings = await _settingsProvider.GetCurrentSettingsAsync(cancellationToken);
            if (string.IsNullOrWhiteSpace(settings.CustomerNumber) || string.IsNullOrEmpty(settings.Password))
            {
                return string.Empty;
            }

            var password = settings.Password.ToCharArray();
            try
            {
                _token = await _authentication.GenerateBearerTokenAsync(settings.CustomerNumber, password, cancellationToken) ?? string.Empty;
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                // Refused credentials or an unreachable service leave the token empty; timeouts and
                // cancellation reach the caller.
                _logger.LogWarning(ex, "Es konnte kein Authentifizierungs-Token angefordert werden");
            }
            finally
            {
                Array.Clear(password);
            }

            return _token;
        }
        finally
        {
            _lock.Release();
        }
    }

    /// <summary>
    /// Tries the given credentials without storing them or the token.
    /// </summary>
    public async Task<bool> CanConnect(string customerNumber, char[] password)
    {
        if (string.IsNullOrWhiteSpace(customerNumber) || password is not { Length: > 0 })
        {
            return false;
        }

        try
        {
            return !string.IsNullOrWhiteSpace(await _authentication.GenerateBearerTokenAsync(customerNumber, password));
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Anmeldung mit den angegebenen Zugangsdaten fehlgeschlagen");
            return false;
        }
    }

    public async Task RemoveBearerTokenAsync()
    {
        await _lock.WaitAsync();
        try
        {
            _token = string.Empty;
        }
        finally
        {
            _lock.Release();
        }
    }
}
