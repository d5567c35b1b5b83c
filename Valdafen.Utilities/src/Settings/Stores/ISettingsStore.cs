using System;
using System.Threading;
using System.Threading.Tasks;

namespace Valdafen.Utilities.Settings.Stores;

/// <summary>
/// Provides generic access to a settings store for loading, saving,
/// and updating settings objects. Also supports change notifications.
/// </summary>
/// <typeparam name="T">The settings type being managed.</typeparam>
public interface ISettingsStore<T> where T : class, new()
{
    /// <summary>
    /// Gets the current in-memory instance of the settings object.
    /// </summary>
    T Settings { get; }

    /// <summary>
    /// Loads settings from the underlying store into <see cref="Settings"/>.
    /// </summary>
    /// <param name="cancellationToken">An optional cancellation token.</param>
    Task LoadAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Saves the current settings to the underlying store.
    /// </summary>
    Task SaveAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Replaces the current settings and saves them to the store.
    /// </summary>
    /// <param name="newSettings">The new settings instance.</param>
    /// <param name="cancellationToken">An optional cancellation token.</param>
    Task UpdateSettingsAsync(T newSettings, CancellationToken cancellationToken = default);

    /// <summary>
    /// Fires when the settings are updated (via Load or Save).
    /// </summary>
    event Action<T>? SettingsChanged;
}
