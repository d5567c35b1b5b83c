// Stand-in of the WiX bootstrapper API (WixToolset.BootstrapperApplicationApi): the engine calls,
// the command and the enums that RenneLin.Desktop.UI.Setup.Bundle.BA uses. The Burn engine behind IEngine is a host program that
// does not exist here; see BootstrapperApplication.cs.
namespace WixToolset.BootstrapperApplicationApi;

/// <summary>Calls into the Burn engine.</summary>
public interface IEngine
{
    void Detect(IntPtr hwndParent);

    void Plan(LaunchAction action);

    void Apply(IntPtr hwndParent);

    void Quit(int exitCode);

    void Log(LogLevel level, string message);

    void SetVariableNumeric(string name, long value);

    string GetVariableVersion(string name);
}

/// <summary>The command line the engine was started with.</summary>
public interface IBootstrapperCommand
{
    LaunchAction Action { get; }

    Display Display { get; }
}

public enum LaunchAction
{
    Uninstall,
    Install,
}

public enum Display
{
    Passive,
    Full,
}

public enum PackageState
{
    Present,
    Superseded,
}

public enum LogLevel
{
    Standard,
}
