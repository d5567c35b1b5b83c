using System.IO;
using RenneLin.Desktop.I18n.Labels;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;

/// <summary>
/// Represents a file selected for upload.
/// </summary>
public sealed class SelectedFileModel
{
    private SelectedFileModel(string filePath, string displayName, string fileTypeLabel, string metaLine)
    {
        FilePath = filePath;
        DisplayName = displayName;
        FileTypeLabel = fileTypeLabel;
        MetaLine = metaLine;
    }

    /// <summary>
    /// Gets the file path.
    /// </summary>
    public string FilePath { get; }

    /// <summary>
    /// Gets the display name of the file.
    /// </summary>
    public string DisplayName { get; }

    /// <summary>
    /// Gets the file type (e.g. PDF, DOCX).
    /// </summary>
    public string FileTypeLabel { get; }

    /// <summary>
    /// Gets the meta line, e.g. "3.2 MB · modified today".
    /// </summary>
    public string MetaLine { get; }

    /// <summary>
    /// Creates a model from a file path.
    /// </summary>
    /// <param name="filePath">The file path.</param>
    /// <param name="displayName">Optional display name; defaults to the file name.</param>
    public static SelectedFileModel FromPath(string filePath, string? displayName = null)
    {
        // A null or whitespace display name falls back to the bare file name.
        var name = Path.GetFileName(filePath);
        return new SelectedFileModel(
            filePath,
            string.IsNullOrWhiteSpace(displayName) ? name : displayName,
            BuildFileTypeLabel(filePath),
            BuildMetaLine(filePath));
    }

    private static string BuildFileTypeLabel(string filePath)
    {
        var extension = Path.GetExtension(filePath);
        // A file without an extension gets an empty label. Only the last extension is used:
        // "report.pdf" gives "PDF" and "a.tar.gz" gives "GZ".
        return string.IsNullOrEmpty(extension)
            ? string.Empty
            : extension.TrimStart('.').ToUpperInvariant();
    }

    private static string BuildMetaLine(string filePath)
    {
        // A missing or unreadable file gives an empty meta line, so building the model never
        // throws here.
        try
        {
            var info = new FileInfo(filePath);
            if (!info.Exists)
            {
                return string.Empty;
            }

            return $"{FormatSize(info.Length)} · {FormatModified(info.LastWriteTime)}";
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    private static string FormatSize(long bytes)
    {
        // Sizes use binary units. Below 1 MiB, whole kilobytes are shown, with a minimum of 1: 500
        // bytes show as 1 and 1536 bytes as 1.
        if (bytes < 1024 * 1024)
        {
            return string.Format(Labels.FileSizeKilobytes, Math.Max(1, bytes / 1024));
        }

        // One optional decimal in the current culture. 3,355,443 bytes show as 3.2.
        return string.Format(Labels.FileSizeMegabytes, (bytes / (1024.0 * 1024.0)).ToString("0.#"));
    }

    /// <summary>
    /// LastWriteTime is local time and is compared by calendar day with DateTime.Today. Today and
    /// yesterday show the short time only, and older dates show the general date and time.
    /// </summary>
    private static string FormatModified(DateTime lastWriteTime)
    {
        var date = lastWriteTime.Date;
        var time = lastWriteTime.ToString("t");

        if (date == DateTime.Today)
        {
            return string.Format(Labels.ModifiedToday, time);
        }

        return date == DateTime.Today.AddDays(-1)
            ? string.Format(Labels.ModifiedYesterday, time)
            : string.Format(Labels.ModifiedOnDate, lastWriteTime.ToString("g"));
    }
}
