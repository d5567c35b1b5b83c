using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;

namespace Valdafen.Utilities.Api.Modules;

/// <summary>Represents a feature/module for the API. 
/// It configures the container with a <see cref="IServiceCollection"/> instance
/// and the route builder with a <see cref="WebApplication"/> instance.</summary>
public interface IModule
{
    /// <summary>Configures the container with the <see cref="IServiceCollection"/> instance.</summary>
    /// <param name="services">The <see cref="IServiceCollection"/> instance.</param>
    void DefineServices(IServiceCollection services);

    /// <summary>Configures the route builder with the <see cref="WebApplication"/> instance.</summary>
    /// <param name="builder">The <see cref="WebApplication"/> instance.</param>
    void DefineModule(IEndpointRouteBuilder builder);
}
