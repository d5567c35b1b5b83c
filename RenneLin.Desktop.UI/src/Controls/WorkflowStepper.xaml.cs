using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using RenneLin.Desktop.I18n.Labels;

namespace RenneLin.Desktop.UI.Controls;

/// <summary>
/// A four-step journey indicator (UPLOAD → PROCESSING → REVIEW → SUBMIT). The current and completed steps fill
/// in the success color and the current step also gets a ring; upcoming steps are muted. The step colors ride
/// the theme resource lookup and are re-applied when the actual theme changes.
/// </summary>
public sealed partial class WorkflowStepper : UserControl
{
    private const int StepCount = 4;

    private readonly Border[] _dots;
    private readonly Border[] _rings;
    private readonly TextBlock[] _texts;
    private readonly Border[] _lines;

    /// <summary>Identifies the <see cref="CurrentStep"/> dependency property — the zero-based active step.</summary>
    public static readonly DependencyProperty CurrentStepProperty =
        DependencyProperty.Register(nameof(CurrentStep), typeof(int), typeof(WorkflowStepper),
            new PropertyMetadata(0, OnCurrentStepChanged));

    /// <summary>
    /// A transparent brush hides the ring while its 2px thickness still reserves space, so the step
    /// size stays the same.
    /// </summary>
    private static readonly SolidColorBrush NoRing = new(Colors.Transparent);

    public WorkflowStepper()
    {
        InitializeComponent();
        // Array order must match step index; _lines holds StepCount - 1 connectors, where line i
        // joins step i to step i + 1. With current 2, Line0 and Line1 are accent.
        _dots = [Step0Dot, Step1Dot, Step2Dot, Step3Dot];
        _rings = [Step0Ring, Step1Ring, Step2Ring, Step3Ring];
        _texts = [Step0Text, Step1Text, Step2Text, Step3Text];
        _lines = [Line0, Line1, Line2];
        // Brushes are looked up on each call rather than bound, so they are reapplied on load and
        // again whenever the theme changes.
        Loaded += (_, _) => ApplyStepVisuals();
        ActualThemeChanged += (_, _) => ApplyStepVisuals();
    }

    /// <summary>The zero-based active step (0 = UPLOAD). Rendered clamped to [0, 3].</summary>
    public int CurrentStep
    {
        get => (int)GetValue(CurrentStepProperty);
        set => SetValue(CurrentStepProperty, value);
    }

    private static void OnCurrentStepChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((WorkflowStepper)d).ApplyStepVisuals();

    private void ApplyStepVisuals()
    {
        var accent = ResolveBrush("SystemFillColorSuccessBrush");
        var disabled = ResolveBrush("ControlStrongFillColorDisabledBrush");
        var textSecondary = ResolveBrush("TextFillColorDisabledBrush");
        var textPrimary = ResolveBrush("TextFillColorPrimaryBrush");
        var divider = ResolveBrush("DividerStrokeColorDefaultBrush");

        // Out-of-range values are drawn rather than rejected: 7 shows SUBMIT active with all three
        // lines in accent, and -2 shows UPLOAD active. The screen-reader name uses this clamped
        // value too.
        var current = Math.Clamp(CurrentStep, 0, StepCount - 1);

        for (var i = 0; i < StepCount; i++)
        {
            var completed = i < current;
            var active = i == current;

            // Dot fills
            _dots[i].Background = completed || active ? accent : disabled;
            // Outer focus ring (only the active step)
            _rings[i].BorderBrush = active ? accent : NoRing;
            // Caption emphasis
            _texts[i].Foreground = active ? accent : completed ? textPrimary : textSecondary;
            _texts[i].FontWeight = active ? FontWeights.SemiBold : FontWeights.Normal;
        }

        // Connector lines: completed up to current render in accent; the remaining segments stay muted.
        for (var i = 0; i < _lines.Length; i++)
            _lines[i].Background = i < current ? accent : divider;

        // Accessible name describes the active step for screen readers.
        AutomationProperties.SetName(this, current switch
        {
            0 => Labels.WorkflowStepUpload,
            1 => Labels.WorkflowStepProcessing,
            2 => Labels.WorkflowStepReview,
            _ => Labels.WorkflowStepSubmit,
        });
    }

    /// <summary>
    /// Returns null when the key is absent or its value is not a Brush.
    /// </summary>
    private static Brush? ResolveBrush(string themeResourceKey)
        => Application.Current.Resources.TryGetValue(themeResourceKey, out var o) ? o as Brush : null;
}
