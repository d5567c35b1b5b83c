namespace RenneLin.Desktop.Configuration;

/// <summary>
/// File types the user may upload.
/// </summary>
public static class FileUploadConfiguration
{
    /// <summary>
    /// The same allowlist FileUploadValidator checks (PDF and DOCX); the file picker offers only
    /// these.
    /// </summary>
    public static IReadOnlyList<string> SupportedExtensions { get; } = [".pdf", ".docx"];
}
