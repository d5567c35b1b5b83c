// Stand-in of the WiX bootstrapper API (WixToolset.BootstrapperApplicationApi): the event arguments
// of the engine callbacks that RenneLin.Desktop.UI.Setup.Bundle.BA overrides, with the members it reads or sets. The Burn engine
// that creates them is a host program that does not exist here; see BootstrapperApplication.cs.
namespace WixToolset.BootstrapperApplicationApi;

public class CreateEventArgs(IEngine engine, IBootstrapperCommand command) : EventArgs
{
    public IEngine Engine { get; } = engine;

    public IBootstrapperCommand Command { get; } = command;
}

public class StartupEventArgs : EventArgs
{
}

public class DetectPackageCompleteEventArgs(PackageState state) : EventArgs
{
    public PackageState State { get; } = state;
}

public class DetectCompleteEventArgs : EventArgs
{
}

/// <summary>Status is an HRESULT: below zero means failure.</summary>
public class PlanCompleteEventArgs(int status) : EventArgs
{
    public int Status { get; } = status;
}

/// <summary>Setting Cancel asks the engine to stop the running apply.</summary>
public class ProgressEventArgs : EventArgs
{
    public bool Cancel { get; set; }
}

/// <summary>Setting Cancel asks the engine to stop the running apply.</summary>
public class ExecuteProgressEventArgs : EventArgs
{
    public bool Cancel { get; set; }
}

/// <summary>Status is an HRESULT: below zero means failure.</summary>
public class ApplyCompleteEventArgs(int status) : EventArgs
{
    public int Status { get; } = status;
}
