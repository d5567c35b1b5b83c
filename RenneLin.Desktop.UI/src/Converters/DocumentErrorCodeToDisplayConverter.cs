using Microsoft.UI.Xaml.Data;
using RenneLin.Desktop.I18n.States;

namespace RenneLin.Desktop.UI.Converters;

/// <summary>The text of a document's error code.</summary>
public sealed class DocumentErrorCodeToDisplayConverter : IValueConverter
{
    /// <summary>
    /// Empty for no code and for a code without a text, so callers can show their general hint
    /// instead of a raw code.
    /// </summary>
    public static string Translate(string errorCode) =>
        CodeTexts.Find(DocumentStates.ResourceManager, errorCode) ?? string.Empty;

    public object Convert(object value, Type targetType, object parameter, string language) =>
        Translate(value as string);

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotSupportedException();
}
