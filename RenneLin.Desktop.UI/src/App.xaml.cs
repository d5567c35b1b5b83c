using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.UI.Xaml;
using RenneLin.Desktop.UI.Utilities;
using RenneLin.Desktop.UI.Views.Shipment.Pages;
using RenneLin.Desktop.UI.Views.Shipment.Tour;
using RenneLin.Desktop.UI.Views.Shipment.Tour.Provider;
using RenneLin.Desktop.UI.Windows;
using RenneLin.Desktop.UI.Windows.Shipment;
using RenneLin.Desktop.Views.Shipment.Modules;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Provider;
using Valdafen.Notifications.WinUI.Dialog.Extensions;
using Valdafen.Notifications.WinUI.Dialog.Services;
using Valdafen.Utilities.Configuration.Providers;
using Valdafen.Utilities.Logging.Extensions;

namespace RenneLin.Desktop.UI;

/// <summary>
/// The program's start: builds the host with the shipment module, the dialog service, the logger,
/// the windows and the tour, then opens the login window, or the shipment window when credentials
/// are stored.
/// </summary>
public partial class App : Application
{
    public static IHost Host { get; private set; }

    /// <summary>The shipment window once it is open; null while only the login window is shown.</summary>
    public static Window Window { get; private set; }

    /// <summary>The shipment window as the independent confirmation brings it back.</summary>
    public static DialogWindow DialogWindow { get; private set; }

    public App()
    {
        InitializeComponent();

        // The content root is the program folder, so appsettings.json is found wherever the
        // program was started from.
        var builder = new HostApplicationBuilder(new HostApplicationBuilderSettings { ContentRootPath = AppContext.BaseDirectory });
        // Valdafen.Utilities.Logging reads the Elastic.* keys through this provider.
        ConfigurationProvider.Instance = builder.Configuration;
        builder.AddValdafenLogger();
        builder.Services.AddShipmentModule(builder.Configuration);
        builder.Services.AddDialogService();
        builder.Services.AddSingleton<AuthenticationWindow>();
        builder.Services.AddSingleton<ShipmentWindow>();
        builder.Services.AddSingleton<TourStateProvider>();
        builder.Services.AddSingleton<OnboardingTourGuide>();
        builder.Services.AddSingleton<FileService>();
        Host = builder.Build();
    }

    public static T GetService<T>() => (T)Host.Services.GetRequiredService(typeof(T));

    protected override async void OnLaunched(LaunchActivatedEventArgs args)
    {
        var settings = await GetService<SettingsProvider>().GetCurrentSettingsAsync();

        if (string.IsNullOrWhiteSpace(settings.CustomerNumber) || string.IsNullOrEmpty(settings.Password))
        {
            ShowWindow(GetService<AuthenticationWindow>());
            return;
        }

        OpenShipmentWindow();
    }

    /// <summary>
    /// Opens the shipment window, at the start or after a good login; a document the program was
    /// started with goes to its shipment page.
    /// </summary>
    internal static void OpenShipmentWindow()
    {
        var window = GetService<ShipmentWindow>();
        Window = window;
        DialogWindow = new DialogWindow(window);
        ShowWindow(window);
        window.ShowShipmentPage(ReadLaunchParameter());
    }

    /// <summary>
    /// The window is registered before it is activated, so its activation already makes it the
    /// window dialogs attach to.
    /// </summary>
    private static void ShowWindow(Window window)
    {
        GetService<ICurrentWindowProvider>().RegisterWindow(window);
        window.Activate();
    }

    /// <summary>
    /// The first command-line argument is the document's path and an optional second one its
    /// display name; without it the file name is shown. Null when no document was given.
    /// </summary>
    private static DocumentLaunchParameter ReadLaunchParameter()
    {
        var args = Environment.GetCommandLineArgs();
        return args.Length > 1
            ? new DocumentLaunchParameter(args[1], args.Length > 2 ? args[2] : Path.GetFileName(args[1]))
            : null;
    }
}
