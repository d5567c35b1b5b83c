using Microsoft.Extensions.Configuration;

using Elastic.Apm.Config;
using Elastic.Apm.Helpers;
using Elastic.Apm.Logging;
using IConfiguration = Microsoft.Extensions.Configuration.IConfiguration;

namespace Valdafen.Utilities.Logging.Configuration;

/// <summary>
/// Provides configuration for Elastic APM integration, allowing configuration based on an IConfiguration instance.
/// </summary>
/// <param name="config">The configuration instance to use for retrieving Elastic APM settings.</param>
public class ElasticConfigurationReader(IConfiguration config) : IConfigurationReader
{
    /// <summary>
    /// Every property reads through this field each time it is accessed, and nothing is cached. A
    /// configuration source that reloads is therefore reflected on the next read, and each read
    /// re-parses its value and may allocate a new list, URI or dictionary. All keys are read under
    /// the "ElasticApm" section. The exceptions are ServiceName, which also falls back to the
    /// top-level "ApplicationName" key, and Lookup, which builds its key from the option name.
    /// </summary>
    private readonly IConfiguration _config = config;

    /// <summary>
    /// Gets the API key used for authenticating with Elastic APM services.
    /// </summary>
    /// <remarks>If not explicitly set, the value is retrieved from configuration. The API key is required
    /// for sending telemetry data to Elastic APM. If the API key is missing or invalid, data transmission may
    /// fail.</remarks>
    public string ApiKey => _config["ElasticApm:ApiKey"] ?? "";

    /// <summary>
    /// Gets a list of application namespaces to be monitored or processed by the Elastic APM reader.
    /// </summary>
    public IReadOnlyCollection<string> ApplicationNamespaces => System.Array.Empty<string>();

    /// <summary>
    /// Gets a read-only list of wildcard matchers that specify which objects or items should be attached to the
    /// baggage.
    /// </summary>
    public IReadOnlyList<WildcardMatcher> BaggageToAttach => System.Array.Empty<WildcardMatcher>();

    /// <summary>
    /// Gets a value indicating whether the response body should be captured for all requests to APM.
    /// </summary>
    public string CaptureBody => _config["ElasticApm:CaptureBody"] ?? "off";

    /// <summary>
    /// Gets the list of content types that are eligible for body capture in HTTP transactions.
    /// </summary>
    public List<string> CaptureBodyContentTypes => _config.GetSection("ElasticApm:CaptureBodyContentTypes").Get<List<string>>() ?? new List<string> { "application/x-www-form-urlencoded*", "text/*", "application/json*", "application/xml*" };

    /// <summary>
    /// Gets a value indicating whether HTTP request and response headers are captured.
    /// </summary>
    public bool CaptureHeaders => !bool.TryParse(_config["ElasticApm:CaptureHeaders"], out var value) || value;

    /// <summary>
    /// Gets a value indicating whether central configuration is enabled for the Elastic APM agent.
    /// </summary>
    /// <remarks>When central configuration is enabled, the Elastic APM agent retrieves configuration
    /// settings from a central location. This property returns <see langword="true"/> if the configuration setting
    /// is missing or cannot be parsed as a boolean value.</remarks>
    public bool CentralConfig => !bool.TryParse(_config["ElasticApm:CentralConfig"], out var value) || value;

    /// <summary>
    /// Gets the name of the cloud provider used by Elastic APM, if configured; otherwise, returns "none".
    /// </summary>
    public string CloudProvider => _config["ElasticApm:CloudProvider"] ?? "none";

    /// <summary>
    /// Gets a collection of wildcard matchers representing metrics that should be disabled.
    /// </summary>
    public IReadOnlyList<WildcardMatcher> DisableMetrics => System.Array.Empty<WildcardMatcher>();

    /// <summary>
    /// Gets a value indicating whether the Elastic APM agent is enabled.
    /// </summary>
    /// <remarks>The agent is considered enabled if the configuration value for "Enabled" is missing or
    /// cannot be parsed as a boolean.</remarks>
    public bool Enabled => !bool.TryParse(_config["ElasticApm:Enabled"], out var value) || value;

