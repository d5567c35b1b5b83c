/*
 * Turns a PeriodFilter value, such as an entry of ViewStateModel.PeriodFilterOptions, into its
 * display text, in one direction only.
 */
using Microsoft.UI.Xaml.Data;
using RenneLin.Desktop.Views.Shipment.Modules.Overview.Models;

namespace RenneLin.Desktop.UI.Converters;

/// <summary>The text of a period filter option.</summary>
public sealed class PeriodFilterToDisplayConverter : IValueConverter
{
    /// <summary>
    /// The text comes from the filter's ToDisplayString. Null or a value of another type gives an
    /// empty string.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, string language) =>
        value is PeriodFilter filter ? filter.ToDisplayString() : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotSupportedException();
}
