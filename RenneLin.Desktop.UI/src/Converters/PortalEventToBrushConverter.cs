using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace RenneLin.Desktop.UI.Converters;

/// <summary>
/// The status dot of a document's last portal event: critical when the letter came back or could
/// not be delivered (the events JobOverviewModel.HasSentBackDocument checks), neutral without an
/// event, success otherwise.
/// </summary>
public sealed class PortalEventToBrushConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) =>
        Application.Current.Resources[(value as string) switch
        {
            null or "" => "SystemFillColorNeutralBrush",
            "DOCUMENT_SENT_BACK" or "DOCUMENT_SENT_NOT_DELIVERED_NOTIFICATION" => "SystemFillColorCriticalBrush",
            _ => "SystemFillColorSuccessBrush",
        }];

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotSupportedException();
}
