/*
 * Tests the logging that AddValdafenLogger sets up, against the ElasticIntake server started
 * in-process on a free port. Log events must reach the intake under one index and land in separate
 * info and error files, and methods marked with ElasticApmTransaction must arrive as APM
 * transactions and errors. ElasticConfigurationReader and LoggerConfigurationProvider must map
 * configuration keys and fill in defaults. LoggingFixture starts the intake, points the
 * process-wide ConfigurationProvider.Instance at it and builds one host for all tests. Shipping is
 * asynchronous, so the tests poll IntakeServer.Received through Until.
 */
using System.Text.Json;
using Elastic.Apm.Config;
using Elastic.Apm.Helpers;
using ElasticIntake;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Serilog;
using ConfigurationProvider = Valdafen.Utilities.Configuration.Providers.ConfigurationProvider;
using Valdafen.Utilities.Logging;
using Valdafen.Utilities.Logging.Attributes;
using Valdafen.Utilities.Logging.Configuration;
using Valdafen.Utilities.Logging.Extensions;
using ApmLogLevel = Elastic.Apm.Logging.LogLevel;
using IConfiguration = Microsoft.Extensions.Configuration.IConfiguration;

namespace RenneLin.Desktop.Tests.Logging;

/// <summary>
/// The intake stand-in on a free port, and a host built as the app builds it with AddValdafenLogger.
/// The APM agent exists once per process, so all tests share this host.
/// </summary>
public sealed class LoggingFixture : IAsyncLifetime
{
    public WebApplication Intake { get; private set; }
    public IHost App { get; private set; }
    public string Url { get; private set; }

    public async Task InitializeAsync()
    {
        // Port 0 lets the system pick a free port; the actual address is read back from Urls after
        // the start.
        Intake = IntakeServer.Build(["--urls", "http://127.0.0.1:0"]);
        await Intake.StartAsync();
        Url = Intake.Urls.First();
        // Set before the host is built, so the logger takes the intake's URL for both log shipping
        // and APM. The last test swaps this instance out and restores it.
        ConfigurationProvider.Instance = LoggingTests.Config(("Elastic.Logs.Url", Url), ("Elastic.Logs.User", "elastic"),
            ("Elastic.Logs.Password", "geheim"), ("Elastic.Apm.Url", Url));
        // The 100 ms flush interval keeps the polling short. CentralConfig false and a metrics
        // interval of 0 switch the agent's config polling and metrics off.
        var configuration = LoggingTests.Config(("ApplicationName", "LoggingTest"), ("ElasticApm:FlushIntervalInMilliseconds", "100"),
            ("ElasticApm:CentralConfig", "false"), ("ElasticApm:MetricsIntervalInMilliseconds", "0"));
        App = Host.CreateDefaultBuilder().AddValdafenLogger(configuration).Build();
    }

    public async Task DisposeAsync()
    {
        // The host goes first. Then Serilog's static logger is flushed while the intake still
        // runs, and only then is the intake stopped.
        App.Dispose();
        await Log.CloseAndFlushAsync();
        await Intake.StopAsync();
    }
}

/// <summary>
/// Methods for the transaction attribute to wrap, both sync and async, some returning and some
/// throwing.
/// </summary>
public class TracedJobs
{
    [ElasticApmTransaction]
    public int CountPages(string document) => document.Length;

    [ElasticApmTransaction("Auftrag hochladen")]
    public async Task<int> UploadAsync()
    {
        await Task.Delay(10);
        return 7;
    }

    [ElasticApmTransaction]
    public void Release() => throw new InvalidOperationException("Freigabe abgelehnt");

    [ElasticApmTransaction("Auftrag abschließen")]
    public async Task CloseAsync()
    {
        // The delay lets the test check that the transaction covers the awaited work, with a
        // duration of at least 50.
        await Task.Delay(50);
        throw new InvalidOperationException("Abschluss abgelehnt");
    }
}

public class LoggingTests(LoggingFixture fixture) : IClassFixture<LoggingFixture>
{
    /// <summary>
    /// Read anew on each access, so every poll sees what has arrived so far.
    /// </summary>
    private Received Received => IntakeServer.Received(fixture.Intake);

    internal static IConfiguration Config(params (string Key, string Value)[] pairs) =>
        new ConfigurationBuilder().AddInMemoryCollection(pairs.Select(p => new KeyValuePair<string, string?>(p.Key, p.Value))).Build();

    /// <summary>
    /// Polls up to 300 times at 100 ms, about 30 s, until read yields at least count items. It then
    /// returns what it has, possibly fewer, and the callers assert on the count; read runs again on
    /// each pass.
    /// </summary>
    private static async Task<T[]> Until<T>(Func<IEnumerable<T>> read, int count)
    {
        for (var i = 0; i < 300 && read().Count() < count; i++)
        {
            await Task.Delay(100);
        }

        return read().ToArray();
    }

