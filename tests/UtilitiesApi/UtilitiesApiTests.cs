/*
 * Starts a real web app for each test to check the utilities API: the problem responses of the two
 * exception handlers, module discovery limited to one namespace, and HttpClientProvider's named
 * clients with delegating handlers. Each test disposes its app through await using.
 */
using System.Net;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Valdafen.I18n.Messages.Errors;
using Valdafen.Utilities.Api.Middlewares;
using Valdafen.Utilities.Api.Modules;
using Valdafen.Utilities.Api.Modules.Extensions;
using Valdafen.Utilities.Api.Providers;

namespace RenneLin.Desktop.Tests.UtilitiesApi
{
    public class UtilitiesApiTests
    {
        /// <summary>Starts a web app on 127.0.0.1 with a free port, the given handler and the modules under "UtilitiesApi.Found".</summary>
        private static async Task<(WebApplication App, HttpClient Client)> StartAsync(Action<IServiceCollection> addHandler)
        {
            var builder = WebApplication.CreateBuilder();
            // Clearing the logging providers keeps the host's logs out of the test output.
            builder.Logging.ClearProviders();
            // Port 0 lets the operating system choose a free port, which is read back from the
            // server's address feature after start.
            builder.WebHost.UseUrls("http://127.0.0.1:0");
            addHandler(builder.Services);
            // Problem details and UseExceptionHandler together route an unhandled exception to the
            // handler that addHandler registered.
            builder.Services.AddProblemDetails();
            builder.Services.AddServices("UtilitiesApi.Found");

            var app = builder.Build();
            app.UseExceptionHandler();
            app.AddModules("UtilitiesApi.Found");
            // Echoes the X-Order header, so the client test can see which handlers ran and in what
            // order.
            app.MapGet("/echo", (HttpRequest request) => request.Headers["X-Order"].ToString());
            await app.StartAsync();

            var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
            return (app, new HttpClient { BaseAddress = new Uri(address) });
        }

        /// <summary>
        /// Calls the throwing /fail route and asserts the fields both handlers share: status 500,
        /// and the title and detail taken from the Errors resources.
        /// </summary>
        private static async Task<JsonElement> GetProblemAsync(HttpClient client)
        {
            var response = await client.GetAsync("/fail");
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            var problem = JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
            Assert.Equal(Errors.Caption500InternalServerError, problem.GetProperty("title").GetString());
            Assert.Equal(Errors.Message500InternalServerError, problem.GetProperty("detail").GetString());
            Assert.Equal(500, problem.GetProperty("status").GetInt32());
            return problem;
        }

        [Fact]
        public async Task InternalHandler_AnswersWithProblemAndExceptionChain()
        {
            var (app, client) = await StartAsync(s => s.AddExceptionHandler<InternalExceptionHandlerMiddleware>());
            await using var _ = app;

            // The internal handler adds the exception chain: the short type name, the message, and
            // the inner exception nested inside.
            var exception = (await GetProblemAsync(client)).GetProperty("exception");

            Assert.Equal("InvalidOperationException", exception.GetProperty("exceptionType").GetString());
            Assert.Equal("außen", exception.GetProperty("message").GetString());
            Assert.Equal("ArgumentException", exception.GetProperty("innerException").GetProperty("exceptionType").GetString());
        }

        [Fact]
        public async Task PublicHandler_LeavesExceptionOut()
        {
            var (app, client) = await StartAsync(s => s.AddExceptionHandler<PublicExceptionHandlerMiddleware>());
            await using var _ = app;

            var problem = await GetProblemAsync(client);

            Assert.False(problem.TryGetProperty("exception", out var _));
            Assert.False(problem.TryGetProperty("traceId", out var _));
        }

        [Fact]
        public async Task Modules_OnlyThoseInTheLocationGetServicesAndRoutes()
        {
            var (app, client) = await StartAsync(s => s.AddExceptionHandler<PublicExceptionHandlerMiddleware>());
            await using var _ = app;

            // The greeting comes from a singleton that FoundModule's DefineServices registered, so
            // this shows its services were added, not only its route.
            Assert.Equal("Hallo", await client.GetStringAsync("/found"));
            Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync("/elsewhere")).StatusCode);
            // ElsewhereModule would register itself if it were discovered, so its absence shows
            // the Elsewhere namespace was skipped.
            Assert.Null(app.Services.GetService<Elsewhere.ElsewhereModule>());
        }

        [Fact]
        public async Task HttpClientProvider_UsesBaseUrlAndRunsHandlersInOrder()
        {
            var (app, client) = await StartAsync(s => s.AddExceptionHandler<PublicExceptionHandlerMiddleware>());
            await using var _ = app;
            var provider = new HttpClientProvider(client.BaseAddress!.ToString());

            var before = provider.CreateClient("n");
            // Before any handler is registered, the request carries no X-Order header and the echo
            // is empty.
            Assert.Equal("", await before.GetStringAsync("echo"));

            provider.RegisterHandler("n", new OrderHandler("A"), new OrderHandler("B"));
            var after = provider.CreateClient("n");

            // Registering handlers makes the provider hand out a new client. The handlers add
            // their headers in registration order, and the values come back joined by a comma.
            Assert.NotSame(before, after);
            Assert.Equal("A, B", await after.GetStringAsync("echo"));
        }

        private class OrderHandler(string name) : DelegatingHandler
        {
            /// <summary>
            /// Appends its name to X-Order and passes the request on, so each handler in the chain
            /// leaves one value.
            /// </summary>
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                request.Headers.Add("X-Order", name);
                return base.SendAsync(request, cancellationToken);
            }
        }
    }

    namespace Found
    {
        public record Greeting(string Text);

        public class FoundModule : IModule
        {
            public void DefineServices(IServiceCollection services) => services.AddSingleton(new Greeting("Hallo"));

            public void DefineModule(IEndpointRouteBuilder builder)
            {
                builder.MapGet("/found", (Greeting greeting) => greeting.Text);
                // The outer and inner exceptions give the internal handler a two-level chain to
                // report.
                builder.MapGet("/fail", string () => throw new InvalidOperationException("außen", new ArgumentException("innen")));
            }
        }
    }

    namespace Elsewhere
    {
        public class ElsewhereModule : IModule
        {
            public void DefineServices(IServiceCollection services) => services.AddSingleton<ElsewhereModule>();

            public void DefineModule(IEndpointRouteBuilder builder) => builder.MapGet("/elsewhere", () => "nie");
        }
    }
}
