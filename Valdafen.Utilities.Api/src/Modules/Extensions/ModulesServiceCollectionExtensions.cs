using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;

namespace Valdafen.Utilities.Api.Modules.Extensions;

/// <summary>Adds a collection of extensions to the <see cref="IServiceCollection"/>.</summary>
public static class ModulesServiceCollectionExtensions
{
    /// <summary>Adds all <see cref="IModule"/> implementations to the service collection.</summary>
    /// <param name="services">The service collection to add the <see cref="IModule"/> types to.</param>
    /// <param name="location">The location of the service implementations.</param>
    public static void AddServices(this IServiceCollection services, string location)
    {
        // Both branches use the calling assembly, so only modules in the assembly that calls this
        // method are registered.
        var assembly = System.Reflection.Assembly.GetEntryAssembly() == null ? System.Reflection.Assembly.GetCallingAssembly() : System.Reflection.Assembly.GetCallingAssembly();
        ArgumentNullException.ThrowIfNull(assembly, nameof(assembly));

        var types = assembly
            .GetTypes()
            .Where(type => type.IsClass && (type.Namespace?.Contains(location) ?? true))
            .Where(typeof(IModule).IsAssignableFrom);

        foreach (var type in types)
        {
            // Each call makes a fresh module instance, separate from the one AddModules creates,
            // so no state is shared between the two phases.
            if (Activator.CreateInstance(type) is not IModule module) continue;
            module.DefineServices(services);
        }
    }
}