    /// <summary>
    /// Waits until each given transaction name has arrived, counting duplicates once; events
    /// without a transaction are skipped.
    /// </summary>
    private Task<string[]> TransactionNames(params string[] names) => Until(() => Received.Events
        .Where(e => e.TryGetProperty("transaction", out _)).Select(e => e.GetProperty("transaction").GetProperty("name").GetString()!)
        .Where(names.Contains).Distinct(), names.Length);

    [Fact]
    public async Task HostWritesInfoAndErrorFilesAndShipsEventsToTheIntake()
    {
        var logger = fixture.App.Services.GetRequiredService<ILogger<LoggingTests>>();
        logger.LogInformation("Auftrag {JobId} hochgeladen", 4711);
        logger.LogError(new InvalidOperationException("Dienst antwortet nicht"), "Upload fehlgeschlagen");

        // Waits for two documents. Messages arrive with the template filled in, so {JobId} becomes
        // 4711.
        var messages = await Until(() => Received.Documents.Select(d => d.Source.GetProperty("message").GetString()), 2);
        Assert.Contains("Auftrag 4711 hochgeladen", messages);
        Assert.Contains("Upload fehlgeschlagen", messages);
        // Every document goes to the one index built from the application name LoggingTest.
        Assert.All(Received.Documents, d => Assert.Equal("its-fatalerror-loggingtest-logs", d.Index, ignoreCase: true));
        // Index templates must have been sent as well.
        Assert.NotEmpty(Received.Templates);

        // Splits the log files by whether their name holds -Error; Single then requires exactly
        // one file of each kind.
        var logs = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Logs"), "LoggingTest*.log").ToLookup(f => f.Contains("-Error"), Read);
        Assert.Contains("Auftrag 4711 hochgeladen", Assert.Single(logs[false]));
        Assert.DoesNotContain("Upload fehlgeschlagen", Assert.Single(logs[false]));
        Assert.Contains("Dienst antwortet nicht", Assert.Single(logs[true]));
        // Information goes only to the info file, and the error with its exception text only to
        // the error file.
        Assert.DoesNotContain("Auftrag 4711", Assert.Single(logs[true]));
    }

    private static string Read(string path)
    {
        // FileShare.ReadWrite lets the file be read while the logger still holds it open for
        // writing.
        using var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        return reader.ReadToEnd();
    }

    [Fact]
    public async Task TransactionAttributeTracesSyncAndAsyncMethods()
    {
        var jobs = new TracedJobs();
        // "Brief" has 5 characters, so the wrapped method returns its value unchanged.
        Assert.Equal(5, jobs.CountPages("Brief"));
        Assert.Equal(7, await jobs.UploadAsync());

        // Without a name the transaction is called "full type name/method"; with a name it takes
        // the given name.
        var names = await TransactionNames($"{typeof(TracedJobs).FullName}/CountPages", "Auftrag hochladen");
        Assert.Equal(2, names.Length);
    }

    [Fact]
    public async Task TransactionAttributeCapturesAndRethrowsErrors()
    {
        // The attribute rethrows the original exception with its message.
        var error = Assert.Throws<InvalidOperationException>(new TracedJobs().Release);
        Assert.Equal("Freigabe abgelehnt", error.Message);

        var errors = await Until(() => Received.Events.Where(e => e.TryGetProperty("error", out var x)
            && x.GetProperty("exception").GetProperty("message").GetString() == "Freigabe abgelehnt"), 1);
        Assert.Single(errors);
        Assert.Single(await TransactionNames($"{typeof(TracedJobs).FullName}/Release"));
    }

    [Fact]
    public async Task TransactionAttributeEndsAsyncMethodsWithTheirTaskAndCapturesTheirErrors()
    {
        await Assert.ThrowsAsync<InvalidOperationException>(new TracedJobs().CloseAsync);

        var error = (await Until(() => Received.Events.Where(e => e.TryGetProperty("error", out var x)
            && x.GetProperty("exception").GetProperty("message").GetString() == "Abschluss abgelehnt"), 1)).Single();
        var transaction = (await Until(() => Received.Events.Where(e => e.TryGetProperty("transaction", out var x)
            && x.GetProperty("name").GetString() == "Auftrag abschließen"), 1)).Single().GetProperty("transaction");
        // The error carries the id of the transaction from the same call.
        Assert.Equal(transaction.GetProperty("id").GetString(), error.GetProperty("error").GetProperty("transaction_id").GetString());
        // The duration covers the 50 ms delay, so the transaction ends with the task, not when the
        // method first returns.
        Assert.True(transaction.GetProperty("duration").GetDouble() >= 50);
    }

