/*
 * Tests how EnvironmentModeProvider picks the mode from a command-line switch and from marker
 * files. It fakes both by writing empty files into the base directory and replacing the process's
 * argument list.
 */
using System.Reflection;
using Valdafen.Utilities.Environment.Enums;
using Valdafen.Utilities.Environment.Providers;

namespace RenneLin.Desktop.Tests.Utilities;

[CollectionDefinition(nameof(EnvironmentModeProviderTests), DisableParallelization = true)]
public class EnvironmentModeCollection;

// Marker files beside the program and the process's command line are shared by every test,
// so these tests run alone and restore both.
[Collection(nameof(EnvironmentModeProviderTests))]
public class EnvironmentModeProviderTests
{
    /// <summary>
    /// Non-public static field of Environment that holds the command-line arguments; the tests
    /// overwrite it through reflection.
    /// </summary>
    private static readonly FieldInfo _commandLine = typeof(Environment).GetField("s_commandLineArgs", BindingFlags.NonPublic | BindingFlags.Static)!;

    private static EnvironmentMode ModeWith(string[] markerFiles, params string[] args)
    {
        var original = _commandLine.GetValue(null);
        var paths = markerFiles.Select(f => Path.Combine(AppContext.BaseDirectory, f)).ToList();
        try
        {
            paths.ForEach(p => File.WriteAllText(p, ""));
            // The first element takes the slot of the program path, so the given args follow as
            // real arguments.
            _commandLine.SetValue(null, new[] { "host" }.Concat(args).ToArray());
            return new EnvironmentModeProvider(null!).Mode;
        }
        finally
        {
            _commandLine.SetValue(null, original);
            paths.ForEach(File.Delete);
        }
    }

    /// <summary>
    /// The last switch wins, with name and value matched ignoring case, even though two marker
    /// files are present; an unrecognised value gives Unknown.
    /// </summary>
    [Theory]
    [InlineData(EnvironmentMode.Live, "-bunnyhop:test", "-BUNNYHOP:Live")]
    [InlineData(EnvironmentMode.Unknown, "-bunnyhop:staging")]
    public void Switch_LastOneDecidesAndOverridesMarkerFiles(EnvironmentMode expected, params string[] args)
    {
        Assert.Equal(expected, ModeWith(["devel", "test"], args));
    }

    [Fact]
    public void MarkerFile_GivesTheMode_AndNoneGivesUnknown()
    {
        Assert.Equal(EnvironmentMode.Devel, ModeWith(["devel"]));
        Assert.Equal(EnvironmentMode.Unknown, ModeWith([]));
    }

    [Fact]
    public void MarkerFile_RejectsASecondMarkerOrAVersionFile()
    {
        var two = Assert.Throws<InvalidOperationException>(() => ModeWith(["live", "test"]));
        Assert.StartsWith("Folgendes gefundene Anweisungsmoduse ist unzulässig", two.Message);

        // A version file beside a mode marker is refused as well.
        var ver = Assert.Throws<InvalidOperationException>(() => ModeWith(["live", "app.ver"]));
        Assert.Equal("The files ProgramMode.txt and ProgramVersion.txt are not allowed to exist together!", ver.Message);
    }
}
