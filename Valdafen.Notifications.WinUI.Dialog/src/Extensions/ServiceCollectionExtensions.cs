/*
 * Registers the dialog stack in a dependency-injection container: one shared window tracker, and
 * one dialog service that receives that same tracker.
 */
using Microsoft.Extensions.DependencyInjection;
using Valdafen.Notifications.WinUI.Dialog.Abstractions.Contracts;
using Valdafen.Notifications.WinUI.Dialog.Services;

namespace Valdafen.Notifications.WinUI.Dialog.Extensions;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddDialogService(this IServiceCollection services)
    {
        services.AddSingleton<ICurrentWindowProvider, CurrentWindowProvider>();
        services.AddSingleton<IDialogService, DialogService>();

        return services;
    }
}
