/*
 * Runs the built provisioning tool as a separate `dotnet` process to check its exit code and the
 * start of its standard error for each mode. Through the `Provisioning` extern alias, it also
 * calls `Program.ToPackageFamilyName` directly to check how a package full name is reduced.
 */
extern alias Provisioning;

using System.Diagnostics;

namespace RenneLin.Desktop.Tests.Provisioning;

public class ProgramTests
{
    // The built tool is copied beside the tests; with no cyvoLor.msix there, install must fail.
    [Theory]
    [InlineData("", 2, "Usage: install | uninstall")]
    [InlineData("Foo", 1, "FEHLER: Unbekannter Modus 'foo'.")]
    [InlineData("install", 1, "FEHLER: MSIX nicht gefunden: ")]
    public async Task Main_ExitCodeAndStandardError(string mode, int exitCode, string error)
    {
        var start = new ProcessStartInfo("dotnet") { RedirectStandardError = true, RedirectStandardOutput = true };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "RenneLin.Desktop.Provisioning.dll"));
        // An empty mode adds no argument, so the tool starts with no arguments at all and answers
        // with the usage text and exit code 2.
        if (mode.Length > 0) start.ArgumentList.Add(mode);
        using var process = Process.Start(start)!;
        var stderr = await process.StandardError.ReadToEndAsync();
        await process.WaitForExitAsync();

        Assert.Equal(exitCode, process.ExitCode);
        // `StartsWith` is used because the install error goes on after this prefix, with the path
        // it looked for.
        Assert.StartsWith(error, stderr);
    }

    /// <summary>
    /// In the first case, the surrounding spaces and the line break are trimmed. The first segment
    /// "28204ec3-9e90" and the last segment "8wekyb3d8bbwe" are joined with an underscore. The
    /// second case has a single underscore before the last segment, and that shape gives null, as
    /// do blank and null input.
    /// </summary>
    [Theory]
    [InlineData(" 28204ec3-9e90_1.2.0.0_x64__8wekyb3d8bbwe\r\n", "28204ec3-9e90_8wekyb3d8bbwe")]
    [InlineData("Name_1.0.0.0_x64_8wekyb3d8bbwe", null)]
    [InlineData("  ", null)]
    [InlineData(null, null)]
    public void ToPackageFamilyName_KeepsNameAndPublisherOfAFullName(string? fullName, string? expected)
    {
        Assert.Equal(expected, Provisioning::Program.ToPackageFamilyName(fullName));
    }
}
