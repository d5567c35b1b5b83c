/*
 * A one-way binding converter that turns a boolean into a brush looked up by key in the running
 * application's resources.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace RenneLin.Desktop.UI.Converters;

/// <summary>The theme's accent brush for true, the strong stroke brush otherwise.</summary>
public sealed class BoolToAccentBrushConverter : IValueConverter
{
    /// <summary>
    /// Only a boxed true matches the pattern, so false, null or any non-boolean value gets the
    /// stroke brush.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, string language) =>
        Application.Current.Resources[value is true ? "AccentFillColorDefaultBrush" : "ControlStrongStrokeColorDefaultBrush"];

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotSupportedException();
}
