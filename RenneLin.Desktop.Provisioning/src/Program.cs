/*
 * Provisions or removes an MSIX package for all new user profiles by running the PowerShell Appx
 * provisioning cmdlets, and records the result under an HKLM registry key. Main picks the mode
 * from the first argument. Install provisions the package that sits beside the executable, writes
 * a DWORD flag, then reads back the provisioned package name to store the family name and
 * AppUserModelId. Uninstall removes every provisioned package whose name matches the fixed prefix
 * and then deletes the key tree. Exit codes are 0 on success, 2 for a missing argument, 1 through
 * Fail, or PowerShell's own exit code passed through.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Provisioniert die cyvoLor-MSIX maschinenweit als fuer alle neuen
/// Benutzerprofile vorinstalliert (Add-AppxProvisionedPackage) und traegt die
/// Provisionierung im HKLM-Vertrag ein.
/// Usage: install | uninstall
/// </summary>
internal class Program
{
    private static int Main(string[] args)
    {
        // A missing argument returns 2, so callers can tell a usage error from a failed run, which
        // returns 1.
        if (args.Length == 0)
        {
            Console.Error.WriteLine("Usage: install | uninstall");
            return 2;
        }

        // Trimming and lowercasing let " Install " match the "install" case.
        var mode = args[0].Trim().ToLowerInvariant();
        // The package is resolved against the executable's folder, not the working directory.
        var msix = Path.Combine(AppContext.BaseDirectory, "cyvoLor.msix");

        try
        {
            return mode switch
            {
                "install" => Install(msix),
                "uninstall" => Uninstall(),
                _ => Fail($"Unbekannter Modus '{mode}'.")
            };
        }
        catch (Exception ex)
        {
            // Any exception, such as a registry write without administrator rights, becomes exit
            // code 1 with its message.
            return Fail(ex.Message);
        }

        static int Uninstall()
        {
            // Every matching provisioned package is removed. The PowerShell exit code is returned
            // even though the registry cleanup runs after it.
            var code = RunPowerShell("$p = Get-AppxProvisionedPackage -Online | Where-Object { $_.PackageName -like '28204ec3-9e90-4935-a493-97ca08c4bed3*' }; if ($p) { $p | ForEach-Object { Remove-AppxProvisionedPackage -Online -PackageName $_.PackageName | Out-Null } }");
            try
            {
                // A missing key is not an error here. Any other failure is swallowed by the empty
                // catch.
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Muster Logistik GmbH\cyvoLor", throwOnMissingSubKey: false);
            }
            catch
            {
                // Vertrag anderweitig entfernt - nicht blockieren.
            }
            return code;
        }
    }

    internal static int Install(string msix)
    {
        if (!File.Exists(msix))
        {
            return Fail($"MSIX nicht gefunden: {msix}");
        }

        // Doubling single quotes keeps a path containing an apostrophe inside the PowerShell
        // single-quoted literal, e.g. C:\O'Neil\cyvoLor.msix becomes C:\O''Neil\cyvoLor.msix.
        var quotedMsix = msix.Replace("'", "''");
        var code = RunPowerShell($"Add-AppxProvisionedPackage -Online -PackagePath '{quotedMsix}' -SkipLicense | Out-Null");
        // Nothing is written to the registry when provisioning failed.
        if (code != 0)
        {
            return code;
        }

        using var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Muster Logistik GmbH\cyvoLor");
        // The flag is written before the name lookup, so it stays set even if the lookup below
        // fails.
        key.SetValue("PsaProvisioned", 1, RegistryValueKind.DWord);

        // Only the first matching package name is printed and captured.
        var fullName = RunPowerShellCapture(
            "$p = Get-AppxProvisionedPackage -Online | Where-Object { $_.PackageName -like '28204ec3-9e90-4935-a493-97ca08c4bed3*' } | Select-Object -First 1; if ($p) { $p.PackageName }");
        var familyName = ToPackageFamilyName(fullName);
        if (familyName is not null)
        {
            key.SetValue("PackageFamilyName", familyName, RegistryValueKind.String);
            key.SetValue("AppUserModelId", $"{familyName}!App", RegistryValueKind.String);
        }
        else
        {
            Console.Error.WriteLine("WARNUNG: PackageFamilyName konnte nicht ermittelt werden - 'jetzt starten' deaktiviert.");
        }

        return 0;
    }

    internal static string? ToPackageFamilyName(string? fullName)
    {
        if (string.IsNullOrWhiteSpace(fullName))
        {
            return null;
        }

        var parts = fullName.Trim().Split('_');
        if (parts.Length < 5)
        {
            return null;
        }

        // Name_Version_Architecture_ResourceId_PublisherId -> Name_PublisherId
        return $"{parts[0]}_{parts[^1]}";
    }

    internal static int RunPowerShell(string command)
    {
        using var process = Process.Start(new ProcessStartInfo
        {
            FileName = "powershell.exe",
            UseShellExecute = false,
            CreateNoWindow = true,
            ArgumentList = { "-NoProfile", "-NonInteractive", "-ExecutionPolicy", "Bypass", "-Command", command }
        });

        if (process is null)
        {
            return Fail("PowerShell konnte nicht gestartet werden.");
        }

        // The wait has no timeout, so a hung PowerShell blocks the tool.
        process.WaitForExit();
        if (process.ExitCode != 0)
        {
            Console.Error.WriteLine($"PowerShell ExitCode {process.ExitCode}: {command}");
        }
        return process.ExitCode;
    }

    internal static string? RunPowerShellCapture(string command)
    {
        using var process = Process.Start(new ProcessStartInfo
        {
            FileName = "powershell.exe",
            UseShellExecute = false,
            CreateNoWindow = true,
            RedirectStandardOutput = true,
            ArgumentList = { "-NoProfile", "-NonInteractive", "-ExecutionPolicy", "Bypass", "-Command", command }
        });

        if (process is null)
        {
            return null;
        }

        // Standard output is read to the end before waiting, so a full output pipe cannot deadlock
        // the child process.
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        if (process.ExitCode != 0)
        {
            return null;
        }
        var value = output.Trim();
        // A nonzero exit code or blank output both yield null, which ToPackageFamilyName also maps
        // to null.
        return string.IsNullOrEmpty(value) ? null : value;
    }

    internal static int Fail(string message)
    {
        Console.Error.WriteLine($"FEHLER: {message}");
        return 1;
    }
}