    /// <summary>
    /// Gets a value indicating whether the OpenTelemetry bridge is enabled for Elastic APM integration.
    /// </summary>
    /// <remarks>If the configuration value is missing or invalid, the bridge is considered enabled by
    /// default.</remarks>
    public bool OpenTelemetryBridgeEnabled => !bool.TryParse(_config["ElasticApm:OpenTelemetryBridgeEnabled"], out var value) || value;

    /// <summary>
    /// Gets the collection of allowed activity sources for the OpenTelemetry bridge.
    /// </summary>
    /// <remarks>If the configuration is missing or empty, the list is empty: Elastic.Apm has no
    /// default for it.</remarks>
    public IReadOnlyList<WildcardMatcher> OpenTelemetryBridgeAllowedActivitySources => ReadWildcardList("ElasticApm:OpenTelemetryBridgeAllowedActivitySources") ?? [];

    /// <summary>
    /// Gets the collection of denied activity sources for OpenTelemetry bridging.
    /// </summary>
    public IReadOnlyList<WildcardMatcher> OpenTelemetryBridgeDeniedActivitySources => ReadWildcardList("ElasticApm:OpenTelemetryBridgeDeniedActivitySources") ?? [];

    /// <summary>
    /// Gets a value indicating whether experimental OpenTelemetry sources are enabled for Elastic APM integration.
    /// </summary>
    /// <remarks>If the configuration value is missing or invalid, experimental sources are disabled.</remarks>
    public bool OpenTelemetryBridgeExperimentalSourcesEnabled => bool.TryParse(_config["ElasticApm:OpenTelemetryBridgeExperimentalSourcesEnabled"], out var value) && value;

    /// <summary>
    /// Gets the environment for the Elastic datasource.
    /// </summary>
    public string Environment => _config["ElasticApm:Environment"] ?? "Development";

    /// <summary>
    /// Gets a collection of excluded namespaces for the Elastic APM reader.
    /// </summary>
    public IReadOnlyCollection<string> ExcludedNamespaces => System.Array.Empty<string>();

    /// <summary>
    /// Gets the minimum duration, in milliseconds, that an exit span must have before it is reported.
    /// </summary>
    public double ExitSpanMinDuration => double.TryParse(_config["ElasticApm:ExitSpanMinDuration"], out double value) ? value : ConfigConsts.DefaultValues.ExitSpanMinDurationInMilliseconds;

    /// <summary>
    /// Gets the interval at which queued events and collected metrics are flushed.
    /// </summary>
    public TimeSpan FlushInterval => TimeSpan.FromMilliseconds(double.TryParse(_config["ElasticApm:FlushIntervalInMilliseconds"], out var value) ? value : ConfigConsts.DefaultValues.FlushIntervalInMilliseconds);

    /// <summary>
    /// Gets the dictionary of global labels that are applied to all metrics, traces, and errors.
    /// </summary>
    public IReadOnlyDictionary<string, string> GlobalLabels => new Dictionary<string, string>();

    /// <summary>
    /// Gets the host name to use for Elastic APM's detected hostname.
    /// </summary>
    public string HostName => _config["ElasticApm:HostName"] ?? "";

    /// <summary>
    /// Gets a list of message queues to be ignored when sending events to APM
    /// </summary>
    public IReadOnlyList<WildcardMatcher> IgnoreMessageQueues => System.Array.Empty<WildcardMatcher>();

    /// <summary>
    /// Gets the minimal log level for logging implemented in the APM Agent.
    /// </summary>
    /// <remarks>Possible values: "Trace", "Debug", "Information", "Warning", "Error", "Critical", "None". Value
    /// is not case sensitive.</remarks>
    public LogLevel LogLevel => Enum.TryParse(_config["ElasticApm:LogLevel"], ignoreCase: true, out LogLevel logLevel) ? logLevel : LogLevel.Error;

