/*
 * Works out the application's environment mode, either from an explicit setting or from marker
 * files beside the executable, and exposes it per instance and as a process-wide cached value. The
 * constructor resolves the mode immediately and stores its configuration in a static field, which
 * the static CurrentMode getter later uses to build its own provider on first access. An explicit
 * value from the command line or configuration is used first; only when none is set does the code
 * look for one file per mode in the application directory.
 */
using System.Reflection;
using Microsoft.Extensions.Configuration;
using Valdafen.Utilities.Environment.Enums;
using Valdafen.Utilities.Extensions;
using Valdafen.Utilities.I18n.Messages.Errors;

namespace Valdafen.Utilities.Environment.Providers;

public class EnvironmentModeProvider
{
    #region Fields

    private readonly IConfiguration _configuration;

    private static IConfiguration? _staticConfiguration;
    private static EnvironmentMode? _staticMode;

    /// <summary>
    /// Set once in the constructor and never changed afterwards.
    /// </summary>
    public readonly EnvironmentMode Mode = EnvironmentMode.Unknown;

    #endregion

    public EnvironmentModeProvider(IConfiguration configuration)
    {
        _configuration = configuration;

        Mode = DetermineEnvironmentMode();

        // Assigned after the mode is resolved, so each new instance replaces the configuration
        // that CurrentMode will use if it has not cached a mode yet.
        _staticConfiguration = _configuration;
    }

    private EnvironmentMode DetermineEnvironmentMode()
    {
        try
        {
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            ArgumentNullException.ThrowIfNull(assembly);

            var availableConfigurations = new List<EnvironmentMode>();
            var definedEnvironmentMode = TryReadDefinedEnvironmentMode();

            // An explicit value skips the file scan entirely, so stray mode files are ignored
            // whenever a mode is defined.
            if (!string.IsNullOrEmpty(definedEnvironmentMode))
            {
                availableConfigurations.Add(ConvertToEnvironmentMode(definedEnvironmentMode));
            }
            else
            {
                // Every enum value, Unknown included, is tried by looking for a file named after
                // its description string.
                foreach (EnvironmentMode environmentMode in Enum.GetValues(typeof(EnvironmentMode)))
                {
                    if (TryFindEnvironmentFile(assembly, environmentMode.GetDescription()))
                    {
                        availableConfigurations.Add(environmentMode);
                    }
                }
            }

            // For example, with files for both Devel and Live present, this throws with
            // "Devel,Live" in the message.
            if (availableConfigurations.Count > 1)
            {
                throw new InvalidOperationException(string.Format(Errors.MutlipleProgramModeFilesFound, string.Join(',', availableConfigurations)));
            }

            if (availableConfigurations.Count == 1)
            {
                // A known mode together with any *.ver file in the application directory is
                // rejected. An unrecognised explicit value becomes Unknown and skips this check.
                if (availableConfigurations[0] != EnvironmentMode.Unknown && new DirectoryInfo(GetApplicationDirectory()).GetFiles("*.ver").Any())
                {
                    throw new InvalidOperationException(Errors.ProgramModeAndVersionFileFound);
                }

                return availableConfigurations[0];
            }

            return EnvironmentMode.Unknown;
        }
        catch (Exception)
        {
            throw;
        }
    }

    #region Helpers

    private string TryReadDefinedEnvironmentMode()
    {
        string environmentMode = string.Empty;

        foreach (string arg in System.Environment.GetCommandLineArgs())
        {
            // Every matching argument overwrites the previous one, so the last one wins. For
            // example, "-bunnyhop:Test" yields "test".
            if (arg.StartsWith("-bunnyhop:", StringComparison.InvariantCultureIgnoreCase))
            {
                environmentMode = arg.Remove(0, "-bunnyhop:".Length).ToLower();
            }
        }

        // Configuration is only consulted when the command line gave no value. The three keys are
        // tried in order until one is non-empty.
        if (_configuration != null && string.IsNullOrEmpty(environmentMode))
        {
            // 1) in appsettings.json!
            environmentMode = _configuration["Programm-Mode"];

            // 2) in ASP.NET Core launchSettings.json!
            if (string.IsNullOrEmpty(environmentMode))
            {
                environmentMode = _configuration["ASPNETCORE_ENVIRONMENT"];
            }

            // 3) in environment variables!
            if (string.IsNullOrEmpty(environmentMode))
            {
                environmentMode = _configuration["ENVIRONMENT"];
            }
        }

        return environmentMode;
    }

    private static EnvironmentMode ConvertToEnvironmentMode(string environmentMode)
    {
        // Comparisons ignore case, and any other text maps to Unknown.
        if (environmentMode.Equals(EnvironmentMode.Devel.GetDescription(), StringComparison.InvariantCultureIgnoreCase))
        {
            return EnvironmentMode.Devel;
        }
        if (environmentMode.Equals(EnvironmentMode.Test.GetDescription(), StringComparison.InvariantCultureIgnoreCase))
        {
            return EnvironmentMode.Test;
        }
        if (environmentMode.Equals(EnvironmentMode.Live.GetDescription(), StringComparison.InvariantCultureIgnoreCase))
        {
            return EnvironmentMode.Live;
        }

        return EnvironmentMode.Unknown;
    }

    private static bool TryFindEnvironmentFile(Assembly assembly, string filename)
    {
        return File.Exists(Path.Combine(GetApplicationDirectory(), filename));
    }

    private static string GetApplicationDirectory()
    {
        string? processPath = System.Environment.ProcessPath;
        if (!string.IsNullOrEmpty(processPath))
        {
            // When the app is started through the dotnet host, the process path points at that
            // host, so the app's base directory is used instead.
            if (string.Equals(Path.GetFileNameWithoutExtension(processPath), "dotnet", StringComparison.OrdinalIgnoreCase))
            {
                return AppContext.BaseDirectory;
            }

            string? executableDirectory = Path.GetDirectoryName(processPath);
            if (!string.IsNullOrEmpty(executableDirectory))
            {
                return executableDirectory;
            }
        }

        return AppContext.BaseDirectory;
    }

    #endregion

    #region Statics

    public static EnvironmentMode CurrentMode
    {
        get
        {
            // Resolved at most once per process. Later SetConfiguration calls do not change a mode
            // that is already cached.
            if (!_staticMode.HasValue)
            {
                _staticMode = new EnvironmentModeProvider(_staticConfiguration!).DetermineEnvironmentMode();
            }

            return _staticMode.Value;
        }
    }

    /// <summary>
    /// This has to be called, or an instance has to be constructed, before the first CurrentMode
    /// read for that read to see a configuration.
    /// </summary>
    public static void SetConfiguration(IConfiguration configuration)
    {
        _staticConfiguration = configuration;
    }

    #endregion
}
