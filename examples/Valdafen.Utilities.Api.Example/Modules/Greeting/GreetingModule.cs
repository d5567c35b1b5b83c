/*
 * Registers the system TimeProvider as a singleton so the "/hello" handler can receive it as a
 * parameter and format the local time as hours and minutes; "/fail" always throws.
 */
using Valdafen.Utilities.Api.Modules;

namespace Valdafen.Utilities.Api.Example.Modules.Greeting;

/// <summary>Feature module with one route that answers and one that throws.</summary>
public class GreetingModule : IModule
{
    public void DefineServices(IServiceCollection services) =>
        services.AddSingleton(TimeProvider.System);

    public void DefineModule(IEndpointRouteBuilder builder)
    {
        builder.MapGet("/hello", (TimeProvider time) => $"Hallo, es ist {time.GetLocalNow():HH:mm} Uhr.");
        builder.MapGet("/fail", string () => throw new InvalidOperationException("Absichtlicher Fehler."));
    }
}
