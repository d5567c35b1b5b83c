using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Validation;

/// <summary>
/// Stateless validator for user-supplied document uploads.
/// Enforces extension-, size-, and magic-byte checks against
/// a PDF/DOCX allowlist with a fixed size ceiling.
/// </summary>
public static class FileUploadValidator
{
    // Size ceiling (50 MiB).
    public const long MaxFileSizeBytes = 50L * 1024 * 1024;

    // Allowed file extensions and their expected magic-byte prefixes.
    private static readonly Dictionary<string, byte[]> AllowedMagicBytes = new(StringComparer.OrdinalIgnoreCase)
    {
        { ".pdf",  [0x25, 0x50, 0x44, 0x46] },              // %PDF
        { ".docx", [0x50, 0x4B, 0x03, 0x04] }               // PK\x03\x04 (ZIP container used by OOXML)
    };

    /// <summary>
    /// Derived from the magic-byte keys so the two allowlists cannot drift apart; adding an
    /// extension means adding its signature there.
    /// </summary>
    private static readonly HashSet<string> AllowedExtensions = new(AllowedMagicBytes.Keys, StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Returns <c>true</c> when the given path has an extension on the allowlist.
    /// Cheap, side-effect-free check that does not open the file,
    /// unlike the heavier <see cref="Validate"/> pass.
    /// </summary>
    public static bool HasSupportedExtension(string filePath)
        => AllowedExtensions.Contains(Path.GetExtension(filePath));

    /// <summary>
    /// Validates the specified file against size, extension, and magic-byte checks.
    /// Throws an <see cref="InvalidOperationException"/> with a user-friendly message on failure.
    /// </summary>
    /// <param name="filePath">Path to the file chosen by the user.</param>
    public static void Validate(string filePath)
    {
        // Checked first so a missing file reports "not found" rather than failing later when
        // FileInfo or OpenRead touch it.
        if (!File.Exists(filePath))
        {
            throw new InvalidOperationException($"Die Datei wurde nicht gefunden: {Path.GetFileName(filePath)}");
        }

        // Early, cheap extension check before we open the file.
        string extension = Path.GetExtension(filePath);
        // Path.GetExtension returns an empty string for names like "report" or "archive.", which
        // would otherwise reach the dictionary lookups.
        if (string.IsNullOrEmpty(extension) || !AllowedExtensions.Contains(extension))
        {
            throw new InvalidOperationException(
                $"Der Dateityp '{extension}' wird nicht unterstuetzt. Erlaubt sind: {string.Join(", ", AllowedExtensions)}.");
        }

        // Length is read only after the existence check, since FileInfo.Length throws for a
        // missing file.
        var fileInfo = new FileInfo(filePath);

        // Reject empty and oversized files.
        if (fileInfo.Length == 0)
        {
            throw new InvalidOperationException("Die Datei ist leer und kann nicht hochgeladen werden.");
        }
        // The limit is inclusive: exactly 52,428,800 bytes passes, one more byte fails.
        if (fileInfo.Length > MaxFileSizeBytes)
        {
            // Example: 78,643,200 bytes shows as "75.0 MB"; the limit part uses integer division
            // and always shows 50.
            throw new InvalidOperationException(
                $"Die Datei ist zu gross ({fileInfo.Length / (1024.0 * 1024):F1} MB). Maximal erlaubt: {MaxFileSizeBytes / (1024 * 1024)} MB.");
        }

        // Magic-byte check: extension alone is not trustworthy.
        if (AllowedMagicBytes.TryGetValue(extension, out byte[]? expected))
        {
            using var fs = File.OpenRead(filePath);
            // Only the signature length is read, four bytes for both PDF and DOCX.
            byte[] header = new byte[expected.Length];
            // A single Read may return fewer bytes than requested, so the count is checked below
            // before comparing.
            int read = fs.Read(header, 0, header.Length);

            // Reject if the file is too short to contain the expected signature
            // or the signature bytes do not match.
            if (read < expected.Length || !header.AsSpan().SequenceEqual(expected))
            {
                // A DOCX signature only proves a ZIP container, so any ZIP renamed to .docx still
                // passes.
                throw new InvalidOperationException(
                    $"Der Dateiinhalt stimmt nicht mit dem erwarteten Format '{extension}' ueberein. " +
                    "Die Datei ist moeglicherweise beschaedigt oder wurde umbenannt.");
            }
        }
    }
}