    /// <summary>
    /// Gets the maximum number of events that are reported to APM Server in a batch.
    /// </summary>
    public int MaxBatchEventCount => int.TryParse(_config["ElasticApm:MaxBatchEventCount"], out int value) ? value : ConfigConsts.DefaultValues.MaxBatchEventCount;

    /// <summary>
    /// Gets the maximum number of events that are kept in memory in case APM Server is not available.
    /// </summary>
    public int MaxQueueEventCount => int.TryParse(_config["ElasticApm:MaxQueueEventCount"], out int value) ? value : ConfigConsts.DefaultValues.MaxQueueEventCount;

    /// <summary>
    /// Gets the interval at which the agents sends metrics data.
    /// </summary>
    public double MetricsIntervalInMilliseconds => double.TryParse(_config["ElasticApm:MetricsIntervalInMilliseconds"], out double value) ? value : ConfigConsts.DefaultValues.MetricsIntervalInMilliseconds;

    /// <summary>
    /// Gets a value indicating whether the agent records information from the internal endpoint into the current
    /// transaction.
    /// </summary>
    public bool Recording => !bool.TryParse(_config["ElasticApm:Recording"], out var value) || value;

    /// <summary>
    /// Gets a list of field names that APM agent sanitizes.
    /// </summary>
    public IReadOnlyList<WildcardMatcher> SanitizeFieldNames => System.Array.Empty<WildcardMatcher>();

    /// <summary>
    /// Gets the configured secret token used for authentication with Elastic APM endpoints.
    /// </summary>
    public string SecretToken => _config["ElasticApm:SecretToken"] ?? "";

    /// <summary>
    /// Gets the value of the "ServerCert" configuration setting or an empty string if it is not available.
    /// </summary>
    public string ServerCert => _config["ElasticApm:ServerCert"] ?? "";

    /// <summary>
    /// Gets the valid server URL for the service.
    /// </summary>
    public Uri ServerUrl => Uri.TryCreate(_config["ElasticApm:ServerUrl"], UriKind.Absolute, out var url) ? url : ConfigConsts.DefaultValues.ServerUri;

    /// <summary>
    /// Gets the collection of server URIs configured for Elastic APM.
    /// </summary>
    public IReadOnlyList<Uri> ServerUrls => _config.GetSection("ElasticApm:ServerUrls").Get<List<string>>() is { Count: > 0 } urls ? urls.ConvertAll((url) => new Uri(url)) : [ConfigConsts.DefaultValues.ServerUri];

    /// <summary>
    /// Gets a value indicating whether the application should use Windows credentials for authentication.
    /// </summary>
    public bool UseWindowsCredentials => bool.TryParse(_config["ElasticApm:UseWindowsCredentials"], out var value) && value;

    /// <summary>
    /// Gets the service name to be used. The name must conform to the service naming pattern.
    /// </summary>
    /// <remarks>Always specify this name when you run multiple services that send data to the same APM Server.</remarks>
    public string ServiceName => _config["ElasticApm:ServiceName"] ?? _config["ApplicationName"] ?? System.Reflection.Assembly.GetEntryAssembly()?.GetName()?.Name ?? "UnknownService";

    /// <summary>
    /// Gets the unique name of the service node.
    /// </summary>
    /// <remarks>This property is useful when you run a horizontally scaled service in multiple nodes, and you
    /// want to distinguish data coming from different nodes.</remarks>
    public string ServiceNodeName => _config["ElasticApm:ServiceNodeName"] ?? "";

    /// <summary>
    /// Gets the version of the service.
    /// </summary>
    public string ServiceVersion => _config["ElasticApm:ServiceVersion"] ?? "";

    /// <summary>
    /// Gets a value indicating whether the agent attempts to combine subsequent similar calls into a single span.
    /// </summary>
    public bool SpanCompressionEnabled => !bool.TryParse(_config["ElasticApm:SpanCompressionEnabled"], out var value) || value;

    /// <summary>
    /// Gets the maximum duration in milliseconds for exact match spans to qualify for compression.
    /// </summary>
    public double SpanCompressionExactMatchMaxDuration => double.TryParse(_config["ElasticApm:SpanCompressionExactMatchMaxDuration"], out var value) ? value : ConfigConsts.DefaultValues.SpanCompressionExactMatchMaxDurationInMilliseconds;

