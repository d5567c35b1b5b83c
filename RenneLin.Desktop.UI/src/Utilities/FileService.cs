using Microsoft.Windows.Storage.Pickers;

namespace RenneLin.Desktop.UI.Utilities;

/// <summary>
/// Lets the user pick a file in the system's file picker, owned by the shipment window.
/// </summary>
public sealed class FileService
{
    /// <summary>
    /// Returns the chosen file's path, <see cref="AppError.NoValue"/> when the picker was closed
    /// without a choice, or <see cref="AppError.FilePickerFailed"/> when it could not be shown.
    /// </summary>
    public async Task<Result<string>> PickFileAsync(IEnumerable<string> extensions)
    {
        try
        {
            var picker = new FileOpenPicker(App.Window.AppWindow.Id)
            {
                ViewMode = PickerViewMode.List,
                SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
            };
            foreach (var extension in extensions)
            {
                picker.FileTypeFilter.Add(extension);
            }

            var file = await picker.PickSingleFileAsync();
            return file is null ? Result<string>.Failure(AppError.NoValue) : Result<string>.Success(file.Path);
        }
        catch (Exception)
        {
            return Result<string>.Failure(AppError.FilePickerFailed);
        }
    }
}
