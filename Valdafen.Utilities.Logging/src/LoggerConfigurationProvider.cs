/*
 * Assembles and caches a Serilog LoggerConfiguration and, through Setup, starts the Elastic APM
 * agent. GetLoggerConfiguration resolves the application name and then, if Elastic logging is
 * enabled, writes APM and sink defaults into the shared IConfiguration. It does this before
 * BuildLoggerConfiguration reads those keys to add the file, Elasticsearch and console sinks.
 * Events that fail to reach Elasticsearch, and Serilog's internal errors, go to a daily fallback
 * file under the Logs directory. The static _debugEnabled flag is set during each build and read
 * by a static filter.
 */
using Elastic.Apm;
using Elastic.Apm.DiagnosticSource;
using Elastic.Apm.Elasticsearch;
using Elastic.Apm.SerilogEnricher;
using Microsoft.Extensions.Configuration;
using Valdafen.Utilities.Configuration.Providers;
using Valdafen.Utilities.Environment.Providers;
using Valdafen.Utilities.Logging.Configuration;
using Serilog;
using Serilog.Debugging;
using Serilog.Events;
using Serilog.Exceptions;
using Serilog.Sinks.Elasticsearch;
using System.Reflection;
using ConfigurationProvider = Valdafen.Utilities.Configuration.Providers.ConfigurationProvider;

namespace Valdafen.Utilities.Logging;

public sealed class LoggerConfigurationProvider
{
    #region [ Fields ]

    /// <summary>
    /// Written to ElasticApm:LogLevel only when that key is empty or missing.
    /// </summary>
    private const string DefaultApmLogLevel = "Error";

    /// <summary>
    /// Because this flag is static, the value from the most recent build by any instance applies to
    /// the filters of every logger built here.
    /// </summary>
    private static bool _debugEnabled;

    private readonly IConfiguration _configuration;

    private readonly EnvironmentModeProvider _environmentModeProvider;

    /// <summary>
    /// Stays empty until GetLoggerConfiguration resolves it. It then names the log files, the APM
    /// service and the Elasticsearch index.
    /// </summary>
    private string _applicationName = string.Empty;

    #endregion [ Fields ]

    #region [ Constructors ]

    public LoggerConfigurationProvider(IConfiguration configuration)
    {
        _configuration = configuration;
        // Its Mode decides whether the "Production" or the "Development" label is written to APM
        // and to log events.
        _environmentModeProvider = new EnvironmentModeProvider(configuration);
    }

    #endregion [ Constructors ]

    #region [ Properties ]

    /// <summary>
    /// Recomputed on each access as a Logs folder below the application's base directory.
    /// </summary>
    private string _logDirectory => Path.Combine(AppContext.BaseDirectory, "Logs");

    /// <summary>
    /// Cache for the built configuration. After the first build, later calls return the same object
    /// and ignore any changes to the configuration.
    /// </summary>
    private LoggerConfiguration? _loggerConfiguration { get; set; }

    #endregion [ Properties ]

    #region [ Methods ]

    /// <summary>
    /// Log.Logger is assigned before SetupAgent runs, so an error while setting up the agent is
    /// logged through this new logger.
    /// </summary>
    public void Setup()
    {
        Log.Logger = GetLoggerConfiguration().CreateLogger();

        if (IsElasticLoggingEnabled(_configuration))
        {
            SetupAgent();
        }
    }

    /// <summary>
    /// Returns early if the agent is already configured, for example by the host extensions.
    /// Otherwise it subscribes only the HTTP and Elasticsearch subscribers, and any exception is
    /// logged instead of thrown.
    /// </summary>
    private void SetupAgent()
    {
        try
        {
            if (Agent.IsConfigured)
            {
                return;
            }

            var configurationReader = new ElasticConfigurationReader(_configuration);
            Agent.Setup(new AgentComponents(configurationReader: configurationReader));
            Agent.Subscribe(
                new HttpDiagnosticsSubscriber(),
                new ElasticsearchDiagnosticsSubscriber());
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error while setting up Elastic APM Agent");
        }
    }

    /// <summary>
    /// ConfigureElastic must run before BuildLoggerConfiguration, because the Elasticsearch sink
    /// options read the ElasticConfiguration:Uri and ElasticApm keys that it fills in.
    /// </summary>
    public LoggerConfiguration GetLoggerConfiguration()
    {
        if (_loggerConfiguration is null)
        {
            if (string.IsNullOrEmpty(_applicationName))
            {
                _applicationName = TryReadApplicationName(_configuration);
            }

            if (IsElasticLoggingEnabled(_configuration))
            {
                ConfigureElastic(_configuration);
            }

            _loggerConfiguration = BuildLoggerConfiguration(_configuration);
        }

        // Runs on every call, including cached ones, and sends Serilog's internal error messages
        // to the fallback file.
        SelfLog.Enable(LoggingFallback);

        return _loggerConfiguration;
    }

