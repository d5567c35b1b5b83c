using RenneLin.Desktop.Views.Shipment.Modules.Settings.Models;
using Valdafen.Utilities.Security;
using Valdafen.Utilities.Settings.Stores;

namespace RenneLin.Desktop.Views.Shipment.Modules.Settings.Provider;

/// <summary>
/// Keeps the current user settings in memory: loaded once from the settings store, with the
/// password read from the secret store, and reloaded on <see cref="RefreshSettingsAsync"/>.
/// </summary>
public sealed class SettingsProvider
{
    /// <summary>
    /// Same key as SavePasswordCommandHandler uses.
    /// </summary>
    private const string _passwordKey = "user.password";

    private readonly ISettingsStore<ViewStateModel> _settingsStore;
    private readonly DpapiSecretStore _secretStore;
    private readonly SemaphoreSlim _lock = new(1, 1);
    private ViewStateModel? _current;

    public SettingsProvider(ISettingsStore<ViewStateModel> settingsStore, DpapiSecretStore secretStore)
    {
        _settingsStore = settingsStore;
        _secretStore = secretStore;

        // A save elsewhere (SaveSettingsCommandHandler refreshes nothing) drops the cached copy,
        // so the next read loads the stored values.
        _settingsStore.SettingsChanged += _ => _current = null;
    }

    public async Task<ViewStateModel> GetCurrentSettingsAsync(CancellationToken ct = default)
    {
        var current = _current;
        if (current != null)
        {
            return current;
        }

        await _lock.WaitAsync(ct);
        try
        {
            return _current ??= await LoadAsync(ct);
        }
        finally
        {
            _lock.Release();
        }
    }

    public async Task RefreshSettingsAsync()
    {
        await _lock.WaitAsync();
        try
        {
            _current = await LoadAsync(default);
        }
        finally
        {
            _lock.Release();
        }
    }

    /// <summary>
    /// Stores the customer number and password of a successful login; a blank e-mail keeps the
    /// stored one.
    /// </summary>
    public async Task RegisterUserCredentialsAsync(string customerNumber, char[] password, string email, CancellationToken ct)
    {
        await _lock.WaitAsync(ct);
        try
        {
            await _settingsStore.LoadAsync(ct);
            _settingsStore.Settings.CustomerNumber = customerNumber;
            if (!string.IsNullOrWhiteSpace(email))
            {
                _settingsStore.Settings.Email = email;
            }
            await _settingsStore.SaveAsync(ct);
            await _secretStore.SaveAsync(_passwordKey, password);

            _current = await LoadAsync(ct);
        }
        finally
        {
            _lock.Release();
        }
    }

    /// <summary>
    /// Builds a copy of the stored settings, so the password never lands on the store's own
    /// instance, which is the one written to disk.
    /// </summary>
    private async Task<ViewStateModel> LoadAsync(CancellationToken ct)
    {
        await _settingsStore.LoadAsync(ct);
        var stored = _settingsStore.Settings ?? new ViewStateModel();
        var password = await _secretStore.LoadAsync(_passwordKey);

        var settings = new ViewStateModel
        {
            CustomerNumber = stored.CustomerNumber,
            Email = stored.Email,
            ColorMode = stored.ColorMode,
            PrintMode = stored.PrintMode,
            IsAutoRefreshEnabled = stored.IsAutoRefreshEnabled,
            AutoRefreshInterval = stored.AutoRefreshInterval,
            Password = password is null ? string.Empty : new string(password)
        };

        if (password != null)
        {
            Array.Clear(password);
        }

        return settings;
    }
}
