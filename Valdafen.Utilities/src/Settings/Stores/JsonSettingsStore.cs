/*
 * Keeps one settings object of T in memory and mirrors it to a JSON file whose path the resolver
 * gives on each call. LoadAsync reads the file or, when none exists, writes the defaults;
 * UpdateSettingsAsync replaces the object and saves it. Every load or save raises SettingsChanged
 * with the current object. Settings starts as a new T, so it is non-null before any load.
 */
using System;
using System.IO;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Valdafen.Utilities.Settings.Resolvers;

namespace Valdafen.Utilities.Settings.Stores;

/// <summary>
/// Keeps the settings as a JSON file at the path the resolver gives.
/// </summary>
/// <typeparam name="T">The settings type being managed.</typeparam>
public class JsonSettingsStore<T> : ISettingsStore<T> where T : class, new()
{
    private static readonly JsonSerializerOptions _serializerOptions = new() { WriteIndented = true };

    private readonly ISettingsPathResolver _pathResolver;

    public JsonSettingsStore(ISettingsPathResolver pathResolver)
    {
        _pathResolver = pathResolver ?? throw new ArgumentNullException(nameof(pathResolver));
    }

    /// <inheritdoc />
    public T Settings { get; private set; } = new();

    /// <inheritdoc />
    public event Action<T>? SettingsChanged;

    /// <summary>
    /// Loads the file; when it is missing, the defaults of <typeparamref name="T"/> are written.
    /// </summary>
    public async Task LoadAsync(CancellationToken cancellationToken = default)
    {
        string path = _pathResolver.GetSettingsFilePath();
        if (!File.Exists(path))
        {
            Settings = new T();
            await SaveAsync(cancellationToken);
            // Returning here avoids a second SettingsChanged, since SaveAsync already raised it
            // for the defaults.
            return;
        }

        await using (var stream = File.OpenRead(path))
        {
            // A file holding only JSON null deserializes to null, so the fallback keeps Settings
            // non-null.
            Settings = await JsonSerializer.DeserializeAsync<T>(stream, _serializerOptions, cancellationToken) ?? new T();
        }

        SettingsChanged?.Invoke(Settings);
    }

    /// <inheritdoc />
    public async Task SaveAsync(CancellationToken cancellationToken = default)
    {
        string path = _pathResolver.GetSettingsFilePath();
        // File.Create truncates an existing file, so a shorter document leaves none of the old
        // bytes behind.
        await using (var stream = File.Create(path))
        {
            await JsonSerializer.SerializeAsync(stream, Settings, _serializerOptions, cancellationToken);
        }

        SettingsChanged?.Invoke(Settings);
    }

    /// <inheritdoc />
    public async Task UpdateSettingsAsync(T newSettings, CancellationToken cancellationToken = default)
    {
        Settings = newSettings ?? throw new ArgumentNullException(nameof(newSettings));
        await SaveAsync(cancellationToken);
    }
}
