using System.Resources;

namespace RenneLin.Desktop.UI.Converters;

/// <summary>
/// Display texts of the service's codes: a code such as "USER_WAIT_FOR_SHOPPING" is found in the
/// resources under its PascalCase name "UserWaitForShopping".
/// </summary>
internal static class CodeTexts
{
    /// <summary>Null for an empty code and for a code the resources do not name.</summary>
    public static string Find(ResourceManager resources, string code)
    {
        if (string.IsNullOrWhiteSpace(code))
        {
            return null;
        }

        var name = string.Concat(code.Split('_', StringSplitOptions.RemoveEmptyEntries)
            .Select(part => char.ToUpperInvariant(part[0]) + part[1..].ToLowerInvariant()));
        return resources.GetString(name);
    }
}
