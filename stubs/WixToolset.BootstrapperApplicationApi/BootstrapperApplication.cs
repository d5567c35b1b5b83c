// Stand-in of the WiX bootstrapper API (WixToolset.BootstrapperApplicationApi) for builds where the
// real package cannot be had. The Burn engine is a host program that starts the bootstrapper
// application and calls it back; it does not exist here, so this stand-in holds only the members that
// RenneLin.Desktop.UI.Setup.Bundle.BA uses, with the base behaviour those callers rely on.
using System.Threading;

namespace WixToolset.BootstrapperApplicationApi;

/// <summary>Base class of a bootstrapper application; the engine calls the On* methods.</summary>
public abstract class BootstrapperApplication
{
    /// <summary>The engine; valid once <see cref="OnCreate"/> has run.</summary>
    protected IEngine engine;

    /// <summary>Called by the engine with the UI thread's work; runs on its own STA thread.</summary>
    protected abstract void Run();

    protected virtual void OnCreate(CreateEventArgs args)
    {
        engine = args.Engine;
    }

    /// <summary>As the real base does: starts <see cref="Run"/> on an STA thread.</summary>
    protected virtual void OnStartup(StartupEventArgs args)
    {
        var uiThread = new Thread(Run) { Name = "UIThread" };
        uiThread.SetApartmentState(ApartmentState.STA);
        uiThread.Start();
    }

    protected virtual void OnDetectPackageComplete(DetectPackageCompleteEventArgs args) { }

    protected virtual void OnDetectComplete(DetectCompleteEventArgs args) { }

    protected virtual void OnPlanComplete(PlanCompleteEventArgs args) { }

    protected virtual void OnProgress(ProgressEventArgs args) { }

    protected virtual void OnExecuteProgress(ExecuteProgressEventArgs args) { }

    protected virtual void OnApplyComplete(ApplyCompleteEventArgs args) { }
}

/// <summary>Entry point that connects the bootstrapper application to its Burn host.</summary>
public static class ManagedBootstrapperApplication
{
    /// <summary>
    /// The real method connects to the Burn process that started this one and dispatches its
    /// callbacks. There is no Burn host here, so this stand-in refuses to run.
    /// </summary>
    public static void Run(BootstrapperApplication application)
    {
        ArgumentNullException.ThrowIfNull(application);
        throw new PlatformNotSupportedException(
            "No Burn engine host: the WiX bootstrapper API stand-in only builds; run the bundle built with the real WixToolset.BootstrapperApplicationApi package.");
    }
}
