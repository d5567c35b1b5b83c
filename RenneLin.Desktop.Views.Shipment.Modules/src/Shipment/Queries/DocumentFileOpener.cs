using System.ComponentModel;
using System.Diagnostics;
using cyvoLor.External.Rest.Client.Models;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Queries;

/// <summary>
/// Saves a file sent by the service and opens it with the program the OS associates with it,
/// when there is one.
/// </summary>
internal static class DocumentFileOpener
{
    public static async Task<string> OpenAsync(FileResponseInfo? file, long documentId, CancellationToken cancellationToken)
    {
        if (string.IsNullOrEmpty(file?.FileContent))
        {
            throw new InvalidOperationException($"Das Dokument {documentId} ist nicht verfügbar.");
        }

        // A fresh folder per call: a copy still open in a viewer stays locked on Windows, and the
        // file keeps its own name for the viewer's title.
        var fileName = Path.GetFileName(file.FileName);
        var path = Path.Combine(
            Directory.CreateTempSubdirectory("RenneLin.Desktop.").FullName,
            string.IsNullOrWhiteSpace(fileName) ? $"{documentId}.pdf" : fileName);

        await File.WriteAllBytesAsync(path, Convert.FromBase64String(file.FileContent), cancellationToken);

        try
        {
            using var _ = Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }
        catch (Win32Exception)
        {
            // No program to open it (none associated, or off Windows no opener such as xdg-open):
            // the saved copy and its path remain the answer.
        }

        return path;
    }
}
