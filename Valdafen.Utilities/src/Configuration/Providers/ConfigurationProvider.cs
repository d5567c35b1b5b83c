using Microsoft.Extensions.Configuration;

namespace Valdafen.Utilities.Configuration.Providers;

/// <summary>
/// Gives shared code access to the program's configuration, where the keys named in
/// <see cref="Valdafen.Utilities.Enums.ConfigurationKeys"/> (for example "Elastic.Logs.Url") are read.
/// </summary>
public static class ConfigurationProvider
{
    /// <summary>
    /// The program sets its configuration here at start. Until then it is empty, so every key reads
    /// as missing.
    /// </summary>
    public static IConfiguration Instance { get; set; } = new ConfigurationBuilder().Build();
}
