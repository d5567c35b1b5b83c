/*
 * Runs a custom WiX bootstrapper UI. Run starts an STA thread that builds the wizard, asks the
 * engine to detect and pumps a WPF dispatcher, then hands _result to the engine once that loop
 * ends. Engine callbacks arrive on the engine thread and reach the UI only through
 * _dispatcher.Invoke, while UI events call into the engine directly. Detection decides install
 * versus uninstall, then plan and apply follow, at once without full display or after the user
 * confirms. Finishing may start the installed app, chosen by OS build.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Microsoft.Win32;
using RenneLin.Desktop.UI.Setup.Bundle.BA.ViewModels;
using WixToolset.BootstrapperApplicationApi;

namespace RenneLin.Desktop.UI.Setup.Bundle.BA;

/// <summary>
/// Eigene WiX-Bootstrapper-UI fuer das cyvoLor-Bundle. Die Engine laeuft im Worker-Thread,
/// der Wizard auf einem eigenen STA-Dispatcher-Thread.
/// </summary>
public sealed class CyvoLorBootstrapper : BootstrapperApplication
{
    /// <summary>
    /// Key and value names read from the 64-bit HKLM view to find the packaged app's identity for
    /// the launch after install.
    /// </summary>
    private const string MsixMarkerKey = @"SOFTWARE\Muster Logistik GmbH\cyvoLor";
    private const string MsixAumidValue = "AppUserModelId";
    private const string MsixFamilyNameValue = "PackageFamilyName";

    /// <summary>Ab dieser Windows-Build-Nummer wird die MSIX-App gestartet.</summary>
    private const int PsaMinBuild = 22000;

    /// <summary>Bundle-Variable mit der Build-Nummer des Betriebssystems.</summary>
    private const string OsBuildVariable = "CyvoLorOsBuild";

    /// <summary>
    /// Assigned on the UI thread in RunUi; while it is null, ShutdownUi quits the engine directly
    /// instead of ending the dispatcher loop.
    /// </summary>
    private Dispatcher? _dispatcher;
    private WizardWindow? _window;
    private WizardViewModel? _viewModel;
    private IBootstrapperCommand? _command;
    private nint _hwnd;
    /// <summary>
    /// Exit code for engine.Quit, filled from the plan or apply status or the cancel code, and 0 if
    /// nothing sets it.
    /// </summary>
    private int _result;
    private int _osBuild;
    private bool _detectComplete;
    /// <summary>
    /// Set when the user asks to install before detection has finished, so that OnDetectComplete
    /// starts planning.
    /// </summary>
    private bool _installPending;
    private bool _cancelRequested;
    /// <summary>
    /// Set when any single package is detected as present or superseded, which turns a later
    /// Install into Uninstall.
    /// </summary>
    private bool _alreadyInstalled;

    /// <summary>
    /// True only for full display; passive display still shows the window but skips the finish
    /// page.
    /// </summary>
    private bool Interactive => _command?.Display == Display.Full;

    protected override void OnCreate(CreateEventArgs args)
    {
        base.OnCreate(args);
        _command = args.Command;
        // Starting action, which OnDetectComplete may change to Uninstall.
        _action = args.Command.Action;
    }

    /// <summary>Laeuft auf dem Engine-Thread und setzt die Build-Nummer als Bundle-Variable.</summary>
    protected override void OnStartup(WixToolset.BootstrapperApplicationApi.StartupEventArgs args)
    {
        base.OnStartup(args);
        // Feeds both the bundle variable and the launch choice, e.g. build 22631 reaches the
        // threshold and selects the packaged app.
        _osBuild = Environment.OSVersion.Version.Build;
        engine.SetVariableNumeric(OsBuildVariable, _osBuild);
        engine.Log(LogLevel.Standard, $"cyvoLor BA: {OsBuildVariable}={_osBuild} (PSA-Schwelle {PsaMinBuild}).");
    }

    /// <summary>
    /// Startet den UI-Dispatcher in einem eigenen STA-Thread und beendet die Engine,
    /// sobald die UI geschlossen wurde.
    /// </summary>
    protected override void Run()
    {
        var uiThread = new Thread(RunUi) { Name = "cyvoLor-BA-UI" };
        uiThread.SetApartmentState(ApartmentState.STA);
        uiThread.Start();
        // Blocking here ensures engine.Quit runs only after the dispatcher loop has ended and
        // _result is final.
        uiThread.Join();
        engine.Quit(_result);
    }

    private void RunUi()
    {
        _dispatcher = Dispatcher.CurrentDispatcher;
        _viewModel = new WizardViewModel
        {
            VersionText = SafeVersion(),
            EulaText = LoadEulaText(),
        };
        _viewModel.InstallRequested += OnInstallRequested;
        _viewModel.CancelRequested += OnCancelRequested;
        _viewModel.FinishRequested += OnFinishRequested;

        _window = new WizardWindow { DataContext = _viewModel };
        TrySetWindowIcon(_window);
        // Creates the native handle without showing the window, so Detect and Apply get a valid
        // parent window.
        _hwnd = new WindowInteropHelper(_window).EnsureHandle();

        // Detect returns early; results arrive later in the detect callbacks while Dispatcher.Run
        // pumps until InvokeShutdown.
        engine.Detect(_hwnd);
        Dispatcher.Run();
    }

    private void TrySetWindowIcon(WizardWindow window)
    {
        try
        {
            // Pack URI for the icon embedded in the assembly; any failure is only logged and the
            // window keeps its default icon.
            var iconUri = new Uri("pack://application:,,,/RenneLin.Desktop.UI.Setup.Bundle.BA;component/app.ico");
            var frame = BitmapFrame.Create(iconUri);
            window.Icon = frame;
        }
        catch (Exception ex)
        {
            engine.Log(LogLevel.Standard, "cyvoLor BA: Fenster-Icon konnte nicht gesetzt werden - " + ex.Message);
        }
    }

    protected override void OnDetectPackageComplete(DetectPackageCompleteEventArgs args)
    {
        base.OnDetectPackageComplete(args);
        if (args.State is PackageState.Present or PackageState.Superseded)
        {
            _alreadyInstalled = true;
        }
    }

    /// <summary>
    /// Entscheidet Install-vs-Uninstall auf Basis des Detection-Ergebnisses.
    /// </summary>
    protected override void OnDetectComplete(DetectCompleteEventArgs args)
    {
        base.OnDetectComplete(args);
        _detectComplete = true;

        // Example: launched with Install while a package is present becomes Uninstall; Uninstall
        // stays; other actions are left as they are.
        if (_action == LaunchAction.Uninstall || (_action == LaunchAction.Install && _alreadyInstalled))
        {
            _action = LaunchAction.Uninstall;
        }

        // Das Fenster wird bei voller und passiver Anzeige gezeigt.
        if (Interactive || _command?.Display == Display.Passive)
        {
            // Invoke blocks the engine thread until the view model has switched mode and the
            // window is shown.
            _dispatcher?.Invoke(() =>
            {
                if (_action == LaunchAction.Uninstall || (_action == LaunchAction.Install && _alreadyInstalled))
                {
                    _viewModel?.BeginUninstall();
                }
                _window?.Show();
            });
        }

        // Without full display planning starts at once; with full display only if the user already
        // clicked install, otherwise OnInstallRequested starts it.
        if (!Interactive || _installPending)
        {
            BeginPlan();
        }
    }

    protected override void OnPlanComplete(PlanCompleteEventArgs args)
    {
        base.OnPlanComplete(args);
        if (Succeeded(args.Status))
        {
            engine.Apply(_hwnd);
        }
        else
        {
            // A failed plan skips Apply and its status becomes the exit code.
            _result = args.Status;
            Finish(false);
        }
    }

    protected override void OnProgress(ProgressEventArgs args)
    {
        base.OnProgress(args);
        if (_cancelRequested)
        {
            // Setting Cancel on a progress callback is how the flag, set on the UI thread, reaches
            // the engine; the run then ends in OnApplyComplete.
            args.Cancel = true;
        }
    }

    protected override void OnExecuteProgress(ExecuteProgressEventArgs args)
    {
        base.OnExecuteProgress(args);
        if (_cancelRequested)
        {
            args.Cancel = true;
        }
    }

    protected override void OnApplyComplete(ApplyCompleteEventArgs args)
    {
        base.OnApplyComplete(args);
        _result = args.Status;
        Finish(Succeeded(args.Status));
    }

    /// <summary>
    /// HRESULT style: 0 counts as success, while the cancel code read as int is negative and counts
    /// as failure.
    /// </summary>
    private static bool Succeeded(int result) => result >= 0;

    // ---------------------------------------------------------------- UI-Ereignisse

    private void OnInstallRequested()
    {
        // Runs on the UI thread; if detection is still running, the request is deferred through
        // _installPending.
        if (_detectComplete)
        {
            BeginPlan();
        }
        else
        {
            _installPending = true;
        }
    }

    private void BeginPlan()
    {
        // Cleared so OnDetectComplete does not plan a second time.
        _installPending = false;
        engine.Log(LogLevel.Standard, $"cyvoLor BA: Plan {_action} (Build {_osBuild}).");
        engine.Plan(_action);
    }

    private void OnCancelRequested()
    {
        var answer = MessageBox.Show(
            _window,
            "Möchten Sie die Installation von cyvoLor Desktop wirklich abbrechen?",
            "Installation abbrechen?",
            MessageBoxButton.YesNo,
            MessageBoxImage.Question);
        if (answer != MessageBoxResult.Yes)
        {
            return;
        }

        // On the progress page the engine is applying, so cancelling only raises the flag for the
        // next progress callback; before that nothing has been applied and the UI can close at
        // once.
        if (_viewModel?.Page == WizardPage.Progress)
        {
            _cancelRequested = true;
        }
        else
        {
            // Stored as a negative int, so it reads as a failure exit code.
            _result = unchecked((int)0x800704C7); // ERROR_CANCELLED
            ShutdownUi();
        }
    }

    private void OnFinishRequested()
    {
        // Launches only after a successful install, not after uninstall, and only if the user
        // chose it.
        if (_viewModel is { IsUninstall: false, InstallSucceeded: true, LaunchWhenFinished: true })
        {
            LaunchInstalledApp();
        }
        ShutdownUi();
    }

    /// <summary>
    /// Zeigt das Ergebnis auf der Abschlussseite an; ohne volle UI wird direkt beendet.
    /// </summary>
    private void Finish(bool succeeded)
    {
        // Without full display there is no finish page to close, so the UI ends now and Run passes
        // _result to the engine.
        if (!Interactive)
        {
            ShutdownUi();
            return;
        }

        var uninstall = _action == LaunchAction.Uninstall;
        // Invoke is needed because Finish is called from engine callbacks.
        _dispatcher?.Invoke(() =>
        {
            var message = succeeded
                ? (uninstall ? "cyvoLor Desktop wurde entfernt." : "Installation erfolgreich abgeschlossen")
                : (uninstall ? "Die Deinstallation ist fehlgeschlagen." : "Die Installation ist fehlgeschlagen.");
            _viewModel?.ShowFinish(succeeded, message);
        });
    }

    private void ShutdownUi()
    {
        if (_dispatcher is null)
        {
            engine.Quit(_result);
        }
        else
        {
            // Ends Dispatcher.Run in RunUi, so the UI thread exits and the Join in Run returns.
            _dispatcher.InvokeShutdown();
        }
    }

    private string SafeVersion()
    {
        try
        {
            // Any exception yields an empty version text.
            return "Version " + engine.GetVariableVersion("WixBundleVersion");
        }
        catch (Exception)
        {
            return "";
        }
    }

    /// <summary>
    /// EULA-Lizenzdatei aus dem Verzeichnis des Prozesses lesen.
    /// </summary>
    private string LoadEulaText()
    {
        try
        {
            // Directory of the running process, falling back to AppContext.BaseDirectory when no
            // directory can be taken from that path.
            var path = Path.Combine(
                Path.GetDirectoryName(Environment.ProcessPath) ?? AppContext.BaseDirectory,
                "License.txt");
            if (File.Exists(path))
            {
                return File.ReadAllText(path);
            }
        }
        catch (Exception)
        {
        }
        // Returned when the file is missing or reading it throws.
        return "Die Lizenzvereinbarung (EULA) konnte nicht geladen werden. Bitte wenden Sie sich an die ELREMEX.";
    }

    /// <summary>
    /// „Jetzt starten“ nach der Installation: ab <see cref="PsaMinBuild"/> die MSIX-App,
    /// sonst die installierte EXE.
    /// </summary>
    private void LaunchInstalledApp()
    {
        try
        {
            // Example: build 22000 or higher starts the packaged app; 19045 starts the EXE under
            // Program Files, and nothing happens if that file is missing. Exceptions are swallowed
            // so finishing still closes the UI.
            if (_osBuild >= PsaMinBuild)
            {
                LaunchMsixApp();
            }
            else
            {
                var exe = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    "ELREMEX", "Programme", "cyvoLorDesktop", "RenneLin.Desktop.UI.exe");
                if (File.Exists(exe))
                {
                    Process.Start(new ProcessStartInfo(exe) { UseShellExecute = true });
                }
            }
        }
        catch (Exception)
        {
            // Best effort.
        }
    }

    /// <summary>
    /// Registriert das MSIX-Paket fuer den aktuellen Benutzer und startet die App per AUMID
    /// ueber <c>shell:AppsFolder</c>.
    /// </summary>
    private void LaunchMsixApp()
    {
        // The 64-bit view lets a 32-bit process read the 64-bit HKLM branch; a missing key leaves
        // both values null.
        using var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)
            .OpenSubKey(MsixMarkerKey);
        var aumid = key?.GetValue(MsixAumidValue) as string;
        var family = key?.GetValue(MsixFamilyNameValue) as string;
        if (string.IsNullOrWhiteSpace(aumid))
        {
            engine.Log(LogLevel.Standard, "cyvoLor BA: Kein MSIX-AUMID in Registry - 'jetzt starten' uebersprungen.");
            return;
        }
        // Without a family name, registration is skipped but the launch is still tried.
        if (!string.IsNullOrWhiteSpace(family))
        {
            RegisterForCurrentUser(family);
        }
        // Explorer with shell:AppsFolder and the AUMID starts the packaged app by its application
        // user model ID.
        Process.Start(new ProcessStartInfo("explorer.exe", $@"shell:AppsFolder\{aumid}") { UseShellExecute = true });
    }

    private void RegisterForCurrentUser(string familyName)
    {
        try
        {
            // Doubling single quotes keeps the name inside the PowerShell single-quoted literal.
            var quotedFamilyName = familyName.Replace("'", "''");
            using var process = Process.Start(new ProcessStartInfo
            {
                FileName = "powershell.exe",
                UseShellExecute = false,
                CreateNoWindow = true,
                ArgumentList = { "-NoProfile", "-NonInteractive", "-ExecutionPolicy", "Bypass",
                    "-Command", $"Add-AppxPackage -RegisterByFamilyName -MainPackage '{quotedFamilyName}'" },
            });
            // Waits so registration has finished before LaunchMsixApp starts the app.
            process?.WaitForExit();
        }
        catch (Exception)
        {
            // Best effort.
        }
    }

    private LaunchAction _action = LaunchAction.Install;
}
