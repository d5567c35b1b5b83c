/*
 * Defines the event payload for a change of the active tour step, which carries the step, its
 * zero-based position and the step count, and the record describing one step, whose title and
 * content are supplied as delegates rather than fixed strings.
 */
using Microsoft.UI.Xaml.Controls;

namespace RenneLin.Desktop.UI.Views.Shipment.Tour.Models;

/// <summary>
/// Event-Args für Änderungen des aktiven Tour-Steps.
/// </summary>
public sealed class TourStepChangedEventArgs : EventArgs
{
    public TourStepChangedEventArgs(TourStepModel step, int index, int totalSteps)
    {
        Step = step;
        Index = index;
        TotalSteps = totalSteps;
    }

    public TourStepModel Step { get; }
    public int Index { get; }
    public int TotalSteps { get; }
    public bool IsFirstStep => Index == 0;
    /// <summary>
    /// With TotalSteps 5, only Index 4 is last; with TotalSteps 1 the single step is both first and
    /// last.
    /// </summary>
    public bool IsLastStep => Index == TotalSteps - 1;
}

/// <summary>
/// Repräsentiert einen einzelnen Schritt der geführten Tour.
/// </summary>
public record TourStepModel(
    string Id,
    string TargetPage,
    string TargetElementName,
    Func<string> TitleProvider,
    Func<string> ContentProvider,
    string IconGlyph,
    TeachingTipPlacementMode PreferredPlacement = TeachingTipPlacementMode.Auto,
    IReadOnlyList<string>? FallbackElementNames = null,
    TourDemoState RequiredDemoState = TourDemoState.None
);
