/*
 * Entry point: hands a new bootstrapper instance to the WiX managed host and returns 0.
 */
using WixToolset.BootstrapperApplicationApi;

namespace RenneLin.Desktop.UI.Setup.Bundle.BA;

/// <summary>
/// Einstiegspunkt der eigenen WiX-Bootstrapper-UI.
/// </summary>
public static class Program
{
    public static int Main()
    {
        ManagedBootstrapperApplication.Run(new CyvoLorBootstrapper());
        return 0;
    }
}