    [Fact]
    public void ReaderMapsKeysAndFallsBackToDefaults()
    {
        var reader = new ElasticConfigurationReader(Config(("ElasticApm:ServerUrl", "http://127.0.0.1:8201"), ("ElasticApm:LogLevel", "debug"),
            ("ElasticApm:FlushIntervalInMilliseconds", "250"), ("ElasticApm:TransactionIgnoreUrls", "/health*,/ping"),
            ("ElasticApm:CentralConfig", "false"), ("ElasticApm:TransactionSampleRate", "0.5"), ("ApplicationName", "Desktop")));
        Assert.Equal(new Uri("http://127.0.0.1:8201"), reader.ServerUrl);
        Assert.Equal(ApmLogLevel.Debug, reader.LogLevel);
        Assert.Equal(TimeSpan.FromMilliseconds(250), reader.FlushInterval);
        // The comma list becomes wildcard patterns: /health* matches /health/live.
        Assert.True(WildcardMatcher.IsAnyMatch(reader.TransactionIgnoreUrls, "/health/live"));
        Assert.False(reader.CentralConfig);
        Assert.Equal(0.5, reader.TransactionSampleRate);
        Assert.Equal("Desktop", reader.ServiceName);

        // Unparseable values fall back: a bad URL gives the agent's default server, and an unknown
        // level gives Error.
        var defaults = new ElasticConfigurationReader(Config(("ElasticApm:ServerUrl", "kein url"), ("ElasticApm:LogLevel", "laut")));
        Assert.Equal(ConfigConsts.DefaultValues.ServerUri, defaults.ServerUrl);
        Assert.Equal(ApmLogLevel.Error, defaults.LogLevel);
        Assert.Equal(TimeSpan.FromSeconds(10), defaults.FlushInterval);
        Assert.True(defaults.CentralConfig && defaults.Enabled && defaults.Recording);
        Assert.Equal("off", defaults.CaptureBody);
        Assert.Contains("application/json*", defaults.CaptureBodyContentTypes);
        Assert.Equal(30000, defaults.MetricsIntervalInMilliseconds);
        Assert.Empty(defaults.TransactionIgnoreUrls);
    }

    [Fact]
    public void ProviderFillsElasticDefaultsUnderTheNamesTheReaderReads()
    {
        var configuration = Config(("ApplicationName", "DefaultsTest"), ("Programm-Mode", "live"));
        // GetLoggerConfiguration writes the Elastic defaults into this same configuration, where a
        // reader created afterwards finds them.
        new LoggerConfigurationProvider(configuration).GetLoggerConfiguration();

        var reader = new ElasticConfigurationReader(configuration);
        Assert.Equal(0, reader.MetricsIntervalInMilliseconds);
        Assert.True(WildcardMatcher.IsAnyMatch(reader.TransactionIgnoreUrls, "/swagger/index.html"));
        Assert.False(reader.CentralConfig);
        // Programm-Mode "live" maps to the environment Production.
        Assert.Equal("Production", reader.Environment);
        // No URL is configured here, so the server URL comes from ConfigurationProvider.Instance
        // as set by the fixture.
        Assert.Equal(new Uri(fixture.Url), reader.ServerUrl);
        Assert.Equal("DefaultsTest", reader.ServiceName);
    }

    [Fact]
    public async Task ProviderShipsLogsToTheConfiguredUriWhenTheDatabaseHasNone()
    {
        // A separate intake, so its documents are not mixed with those of the shared one.
        await using var intake = IntakeServer.Build(["--urls", "http://127.0.0.1:0"]);
        await intake.StartAsync();
        var database = ConfigurationProvider.Instance;
        // With an empty instance the logger has to take ElasticConfiguration:Uri. The finally
        // block restores the old instance, which the shared host's configuration came from.
        ConfigurationProvider.Instance = Config();
        try
        {
            var configuration = Config(("ApplicationName", "UriTest"), ("ElasticConfiguration:Uri", intake.Urls.First()),
                ("ElasticApm:Username", "elastic"), ("ElasticApm:Password", "geheim"));
            // Disposing the logger at the end of the block disposes its sinks before the test
            // waits for the document.
            using var logger = new LoggerConfigurationProvider(configuration).GetLoggerConfiguration().CreateLogger();
            logger.Information("Adresse aus der Konfiguration");
        }
        finally
        {
            ConfigurationProvider.Instance = database;
        }

        var documents = await Until(() => IntakeServer.Received(intake).Documents, 1);
        Assert.Equal("Adresse aus der Konfiguration", Assert.Single(documents).Source.GetProperty("message").GetString());
    }
}
