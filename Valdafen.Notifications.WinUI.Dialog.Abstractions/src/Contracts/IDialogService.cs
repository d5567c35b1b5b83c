using System.Threading.Tasks;

namespace Valdafen.Notifications.WinUI.Dialog.Abstractions.Contracts;

/// <summary>
/// Shows modal dialogs to the user without tying the caller to a UI framework.
/// </summary>
public interface IDialogService
{
    Task ShowErrorAsync(string title, string message);

    Task ShowInfoAsync(string title, string message);

    /// <summary>
    /// Asks a yes/no question; true when the user answered yes.
    /// </summary>
    Task<bool> ShowConfirmationAsync(string title, string message);

    /// <summary>
    /// Shows a warning with a cancel button and a confirming button, labelled
    /// <paramref name="confirmText"/> or, when that is not given, the library's word for yes; true when
    /// the user confirmed.
    /// </summary>
    Task<bool> ShowWarningConfirmationAsync(string title, string message, string cancelText, string confirmText = null);
}
