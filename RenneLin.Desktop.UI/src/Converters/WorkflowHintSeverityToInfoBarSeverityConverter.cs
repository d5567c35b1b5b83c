/*
 * Maps a WorkflowHintSeverity onto the WinUI InfoBar's own severity, so a bound hint sets the
 * InfoBar's look.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums;

namespace RenneLin.Desktop.UI.Converters;

/// <summary>The InfoBar severity of a workflow hint; anything unknown is informational.</summary>
public sealed class WorkflowHintSeverityToInfoBarSeverityConverter : IValueConverter
{
    /// <summary>
    /// Matching runs on the boxed value, so null or a value of another type reaches the default arm
    /// instead of failing a cast.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, string language) => value switch
    {
        WorkflowHintSeverity.Success => InfoBarSeverity.Success,
        WorkflowHintSeverity.Warning => InfoBarSeverity.Warning,
        WorkflowHintSeverity.Error => InfoBarSeverity.Error,
        _ => InfoBarSeverity.Informational,
    };

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotSupportedException();
}