    /// <summary>
    /// Gets the maximum duration, in milliseconds, that spans of the same kind can have to qualify for compression.
    /// </summary>
    public double SpanCompressionSameKindMaxDuration => double.TryParse(_config["ElasticApm:SpanCompressionSameKindMaxDuration"], out var value) ? value : ConfigConsts.DefaultValues.SpanCompressionSameKindMaxDurationInMilliseconds;

    /// <summary>
    /// Gets the minimum duration in milliseconds for a span to be included in the captured stack trace.
    /// </summary>
    public double SpanStackTraceMinDurationInMilliseconds => double.TryParse(_config["ElasticApm:SpanStackTraceMinDurationInMilliseconds"], out var value) ? value : ConfigConsts.DefaultValues.SpanStackTraceMinDurationInMilliseconds;

    /// <summary>
    /// Gets the minimum duration in milliseconds that a span must have for its frames to be collected.
    /// </summary>
    public double SpanFramesMinDurationInMilliseconds => double.TryParse(_config["ElasticApm:SpanFramesMinDurationInMilliseconds"], out var value) ? value : ConfigConsts.DefaultValues.SpanFramesMinDurationInMilliseconds;

    /// <summary>
    /// Gets the upper limit of method frames that the agent captures for recording traces.
    /// </summary>
    public int StackTraceLimit => int.TryParse(_config["ElasticApm:StackTraceLimit"], out int value) ? value : ConfigConsts.DefaultValues.StackTraceLimit;

    /// <summary>
    /// Gets a value indicating whether trace context should ignore the "sampled" flag when it is set to false.
    /// </summary>
    public bool TraceContextIgnoreSampledFalse => bool.TryParse(_config["ElasticApm:TraceContextIgnoreSampledFalse"], out var value) && value;

    /// <summary>
    /// Gets the strategy used to continue a distributed trace from an incoming <c>traceparent</c> header.
    /// </summary>
    public string TraceContinuationStrategy => _config["ElasticApm:TraceContinuationStrategy"] ?? "continue";

    /// <summary>
    /// Gets a collection of URL patterns for transactions that the agent should ignore when tracing.
    /// </summary>
    /// <remarks>This property reads the "ElasticApm:TransactionIgnoreUrls" configuration value and splits it
    /// into individual patterns using the comma character as a delimiter. Empty entries are removed from the result. If
    /// no patterns are configured, the returned list is empty.</remarks>
    public IReadOnlyList<WildcardMatcher> TransactionIgnoreUrls => !string.IsNullOrEmpty(_config["ElasticApm:TransactionIgnoreUrls"]) ? [.. _config["ElasticApm:TransactionIgnoreUrls"]!.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(WildcardMatcher.ValueOf)] : System.Array.Empty<WildcardMatcher>();

    /// <summary>
    /// Gets a collection of name groups used for organizing or filtering transactions in the Elastic APM reader.
    /// </summary>
    public IReadOnlyCollection<WildcardMatcher> TransactionNameGroups => System.Array.Empty<WildcardMatcher>();

    /// <summary>
    /// Gets the maximum number of spans that the APM agent records in a single transaction.
    /// </summary>
    public int TransactionMaxSpans => int.TryParse(_config["ElasticApm:TransactionMaxSpans"], out int value) ? value : ConfigConsts.DefaultValues.TransactionMaxSpans;

    /// <summary>
    /// Gets the transaction sample rate, in the inclusive range [0.0, 1.0].
    /// </summary>
    public double TransactionSampleRate => double.TryParse(_config["ElasticApm:TransactionSampleRate"], out var value) ? value : ConfigConsts.DefaultValues.TransactionSampleRate;

    /// <summary>
    /// Gets a value indicating whether the Elastic-specific <c>traceparent</c> header is read and written.
    /// </summary>
    /// <remarks>This allows compatibility with APM Agents and servers from before W3C trace context support or
    /// when other distributed tracing technologies need to be accommodated.</remarks>
    public bool UseElasticTraceparentHeader => !bool.TryParse(_config["ElasticApm:UseElasticTraceparentHeader"], out var value) || value;

