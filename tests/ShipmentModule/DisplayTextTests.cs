/*
 * Checks the German display texts of the shipment models. `SelectedFileModel.FromPath` turns a
 * file's name, extension, size and last write time into a name, a type label and a meta line.
 * `DocumentModel` derives its attachment tooltip from its attachment list. Test files get a chosen
 * length and write time in a temporary folder that each test instance owns.
 */
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;

namespace RenneLin.Desktop.Tests.ShipmentModule;

public sealed class DisplayTextTests : IDisposable
{
    /// <summary>
    /// xUnit creates one instance per test, so every test gets its own folder, and `Dispose`
    /// removes it with all files.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("hc-display-").FullName;

    public void Dispose() => Directory.Delete(_folder, true);

    private string CreateFile(string name, long length, DateTime lastWrite)
    {
        var path = Path.Combine(_folder, name);
        using (var stream = File.Create(path))
        {
            // `SetLength` gives the file the wanted size without writing any content.
            stream.SetLength(length);
        }
        // The write time is set after the stream is closed, so it is the last change made to the
        // file.
        File.SetLastWriteTime(path, lastWrite);
        return path;
    }

    [Fact]
    public void Selected_file_shows_type_size_and_modification_in_german()
    {
        var today = DateTime.Today.AddHours(9).AddMinutes(5);
        // 1536 bytes are 1.5 KB, yet the line shows "1 KB". Today's time is shown as "heute um"
        // with the short time, here 09:05.
        var small = SelectedFileModel.FromPath(CreateFile("brief.pdf", 1536, today));
        Assert.Equal(("brief.pdf", "PDF"), (small.DisplayName, small.FileTypeLabel));
        Assert.Equal($"1 KB · heute um {today:t} geändert", small.MetaLine);

        var yesterday = today.AddDays(-1);
        // The second argument replaces the file name as the display name.
        var large = SelectedFileModel.FromPath(CreateFile("serie.docx", 3_355_443, yesterday), "Serienbrief März");
        Assert.Equal("Serienbrief März", large.DisplayName);
        // 3,355,443 / 1,048,576 ≈ 3.2 MB. The expected number is formatted with "0.#" in the
        // current culture, as the model's text is, so the comparison holds under a German or
        // English culture.
        Assert.Equal($"{3.2.ToString("0.#")} MB · gestern um {yesterday:t} geändert", large.MetaLine);

        var older = today.AddDays(-10);
        // Ten days back, the full date and time appear after "am". Even 10 bytes show as "1 KB".
        Assert.Equal($"1 KB · am {older:g} geändert", SelectedFileModel.FromPath(CreateFile("alt.pdf", 10, older)).MetaLine);
    }

    [Fact]
    public void Missing_selected_file_has_an_empty_meta_line()
    {
        // The file is never created. The type label comes from the last extension only, and the
        // meta line stays empty.
        var model = SelectedFileModel.FromPath(Path.Combine(_folder, "fehlt.tar.gz"));

        Assert.Equal(("fehlt.tar.gz", "GZ", string.Empty), (model.DisplayName, model.FileTypeLabel, model.MetaLine));
    }

    [Fact]
    public void Document_attachment_tooltip_follows_the_attachment_count()
    {
        var document = new DocumentModel();
        var changed = new List<string?>();
        document.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        // The tooltip has three forms: no attachments, one ("1 Anlage"), and more ("3 Anlagen").
        Assert.Equal("Anlage hinzufügen", document.AttachmentTooltip);
        document.AttachmentPaths.Add("a.pdf");
        Assert.Equal("1 Anlage", document.AttachmentTooltip);
        document.AttachmentPaths.Add("b.pdf");
        document.AttachmentPaths.Add("c.pdf");
        Assert.Equal("3 Anlagen", document.AttachmentTooltip);
        // Adding to `AttachmentPaths` raises `PropertyChanged` for `AttachmentTooltip`, so a bound
        // view refreshes.
        Assert.Contains(nameof(DocumentModel.AttachmentTooltip), changed);
        Assert.Equal(("Anzeigen", "Bestätigen", "Löschen", "Frankierung anzeigen"),
            (document.ViewTooltip, document.ConfirmText, document.DeleteTooltip, document.ShowPostageTooltip));
    }
}
