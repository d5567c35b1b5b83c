using System.Reflection;

using Valdafen.Utilities.I18n.Messages.Errors;

namespace Valdafen.Utilities.Extensions;

/// <summary>
///     Provides extension methods for <see cref="Assembly" /> instances.
/// </summary>
public static class AssemblyExtensions {
    /// <summary>
    ///     Returns the company name of the assembly.
    ///     Returns "Contoso Ltd" if AssemblyCompanyAttribute is not found.
    /// </summary>
    /// <param name="assembly">The assembly to get the company name from.</param>
    /// <returns>The company name of the assembly or a fallback value of "Contoso Ltd".</returns>
    public static string GetCompany(this Assembly assembly) {
        // Attempt to get the company name from AssemblyCompanyAttribute
        string? company = assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company;

        // If not found, attempt to get it from AssemblyProductAttribute
        company ??= assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "Contoso Ltd";

        // Order of lookup: company attribute, then product attribute, then the fixed fallback; an
        // empty company string is kept as is, since only null falls through.
        return company;
    }

    /// <summary>
    ///     Returns the name of the executing assembly.
    /// </summary>
    /// <param name="assembly">The assembly to get the name from.</param>
    /// <returns>The name of the executing assembly.</returns>
    /// <exception cref="InvalidOperationException">Thrown when the assembly name cannot be retrieved.</exception>
    public static string GetAssemblyName(this Assembly assembly) {
        // Attempt to get the assembly name, throw exception if it's null
        return assembly.GetName().Name ?? throw new InvalidOperationException(Errors.AssemblyNameNotFound);
    }
}