    /// <summary>
    /// Gets a value indicating whether the agent automatically enriches the transaction name based on the path of the
    /// transaction.
    /// </summary>
    public bool UsePathAsTransactionName => !bool.TryParse(_config["ElasticApm:UsePathAsTransactionName"], out var value) || value;

    /// <summary>
    /// Gets a value indicating whether the server certificate should be validated when establishing a secure
    /// connection.
    /// </summary>
    public bool VerifyServerCert => !bool.TryParse(_config["ElasticApm:VerifyServerCert"], out var value) || value;

    /// <summary>
    /// Gets the proxy URL to use when communicating with external services.
    /// </summary>
    public Uri ProxyUrl => Uri.TryCreate(_config["ElasticApm:ProxyUrl"], UriKind.Absolute, out var url) ? url : default;

    /// <summary>
    /// Gets the username used for authenticating with the proxy server.
    /// </summary>
    public string ProxyUserName => _config["ElasticApm:ProxyUserName"] ?? "";

    /// <summary>
    /// Gets the password used for authenticating with the proxy server.
    /// </summary>
    public string ProxyPassword => _config["ElasticApm:ProxyPassword"] ?? "";

    /// <summary>
    /// Gets a brief description of the Elastic APM server configuration.
    /// </summary>
    public string Description => _config["ElasticApm:Description"] ?? "";

    /// <summary>
    /// Retrieves the value associated with the specified configuration option from the underlying configuration
    /// source.
    /// </summary>
    /// <param name="option">The configuration option to look up. Specifies which setting value is retrieved.</param>
    public ConfigurationKeyValue Lookup(string option) => new(option, _config[$"ElasticApm:{option}"], "IConfiguration");

    /// <summary>
    /// Reads a comma-separated configuration value and converts it into a list of wildcard matchers.
    /// </summary>
    /// <remarks>Comma-separated values with whitespace are trimmed before matchers are created. Empty entries are
    /// removed.</remarks>
    /// <param name="key">The configuration key to read.</param>
    /// <returns>A read-only list of wildcard matchers, or <see langword="null"/> when the value is not configured.</returns>
    private IReadOnlyList<WildcardMatcher>? ReadWildcardList(string key)
    {
        // The indexer returns only a leaf string value. A missing key gives null, and so does a
        // key that has child entries, such as a JSON array under this name. In both cases the
        // caller's default list is used. This means the setting has to be a single comma-separated
        // string, like "System.*, MyApp.*", and the array form that CaptureBodyContentTypes and
        // ServerUrls read through GetSection is not picked up here.
        var value = _config[key];
        // Missing, empty and whitespace-only values all return null rather than an empty list.
        // This is what lets the callers use "??" to fall back to their defaults. If
        // this returned an empty list instead, a blank entry such as "   " in a settings file
        // would silently replace the default allowed or denied activity sources with nothing.
        if (string.IsNullOrWhiteSpace(value))
            return null;

        // TrimEntries trims each piece before RemoveEmptyEntries drops the empty ones, so padding
        // and stray commas disappear together. For example, " Foo* , , Bar " splits into "Foo*"
        // and "Bar". Without trimming, the pieces would keep their leading and trailing spaces.
        // Those spaces would then be part of the pattern text given to WildcardMatcher.ValueOf, so
        // a name written without them would not match. Order of the results follows the order in
        // the configuration value.
        var patterns = value.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        // The array can still be empty when the value is nothing but separators and spaces, such
        // as "," or " , , ". That case returns null, the same as an unset key, so the caller's
        // fallback applies instead of an empty matcher list. Because of this, an explicit empty
        // list cannot be configured through this key; the default always takes over. A new matcher
        // list is built on every call, so repeated property reads do not share an instance.
        return patterns.Length == 0 ? null : [.. patterns.Select(WildcardMatcher.ValueOf)];
    }
}
