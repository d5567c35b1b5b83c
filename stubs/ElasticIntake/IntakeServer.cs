// Stand-in of Elasticsearch and the Elastic APM server, which cannot be had here. It accepts on
// 127.0.0.1 what Valdafen.Utilities.Logging's Serilog Elasticsearch sink and the Elastic APM agent send and keeps it in
// memory: the sink's version probe and index templates, the `_bulk` documents, the agent's
// `/intake/v2/events` (ndjson, plain, gzip or deflate). GET /_intake shows what arrived; in-process
// callers read the same through IntakeServer.Received(app).
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Text.Json;

namespace ElasticIntake;

/// <summary>What arrived: index templates by name, log documents with their index, APM events.</summary>
public sealed class Received
{
    public ConcurrentDictionary<string, JsonElement> Templates { get; } = new();
    public ConcurrentQueue<IndexedDocument> Documents { get; } = new();
    public ConcurrentQueue<JsonElement> Events { get; } = new();
}

public sealed record IndexedDocument(string Index, JsonElement Source);

public static class IntakeServer
{
    /// <summary>The version both servers report.</summary>
    public const string Version = "8.15.0";

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Services.AddSingleton<Received>();
        var app = builder.Build();
        var received = app.Services.GetRequiredService<Received>();

        // Elasticsearch clients from 7.14 on check that the answer comes from Elasticsearch.
        app.Use((context, next) =>
        {
            context.Response.Headers["X-Elastic-Product"] = "Elasticsearch";
            return next(context);
        });

        // Both servers answer their info on "/": the APM agent's request is told apart by its user agent.
        app.MapGet("/", (HttpRequest request) => request.Headers.UserAgent.ToString().StartsWith("apm-agent", StringComparison.OrdinalIgnoreCase)
            ? Results.Json(new { version = Version, build_date = "2024-01-01T00:00:00Z", build_sha = "stub" })
            : Results.Json(new { name = "elastic-intake", cluster_name = "elastic-intake", version = new { number = Version, build_flavor = "default" }, tagline = "You Know, for Search" }));
        app.MapGet("/_cat/nodes", () => Version + "\n");

        foreach (var templates in new[] { "/_template/{name}", "/_index_template/{name}" })
        {
            // The sink asks whether its template exists (HEAD) before it puts it.
            app.MapMethods(templates, ["HEAD"], (string name) => received.Templates.ContainsKey(name) ? Results.Ok() : Results.NotFound());
            app.MapPut(templates, async (string name, HttpRequest request) =>
            {
                received.Templates[name] = (await JsonDocument.ParseAsync(request.Body)).RootElement.Clone();
                return Results.Json(new { acknowledged = true });
            });
        }

        app.MapPost("/_bulk", async (HttpRequest request) =>
        {
            var lines = await ReadLinesAsync(request);
            var items = new List<object>();
            for (var i = 0; i < lines.Count; i++)
            {
                // Each action line ("index" or "create" with its "_index") is followed by its document.
                var action = JsonDocument.Parse(lines[i]).RootElement.EnumerateObject().First();
                var index = action.Value.TryGetProperty("_index", out var name) ? name.GetString() ?? "" : "";
                if (action.Name is "index" or "create" && i + 1 < lines.Count)
                {
                    received.Documents.Enqueue(new IndexedDocument(index, JsonDocument.Parse(lines[++i]).RootElement.Clone()));
                }

                items.Add(new Dictionary<string, object> { [action.Name] = new { _index = index, _id = Guid.NewGuid().ToString("N"), status = 201, result = "created" } });
            }

            return Results.Json(new { took = 1, errors = false, items });
        });

        app.MapPost("/intake/v2/events", async (HttpRequest request) =>
        {
            foreach (var line in await ReadLinesAsync(request))
            {
                received.Events.Enqueue(JsonDocument.Parse(line).RootElement.Clone());
            }

            return Results.Accepted();
        });

        app.MapGet("/_intake", () => Results.Json(received));
        return app;
    }

    /// <summary>The store of a server built with <see cref="Build"/>.</summary>
    public static Received Received(WebApplication app) => app.Services.GetRequiredService<Received>();

    private static async Task<List<string>> ReadLinesAsync(HttpRequest request)
    {
        var body = request.Headers.ContentEncoding.ToString() switch
        {
            "gzip" => new GZipStream(request.Body, CompressionMode.Decompress),
            "deflate" => new ZLibStream(request.Body, CompressionMode.Decompress),
            _ => request.Body,
        };
        using var reader = new StreamReader(body);
        var text = await reader.ReadToEndAsync();
        return text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();
    }
}
