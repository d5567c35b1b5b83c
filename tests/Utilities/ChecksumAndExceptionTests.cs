/*
 * Tests how the checksum generator handles properties marked for exclusion, and the text layout
 * that GetFullExceptionDetails produces for an exception chain.
 */
using Valdafen.Utilities.Attributes;
using Valdafen.Utilities.Extensions;
using Valdafen.Utilities.Generators;

namespace RenneLin.Desktop.Tests.Utilities;

public class ChecksumAndExceptionTests
{
    public class Letter
    {
        public string Name { get; set; } = "";
        public int Pages { get; set; }
        [IgnoreForChecksum] public DateTime UploadedAt { get; set; }
    }

    [Fact]
    public void Checksum_IgnoresMarkedPropertiesOnly()
    {
        var sum = ChecksumGenerator.GenerateSHA256Checksum(new Letter { Name = "a.pdf", Pages = 2, UploadedAt = DateTime.MinValue });

        // A SHA-256 digest is 32 bytes, so its lowercase hex form has exactly 64 characters.
        Assert.Matches("^[0-9a-f]{64}$", sum);
        // Only UploadedAt differs here, and it is marked IgnoreForChecksum, so the checksum must
        // stay the same; changing Pages below must change it.
        Assert.Equal(sum, ChecksumGenerator.GenerateSHA256Checksum(new Letter { Name = "a.pdf", Pages = 2, UploadedAt = DateTime.Now }));
        Assert.NotEqual(sum, ChecksumGenerator.GenerateSHA256Checksum(new Letter { Name = "a.pdf", Pages = 3 }));
    }

    [Fact]
    public void FullExceptionDetails_ListsEveryLevelWithItsData()
    {
        var inner = new ArgumentException("Seite fehlt");
        inner.Data["JobId"] = 42;
        var details = new InvalidOperationException("Upload fehlgeschlagen", inner).GetFullExceptionDetails();

        var nl = Environment.NewLine;
        // Levels count from 0 at the outermost exception, and the inner exception comes last, so
        // the output ends with the Data block that holds its JobId entry.
        Assert.Contains($"---- Exception Level 0 ----{nl}Type        : System.InvalidOperationException{nl}Message     : Upload fehlgeschlagen{nl}", details);
        Assert.Contains($"---- Exception Level 1 ----{nl}Type        : System.ArgumentException{nl}Message     : Seite fehlt{nl}", details);
        Assert.EndsWith($"Data:{nl}  JobId: 42{nl}", details);
        Assert.DoesNotContain("Level 2", details);
    }
}
