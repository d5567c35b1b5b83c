using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;

namespace Valdafen.Utilities.Api.Modules.Extensions;

/// <summary>Adds a collection of extensions to the <see cref="WebApplication"/></summary>
public static class ModuleBuilderExtensions
{
    /// <summary>Add all <see cref="IModule"/> implementations to the web application.</summary>
    /// <param name="app">The web application to add the <see cref="IModule"/> types to.</param>
    /// <param name="location">The location of the module implementations.</param>
    public static void AddModules(this WebApplication app, string location)
    {
        // Both branches use the calling assembly, so modules are only found in the assembly that
        // calls this method.
        var assembly = System.Reflection.Assembly.GetEntryAssembly() == null ? System.Reflection.Assembly.GetCallingAssembly() : System.Reflection.Assembly.GetCallingAssembly();
        ArgumentNullException.ThrowIfNull(assembly, nameof(assembly));

        var types = assembly
            .GetTypes()
            .Where(type => type.IsClass && (type.Namespace?.Contains(location) ?? true))
            .Where(typeof(IModule).IsAssignableFrom);

        foreach (var type in types)
        {
            // Needs a public parameterless constructor, otherwise CreateInstance throws and aborts
            // the remaining modules.
            if (Activator.CreateInstance(type) is not IModule module) continue;
            module.DefineModule(app);
        }
    }
}
