/*
 * Does the same for the older IHostBuilder API: it builds a Serilog logger, sets Log.Logger, makes
 * Serilog the host's only logging provider and, if enabled, starts the Elastic APM agent. The
 * overload that takes a configuration creates the logger right away and registers callbacks to
 * merge that configuration and configure services. The overload without one waits until the host
 * runs its ConfigureServices callbacks and then uses the host's app configuration.
 */
using Elastic.Apm.Extensions.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Valdafen.Utilities.Logging.Extensions;
using Serilog;

namespace Valdafen.Utilities.Logging.Extensions;

public static class LoggerHostBuilderExtensions
{
    public static IHostBuilder AddValdafenLogger(this IHostBuilder builder, IConfiguration configuration)
    {
        var provider = new LoggerConfigurationProvider(configuration);
        var logger = provider.GetLoggerConfiguration().CreateLogger();

        Log.Logger = logger;

        // Both callbacks run only when the host is built, so the APM agent starts then and not
        // here. The logger, however, already exists.
        return builder.ConfigureAppConfiguration((_, configurationBuilder) => { configurationBuilder.AddConfiguration(configuration); })
            .ConfigureServices((_, services) =>
            {
                services.AddLogging(loggingBuilder =>
                {
                    // ClearProviders removes every provider registered earlier, so log output goes
                    // only through the Serilog logger.
                    loggingBuilder.ClearProviders();
                    loggingBuilder.AddSerilog(logger);
                });

                if (IsElasticLoggingEnabled(configuration))
                {
                    ElasticApmSubscribers.SetupAgent(configuration);
                }
            });
    }

    /// <summary>
    /// Logger creation is deferred into the callback so that context.Configuration already contains
    /// the host's app configuration sources.
    /// </summary>
    public static IHostBuilder AddValdafenLogger(this IHostBuilder builder)
    {
        return builder.ConfigureServices((context, services) =>
        {
            var provider = new LoggerConfigurationProvider(context.Configuration);
            var logger = provider.GetLoggerConfiguration().CreateLogger();

            Log.Logger = logger;

            services.AddLogging(loggingBuilder =>
            {
                loggingBuilder.ClearProviders();
                loggingBuilder.AddSerilog(logger);
            });

            if (IsElasticLoggingEnabled(context.Configuration))
            {
                ElasticApmSubscribers.SetupAgent(context.Configuration);
            }
        });
    }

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