    private bool IsElasticLoggingEnabled(IConfiguration configuration)
    {
        var isEnabled = configuration["Logging:EnableElasticLogging"];

        if (string.IsNullOrEmpty(isEnabled))
        {
            return true;
        }

        return bool.TryParse(isEnabled, out var result) && result;
    }

    /// <summary>
    /// Writes into the passed IConfiguration through its indexer, so later readers of the same
    /// object see these defaults.
    /// </summary>
    private void ConfigureElastic(IConfiguration configuration)
    {
        ArgumentNullException.ThrowIfNull(new ConfigurationBuilder().AddConfiguration(configuration), "configBuilder");

        // These defaults are written only when the whole ElasticApm section is absent. If that
        // section holds even one key, such as ServerUrl alone, then no service name, version or
        // environment is set here.
        if (!configuration.GetSection("ElasticApm").Exists())
        {
            // Throws ArgumentNullException when there is no entry assembly or it has no version.
            configuration["ElasticApm:ServiceVersion"] = TryReadApplicationVersion();
            configuration["ElasticApm:ServiceName"] = _applicationName;
            configuration["ElasticApm:Environment"] = _environmentModeProvider.Mode is Environment.Enums.EnvironmentMode.Live ? "Production" : "Development";

            configuration["ElasticApm:MetricsIntervalInMilliseconds"] = "0";
            configuration["ElasticApm:CentralConfig"] = "false";
            // A comma-separated list of wildcard URL patterns.
            configuration["ElasticApm:TransactionIgnoreUrls"] = "/swagger*,/_vs*,/_framework*";
        }

        // Fall back to the configuration database when ElasticApm:ServerUrl is not configured.
        // Otherwise the agent would fall back to http://127.0.0.1:8200.
        if (string.IsNullOrWhiteSpace(configuration["ElasticApm:ServerUrl"]))
        {
            var configuredApmUrl = ConfigurationProvider.Instance["Elastic.Apm.Url"];
            if (!string.IsNullOrWhiteSpace(configuredApmUrl))
            {
                configuration["ElasticApm:ServerUrl"] = configuredApmUrl;
            }
        }

        if (string.IsNullOrWhiteSpace(configuration["ElasticConfiguration:Uri"]))
        {
            var configuredLogsUrl = ConfigurationProvider.Instance["Elastic.Logs.Url"];
            if (!string.IsNullOrWhiteSpace(configuredLogsUrl))
            {
                configuration["ElasticConfiguration:Uri"] = configuredLogsUrl;
            }
        }

        if (string.IsNullOrWhiteSpace(configuration["ElasticApm:LogLevel"]))
        {
            configuration["ElasticApm:LogLevel"] = DefaultApmLogLevel;
        }

        // Checked again after the database fallback. If there is still no url, the agent is
        // switched off and the situation is reported once per build.
        if (string.IsNullOrWhiteSpace(configuration["ElasticApm:ServerUrl"]))
        {
            configuration["ElasticApm:Enabled"] = "false";
            configuration["ElasticApm:Recording"] = "false";

            ReportApmWithoutServerUrl();
        }
    }

    /// <summary>
    /// Writes the message to standard error and also to the fallback file, since either one may be
    /// unavailable.
    /// </summary>
    private void ReportApmWithoutServerUrl()
    {
        var message = "Elastic APM is disabled: no server url was resolved from '" +
                      "ElasticApm:ServerUrl" + "' or from the configuration database key '" +
                      "Elastic.Apm.Url" + "'. " +
                      "Without a url the agent would fall back to http://127.0.0.1:8200 and log every rejected batch.";

        Console.Error.WriteLine($"[Valdafen.Utilities.Logging] {message}");
        LoggingFallback(message);
    }

