using cyvoLor.External.Rest.Client;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using RenneLin.Desktop.Views.Authentication.Modules.Authentication.ViewModels;
using RenneLin.Desktop.Views.Shipment.Modules.Overview.ViewModels;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Provider;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.ViewModels;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels;
using Valdafen.Utilities.Enums;
using Valdafen.Utilities.Security;
using Valdafen.Utilities.Security.Models;
using Valdafen.Utilities.Settings.Resolvers;
using Valdafen.Utilities.Settings.Stores;
using SettingsViewStateModel = RenneLin.Desktop.Views.Shipment.Modules.Settings.Models.ViewStateModel;

namespace RenneLin.Desktop.Views.Shipment.Modules;

/// <summary>
/// The composition root of the desktop program's module: the app registers it at its start, the
/// tests the same way. Logging and the dialog service come from the caller.
/// </summary>
public static class ShipmentModuleServiceCollectionExtensions
{
    /// <summary>
    /// The folder under the user's local application data, shared with the app's tour state.
    /// </summary>
    private const string AppFolderName = "RenneLin.Desktop";

    /// <summary>
    /// Registers the MediatR handlers of this assembly, the REST clients with the base URLs of the
    /// keys cyvoLorClient.*.BaseURL, the providers, the settings and secret stores and the view
    /// models. Everything is a singleton: the shipment window and its page share one view model.
    /// </summary>
    public static IServiceCollection AddShipmentModule(this IServiceCollection services, IConfiguration configuration)
    {
        services.AddMediatR(config => config.RegisterServicesFromAssembly(typeof(ShipmentModuleServiceCollectionExtensions).Assembly));

        services.AddSingleton<IAuthentication>(_ => new AuthenticationClient(configuration[ConfigurationKeys.CyvoLorClientAuthenticationClientBaseUrl]));
        services.AddSingleton<IJobProcessingService>(_ => new JobClient(configuration[ConfigurationKeys.CyvoLorClientJobsClientBaseUrl]));
        services.AddSingleton<IDocProcessingService>(_ => new DocumentsClient(configuration[ConfigurationKeys.CyvoLorClientDocumentsClientBaseUrl]));

        services.AddSingleton<ISettingsStore<SettingsViewStateModel>>(_ =>
            new JsonSettingsStore<SettingsViewStateModel>(new LocalAppDataSettingsPathResolver(AppFolderName, "settings.json")));
        services.AddSingleton(_ => new DpapiSecretStore(new SecretStoreOptions { AppName = AppFolderName }));
        services.AddSingleton<SettingsProvider>();
        services.AddSingleton<BearerTokenProvider>();

        services.AddSingleton<ShipmentViewModel>();
        services.AddSingleton<OverviewViewModel>();
        services.AddSingleton<SettingsViewModel>();
        services.AddSingleton<AuthenticationViewModel>();

        return services;
    }
}
