using Microsoft.UI.Xaml.Data;
using RenneLin.Desktop.I18n.States;

namespace RenneLin.Desktop.UI.Converters;

/// <summary>The text of a job state code; a code without a text is shown as it is.</summary>
public sealed class JobStateToDisplayConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) =>
        CodeTexts.Find(JobStates.ResourceManager, value as string) ?? value as string ?? string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotSupportedException();
}
