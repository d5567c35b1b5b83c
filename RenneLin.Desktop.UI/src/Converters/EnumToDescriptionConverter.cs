using System.ComponentModel;
using System.Reflection;
using Microsoft.UI.Xaml.Data;

namespace RenneLin.Desktop.UI.Converters;

/// <summary>The [Description] text of an enum member, or its name when it has none.</summary>
public sealed class EnumToDescriptionConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) =>
        value is Enum member
            ? member.GetType().GetField(member.ToString())?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? member.ToString()
            : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, string language) =>
        throw new NotSupportedException();
}
