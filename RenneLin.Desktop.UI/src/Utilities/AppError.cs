namespace RenneLin.Desktop.UI.Utilities;

/// <summary>
/// An error a utility reports instead of throwing; callers compare <see cref="Code"/>.
/// </summary>
public sealed record AppError(string Code)
{
    /// <summary>Nothing was chosen, e.g. the file picker was closed; callers end quietly on it.</summary>
    public static AppError NoValue { get; } = new(nameof(NoValue));

    /// <summary>The file picker could not be shown.</summary>
    public static AppError FilePickerFailed { get; } = new(nameof(FilePickerFailed));
}
