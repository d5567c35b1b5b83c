using Microsoft.Win32;

namespace RenneLin.Desktop.PrintSupport;

/// <summary>
/// How documents reach the program from printing.
/// </summary>
public static class PrinterPaths
{
    /// <summary>
    /// True when the installer provisioned the print support app (PSA) path: the provisioning tool
    /// writes PsaProvisioned = 1 under its HKLM key on install and removes the key on uninstall.
    /// Otherwise the V4 printer driver is in use.
    /// </summary>
    public static bool IsPsaDriver { get; } =
        Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Muster Logistik GmbH\cyvoLor", "PsaProvisioned", 0) is 1;
}
