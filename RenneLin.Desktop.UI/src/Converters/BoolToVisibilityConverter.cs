/*
 * Turns a bound value into a Visibility for XAML bindings, in one direction only.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace RenneLin.Desktop.UI.Converters;

/// <summary>Visible for true; anything else collapses.</summary>
public sealed class BoolToVisibilityConverter : IValueConverter
{
    /// <summary>
    /// The pattern `is true` matches only a boxed true, so null needs no check of its own.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, string language) =>
        value is true ? Visibility.Visible : Visibility.Collapsed;

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotSupportedException();
}