    /// <summary>
    /// The base comes from the Serilog configuration section, followed by enrichers. File sinks are
    /// added only when the directory and both files can be written. The Elasticsearch sink is added
    /// when it is enabled, and the console sink is always added.
    /// </summary>
    private LoggerConfiguration BuildLoggerConfiguration(IConfiguration configuration)
    {
        // Set before any sink is added, so the filters below use this build's level.
        _debugEnabled = IsDebugLevel(configuration);

        var loggerConfiguration = new LoggerConfiguration()
            .ReadFrom.Configuration(configuration)
            .Enrich.FromLogContext()
            .Enrich.WithElasticApmCorrelationInfo()
            .Enrich.WithMachineName()
            .Enrich.WithExceptionDetails();

        // If the directory cannot be created or either file cannot be written, both file sinks are
        // skipped silently. Logging then continues through the Elasticsearch and console sinks
        // only.
        if (TryCreateLogDirectory() && IsLogAndErrorLogWriteable())
        {
            var keepLogInDays = TryReadKeepLogInDays(configuration);

            // Error and Fatal events are excluded here, so each event goes to exactly one of the
            // two files. Elastic diagnostic events are below Warning, so they never reach the
            // error file either. The shared: false setting opens each file without cross-process
            // sharing.
            loggerConfiguration.WriteTo.Logger(logger => logger.Filter.ByIncludingOnly(logEvent =>
                    logEvent.Level != LogEventLevel.Error && logEvent.Level != LogEventLevel.Fatal && !IsElasticDiagnosticEvent(logEvent))
                .WriteTo.File(
                    path: Path.Combine(_logDirectory, _applicationName + ".log"),
                    outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                    rollingInterval: RollingInterval.Day,
                    retainedFileCountLimit: keepLogInDays,
                    shared: false));
            loggerConfiguration.WriteTo.Logger(logger => logger.Filter.ByIncludingOnly(logEvent =>
                    logEvent.Level == LogEventLevel.Error || logEvent.Level == LogEventLevel.Fatal)
                .WriteTo.File(
                    path: Path.Combine(_logDirectory, _applicationName + "-Error.log"),
                    outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                    rollingInterval: RollingInterval.Day,
                    retainedFileCountLimit: keepLogInDays,
                    shared: false));
        }

        if (IsElasticLoggingEnabled(configuration))
        {
            loggerConfiguration.WriteTo
                .Elasticsearch(CreateElasticSearchOptions(configuration))
                .Enrich.WithProperty("Environment", _environmentModeProvider.Mode is Environment.Enums.EnvironmentMode.Live ? "Production" : "Development");
        }

        // The console also drops Elastic diagnostic events unless the debug level is set.
        loggerConfiguration.WriteTo.Logger(logger => logger.Filter.ByExcluding(IsElasticDiagnosticEvent)
            .WriteTo.Console(outputTemplate: "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}"));

        return loggerConfiguration;
    }

