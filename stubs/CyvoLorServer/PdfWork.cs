// Stand-in of the cyvoLor REST service (stubs/CyvoLorServer), written from the calls of the clients of cyvoLor.External.Rest.Client:
// the work on the uploaded bytes — page counts and page texts, split points, the recipient address,
// DOCX turned into PDF, a letter joined with its attachments, and the first page with its marks.
using System.IO.Compression;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using cyvoLor.External.Rest.Client.Models;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace CyvoLorServer;

/// <summary>An uploaded file ready for processing: its PDF bytes and the text lines of each page.</summary>
internal sealed record PdfFile(byte[] Pdf, IReadOnlyList<string[]> PageLines, bool FromDocx)
{
    public int PageCount => PageLines.Count;
}

internal static partial class PdfWork
{
    /// <summary>Reads a PDF, or turns a DOCX into a PDF of its text; anything else is refused.</summary>
    public static PdfFile Load(byte[] content)
    {
        var fromDocx = content.AsSpan().StartsWith("PK"u8);
        if (!fromDocx && !content.AsSpan().StartsWith("%PDF"u8))
            throw new StubException(400, "Nur PDF- und DOCX-Dateien werden verarbeitet.");
        try
        {
            var pdf = fromDocx ? DocxToPdf(content) : content;
            using var document = PdfDocument.Open(pdf);
            return new PdfFile(pdf, document.GetPages().Select(Lines).ToList(), fromDocx);
        }
        catch (Exception ex) when (ex is not StubException)
        {
            throw new StubException(400, "Die Datei kann nicht gelesen werden.");
        }
    }

    /// <summary>First pages (1-based) of the letters when every letter has <paramref name="pages"/> pages.</summary>
    public static List<int> SplitEvery(int pageCount, int pages)
        => Enumerable.Range(0, (pageCount + pages - 1) / pages).Select(i => i * pages + 1).ToList();

    /// <summary>First pages of the letters when each letter starts on a page that shows the mark.</summary>
    public static List<int> SplitAtMark(PdfFile file, string mark)
        => Enumerable.Range(1, file.PageCount)
            .Where(p => p == 1 || file.PageLines[p - 1].Any(l => l.Contains(mark, StringComparison.OrdinalIgnoreCase)))
            .ToList();

    /// <summary>The recipient block of a first page: up to two lines, street with number, zip and city.</summary>
    public static AddressDocumentInfo? FindAddress(string[] lines)
    {
        for (var i = 1; i < lines.Length; i++)
        {
            var zip = ZipCity().Match(lines[i]);
            var street = StreetNumber().Match(lines[i - 1]);
            if (zip.Success && street.Success)
            {
                return new AddressDocumentInfo
                {
                    ExtractedTextFromDocument = string.Join("\n", lines[Math.Max(0, i - 3)..(i + 1)]),
                    Street = street.Groups[1].Value,
                    HouseNumber = street.Groups[2].Value,
                    Zip = zip.Groups[1].Value,
                    City = zip.Groups[2].Value,
                    Country = "DE"
                };
            }
        }
        return null;
    }

    /// <summary>The letter's pages followed by all pages of its attachments, as one PDF.</summary>
    public static byte[] Join(PdfFile file, int firstPage, int pageCount, IEnumerable<PdfFile> attachments)
    {
        var files = new List<byte[]> { file.Pdf };
        var pages = new List<IReadOnlyList<int>> { Enumerable.Range(firstPage, pageCount).ToList() };
        foreach (var attachment in attachments)
        {
            files.Add(attachment.Pdf);
            pages.Add(Enumerable.Range(1, attachment.PageCount).ToList());
        }
        return PdfMerger.Merge(files, pages);
    }

    /// <summary>The letter's first page with the address window framed and the postage mark at the top right.</summary>
    public static byte[] MarkPage(PdfFile file, int pageNumber, string postage)
    {
        using var source = PdfDocument.Open(file.Pdf);
        var size = source.GetPage(pageNumber);
        using var builder = new PdfDocumentBuilder();
        var font = builder.AddStandard14Font(Standard14Font.Helvetica);
        var page = builder.AddPage(source, pageNumber);
        page.NewContentStreamAfter();
        // DIN 5008 address window: 20 mm from the left edge, 45 to 90 mm from the top, 85 mm wide.
        page.DrawRectangle(new PdfPoint(57, size.Height - 255), 241, 128);
        page.AddText(Printable(postage), 8, new PdfPoint(size.Width - 220, size.Height - 40), font);
        return builder.Build();
    }

    private static string[] Lines(Page page) => page.GetWords()
        .GroupBy(w => Math.Round(w.BoundingBox.Bottom))
        .OrderByDescending(g => g.Key)
        .Select(g => string.Join(" ", g.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text)))
        .ToArray();

    /// <summary>Writes the paragraphs of a DOCX as lines of A4 pages; an explicit page break starts a new page.</summary>
    private static byte[] DocxToPdf(byte[] docx)
    {
        XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        using var zip = new ZipArchive(new MemoryStream(docx));
        using var stream = zip.GetEntry("word/document.xml")?.Open() ?? throw new InvalidDataException();
        var paragraphs = XDocument.Load(stream).Descendants(w + "p").ToList();

        using var builder = new PdfDocumentBuilder();
        var font = builder.AddStandard14Font(Standard14Font.Helvetica);
        var page = builder.AddPage(PageSize.A4);
        var y = page.PageSize.Height - 60;
        foreach (var paragraph in paragraphs)
        {
            if (y < 60 || paragraph.Descendants(w + "br").Any(b => (string?)b.Attribute(w + "type") == "page"))
            {
                page = builder.AddPage(PageSize.A4);
                y = page.PageSize.Height - 60;
            }
            var text = Printable(string.Concat(paragraph.Descendants(w + "t").Select(t => t.Value)));
            if (text.Trim().Length > 0)
                page.AddText(text, 11, new PdfPoint(60, y), font);
            y -= 14;
        }
        return builder.Build();
    }

    /// <summary>PdfPig's standard Helvetica writes ASCII and ß only: umlauts are spelled out, anything else becomes '?'.</summary>
    private static string Printable(string text) => string.Concat(text.Select(c => c switch
    {
        'ä' => "ae", 'ö' => "oe", 'ü' => "ue", 'Ä' => "Ae", 'Ö' => "Oe", 'Ü' => "Ue", '\t' => " ",
        >= ' ' and <= '~' or 'ß' => c.ToString(),
        _ => "?"
    }));

    [GeneratedRegex(@"^(\d{5})\s+(\p{L}[\p{L} .\-]*)$")]
    private static partial Regex ZipCity();

    [GeneratedRegex(@"^(\p{L}.*?)\s+(\d+\s?[a-zA-Z]?)$")]
    private static partial Regex StreetNumber();
}
