/*
 * Stores whether the guided tour was finished, together with a tour version, in a small JSON file
 * under the user's local application data folder. A missing, unreadable or null file reads as not
 * completed, and so does a completion saved with a version below CurrentTourVersion, so raising
 * the constant shows the tour again. Load and save swallow every exception, so neither throws to
 * the caller.
 */
using System.IO;
using System.Text.Json;

namespace RenneLin.Desktop.UI.Views.Shipment.Tour.Provider;

/// <summary>
/// Liest und speichert den Abschlussstatus der geführten Tour.
/// </summary>
public class TourStateProvider
{
    public const int CurrentTourVersion = 2;

    private readonly string _settingsFilePath;

    public TourStateProvider()
    {
        string appDataPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "RenneLin.Desktop"
        );
        // Creating the folder here lets SaveState write without checking for it; this call is not
        // guarded, so a failure throws from the constructor.
        Directory.CreateDirectory(appDataPath);
        _settingsFilePath = Path.Combine(appDataPath, "tour-state.json");
    }

    /// <summary>
    /// Prüft ob die Tour abgeschlossen wurde.
    /// </summary>
    public bool IsTourCompleted()
    {
        var state = LoadState();
        // {Completed: true, Version: 2} gives true; Version 1, or the default state (false, 0),
        // gives false.
        return state.Completed && state.Version >= CurrentTourVersion;
    }

    /// <summary>
    /// Markiert die Tour als abgeschlossen.
    /// </summary>
    public void MarkTourCompleted()
    {
        SaveState(new TourState { Completed = true, Version = CurrentTourVersion });
    }

    /// <summary>
    /// Setzt die Tour-Historie zurück.
    /// </summary>
    public void ResetTour()
    {
        // Writes an explicit not-completed record instead of deleting the file.
        SaveState(new TourState { Completed = false, Version = CurrentTourVersion });
    }

    private TourState LoadState()
    {
        try
        {
            if (File.Exists(_settingsFilePath))
            {
                var json = File.ReadAllText(_settingsFilePath);
                // The JSON literal null deserializes to null and falls back to the default state;
                // malformed JSON throws and is caught below.
                return JsonSerializer.Deserialize<TourState>(json) ?? new TourState();
            }
        }
        catch { }

        return new TourState();
    }

    private void SaveState(TourState state)
    {
        try
        {
            var json = JsonSerializer.Serialize(state);
            File.WriteAllText(_settingsFilePath, json);
        }
        catch { }
    }

    private record TourState
    {
        public bool Completed { get; init; }
        public int Version { get; init; }
    }
}