    /// <summary>
    /// Directory.CreateDirectory also succeeds when the folder already exists.
    /// </summary>
    private bool TryCreateLogDirectory()
    {
        try
        {
            Directory.CreateDirectory(_logDirectory);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// The error log is checked only if the main log is writable, and both must be writable.
    /// </summary>
    private bool IsLogAndErrorLogWriteable()
    {
        var path = Path.Combine(_logDirectory, _applicationName + ".log");
        if (IsFileWriteable(path))
        {
            path = Path.Combine(_logDirectory, _applicationName + "-Error.log");
            return IsFileWriteable(path);
        }

        return false;
    }

    /// <summary>
    /// An existing file is only opened for writing and then kept with its content. A new file gets
    /// a test line and is deleted afterwards. If the file appears between the Exists check and
    /// CreateNew, the exception makes this return false.
    /// </summary>
    private bool IsFileWriteable(string path)
    {
        try
        {
            if (File.Exists(path))
            {
                using FileStream stream = File.Open(path, FileMode.Open, FileAccess.Write);
                return true;
            }
            else
            {
                using var fileStream = new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.Read);
                using var streamWriter = new StreamWriter(fileStream);
                streamWriter.WriteLine("Test-Logzeile");
            }

            File.Delete(path);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// The ApplicationName setting takes precedence. Otherwise the entry assembly's simple name is
    /// used, or its full name when the simple name is empty. This throws when there is no entry
    /// assembly.
    /// </summary>
    private string TryReadApplicationName(IConfiguration configuration)
    {
        var applicationName = configuration["ApplicationName"];
        if (string.IsNullOrEmpty(applicationName))
        {
            var entryAssembly = Assembly.GetEntryAssembly();
            ArgumentNullException.ThrowIfNull(entryAssembly, nameof(entryAssembly));
            applicationName = string.IsNullOrEmpty(entryAssembly.GetName().Name) ? entryAssembly.GetName().FullName : entryAssembly.GetName().Name;
        }

        ArgumentNullException.ThrowIfNull(applicationName, nameof(applicationName));
        return applicationName;
    }

    private string TryReadApplicationVersion()
    {
        var entryAssembly = Assembly.GetEntryAssembly();
        ArgumentNullException.ThrowIfNull(entryAssembly, nameof(entryAssembly));
        var version = entryAssembly.GetName().Version;
        ArgumentNullException.ThrowIfNull(version, nameof(version));
        return version.ToString();
    }

    /// <summary>
    /// A missing or non-numeric value gives 14. Any parsed integer is passed on unchanged. With
    /// daily rolling this is the number of days' files kept per log.
    /// </summary>
    private int TryReadKeepLogInDays(IConfiguration configuration)
    {
        if (int.TryParse(configuration["KeepLogInDays"], out var result))
        {
            return result;
        }

        return 14;
    }

    /// <summary>
    /// Each value is read from the configuration database first. Credentials then fall back to
    /// ElasticApm:Username and ElasticApm:Password, and this throws ArgumentNullException when both
    /// sources are empty. For example, with prefix "app" and application name "My Service",
    /// IndexFormat is "app-My-Service-logs".
    /// </summary>
    private ElasticsearchSinkOptions CreateElasticSearchOptions(IConfiguration configuration)
    {
        var indexPrefix = ConfigurationProvider.Instance["Elastic.Logs.IndexPrefix"];
        if (string.IsNullOrEmpty(indexPrefix))
        {
            indexPrefix = "its-FATALERROR";
        }

        var username = ConfigurationProvider.Instance["Elastic.Logs.User"];
        if (string.IsNullOrEmpty(username))
        {
            username = configuration["ElasticApm:Username"];
            ArgumentNullException.ThrowIfNull(username, nameof(username));
        }

        var password = ConfigurationProvider.Instance["Elastic.Logs.Password"];
        if (string.IsNullOrEmpty(password))
        {
            password = configuration["ElasticApm:Password"];
            ArgumentNullException.ThrowIfNull(password, nameof(password));
        }

        // ElasticConfiguration:Uri, which ConfigureElastic fills from the database key when it is
        // not configured; when neither gives a url, the Uri constructor throws.
        var url = new Uri(configuration["ElasticConfiguration:Uri"]!);

        // A failed batch is written to the failure sink and to SelfLog, which reaches the fallback
        // file through SelfLog.Enable. It also raises FailureCallback, which passes a null
        // exception, so the "Unable to submit" form of the message is used.
        return new ElasticsearchSinkOptions(url)
        {
            IndexFormat = $"{indexPrefix}-{_applicationName.Replace(" ", "-")}-logs",
            AutoRegisterTemplate = true,
            AutoRegisterTemplateVersion = AutoRegisterTemplateVersion.ESv8,
            BatchAction = ElasticOpType.Create,
            ModifyConnectionSettings = c => c
                .DisableAutomaticProxyDetection()
                .BasicAuthentication(username, password),
            FailureCallback = logEvent => LoggingFallback(logEvent, null),
            EmitEventFailure = EmitEventFailureHandling.WriteToFailureSink | EmitEventFailureHandling.WriteToSelfLog | EmitEventFailureHandling.RaiseCallback
        };
    }

    /// <summary>
    /// One file per day, named with today's yyyyMMdd stamp. Write errors are swallowed so that the
    /// fallback can never throw back into Serilog or the sink.
    /// </summary>
    private void LoggingFallback(string logMessage)
    {
        var fallbackFilePath = Path.Combine(_logDirectory, $"Fallback.{DateTime.Today:yyyyMMdd}.log");
        var logLine = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}] {logMessage}{System.Environment.NewLine}";
        try
        {
            File.AppendAllText(fallbackFilePath, logLine);
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// The first non-null setting wins. For example, Serilog:MinimumLevel:Default set to
    /// "Information" gives false even when Logging:LogLevel:Default is "Debug".
    /// </summary>
    private static bool IsDebugLevel(IConfiguration configuration)
    {
        var level = configuration["Serilog:MinimumLevel:Default"]
            ?? configuration["Serilog:MinimumLevel"]
            ?? configuration["Logging:LogLevel:Default"];

        return string.Equals(level, "Debug", StringComparison.OrdinalIgnoreCase)
            || string.Equals(level, "Verbose", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// True only when the debug level is off, the event is below Warning and its template contains
    /// the phrase. So at Debug or Verbose level these events are still written.
    /// </summary>
    private static bool IsElasticDiagnosticEvent(LogEvent logEvent) =>
        !_debugEnabled
        && logEvent.Level < LogEventLevel.Warning
        && logEvent.MessageTemplate.Text.Contains("event from elasticsearch", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// The exception message is used when one is given. Otherwise the rendered event text is used.
    /// </summary>
    private void LoggingFallback(LogEvent logEvent, Exception? ex)
    {
        var logMessage = ex is not null
            ? "Error submitting event to Elasticsearch: " + ex.Message
            : "Unable to submit event to Elasticsearch: " + logEvent.RenderMessage();

        LoggingFallback(logMessage);
    }

    #endregion [ Methods ]
}
