/*
 * Mirrors BoolToVisibilityConverter for bindings that hide an element while a flag is set, in one
 * direction only.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace RenneLin.Desktop.UI.Converters;

/// <summary>Collapsed for true; anything else is visible.</summary>
public sealed class InvertedBoolToVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) =>
        value is true ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>
    /// Throws on any two-way binding that writes back.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotSupportedException();
}
