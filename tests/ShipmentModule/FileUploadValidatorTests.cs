/*
 * Checks `FileUploadValidator.Validate`, which accepts .pdf and .docx files. The extension is
 * compared without regard to case, and the file's leading bytes must fit the extension. Missing,
 * unsupported, empty, oversized and mismatched files are rejected with an
 * `InvalidOperationException` whose German message says why. Test files live in a temporary folder
 * per test instance.
 */
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Validation;

namespace RenneLin.Desktop.Tests.ShipmentModule;

public sealed class FileUploadValidatorTests : IDisposable
{
    private static readonly byte[] Pdf = "%PDF-1.7"u8.ToArray();
    /// <summary>
    /// These bytes serve as the content accepted for .docx and refused for .pdf.
    /// </summary>
    private static readonly byte[] Zip = [0x50, 0x4B, 0x03, 0x04, 0x14, 0x00];

    private readonly string _folder = Directory.CreateTempSubdirectory("hc-upload-").FullName;

    public void Dispose() => Directory.Delete(_folder, true);

    private string Write(string name, byte[] content, long? length = null)
    {
        var path = Path.Combine(_folder, name);
        using var stream = File.Create(path);
        stream.Write(content);
        if (length.HasValue)
        {
            // Written first and then extended, so the header stays at the start while the file
            // reaches the exact size under test.
            stream.SetLength(length.Value);
        }
        return path;
    }

    private static string Rejection(string path) => Assert.Throws<InvalidOperationException>(() => FileUploadValidator.Validate(path)).Message;

    [Fact]
    public void Accepts_real_pdf_and_docx_files_up_to_the_limit()
    {
        FileUploadValidator.Validate(Write("brief.PDF", Pdf));
        FileUploadValidator.Validate(Write("brief.docx", Zip));
        // A file of exactly `MaxFileSizeBytes` is accepted; one byte more is rejected below as "zu
        // gross".
        FileUploadValidator.Validate(Write("gross.pdf", Pdf, FileUploadValidator.MaxFileSizeBytes));

        Assert.True(FileUploadValidator.HasSupportedExtension("C:/x/Brief.Docx"));
        Assert.False(FileUploadValidator.HasSupportedExtension("brief.doc"));
    }

    [Fact]
    public void Rejects_missing_unsupported_empty_and_oversized_files()
    {
        Assert.Contains("nicht gefunden: fehlt.pdf", Rejection(Path.Combine(_folder, "fehlt.pdf")));
        Assert.Contains("'.txt' wird nicht unterstuetzt", Rejection(Write("brief.txt", Pdf)));
        // A name without an extension is reported with an empty extension, ''.
        Assert.Contains("'' wird nicht unterstuetzt", Rejection(Write("brief", Pdf)));
        Assert.Contains("leer", Rejection(Write("leer.pdf", [])));
        Assert.Contains("zu gross", Rejection(Write("riesig.pdf", Pdf, FileUploadValidator.MaxFileSizeBytes + 1)));
    }

    [Fact]
    public void Rejects_a_pdf_whose_content_is_not_a_pdf()
    {
        Assert.Contains("Format '.pdf'", Rejection(Write("umbenannt.pdf", Zip)));
        // Two bytes are too few to match the PDF header, so the content counts as the wrong
        // format.
        Assert.Contains("Format '.pdf'", Rejection(Write("kurz.pdf", [0x25, 0x50])));
        Assert.Contains("Format '.docx'", Rejection(Write("brief.docx", Pdf)));
    }
}
