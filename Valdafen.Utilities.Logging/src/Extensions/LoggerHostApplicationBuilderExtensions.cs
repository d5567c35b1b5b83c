/*
 * Builds a Serilog logger through LoggerConfigurationProvider, stores it in the static Log.Logger
 * and registers it with the host's services. When Logging:EnableElasticLogging allows it, the same
 * configuration also starts the Elastic APM agent with the broad subscriber set. The first
 * overload takes an outside configuration and merges it into the builder. The second reads the
 * builder's own configuration.
 */
using Elastic.Apm.Extensions.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Valdafen.Utilities.Logging.Extensions;
using Serilog;

namespace Valdafen.Utilities.Logging.Extensions;

public static class LoggerHostApplicationBuilderExtensions
{
    /// <summary>
    /// The logger is created from the passed configuration before that configuration is merged into
    /// builder.Configuration, so Log.Logger is already set when this method returns.
    /// </summary>
    public static void AddValdafenLogger(this IHostApplicationBuilder builder, IConfiguration configuration)
    {
        Log.Logger = new LoggerConfigurationProvider(configuration).GetLoggerConfiguration().CreateLogger();

        builder.Configuration.AddConfiguration(configuration);
        builder.Services.AddSerilog(Log.Logger);

        if (IsElasticLoggingEnabled(configuration))
        {
            ElasticApmSubscribers.SetupAgent(configuration);
        }
    }

    public static void AddValdafenLogger(this IHostApplicationBuilder builder)
    {
        Log.Logger = new LoggerConfigurationProvider(builder.Configuration).GetLoggerConfiguration().CreateLogger();

        builder.Services.AddSerilog(Log.Logger);

        if (IsElasticLoggingEnabled(builder.Configuration))
        {
            ElasticApmSubscribers.SetupAgent(builder.Configuration);
        }
    }

    /// <summary>
    /// A missing or empty key counts as enabled. "true" in any letter case enables it, while
    /// "false" or an unparsable value such as "yes" disables it.
    /// </summary>
    private static bool IsElasticLoggingEnabled(IConfiguration configuration)
    {
        var isEnabled = configuration["Logging:EnableElasticLogging"];

        if (string.IsNullOrEmpty(isEnabled))
        {
            return true;
        }

        return bool.TryParse(isEnabled, out var result) && result;
    }
}
