/*
 * Shows modal message and yes/no dialogs on the window the tracker reports as current, by
 * anchoring each ContentDialog to that window's content XamlRoot. When there is no current window,
 * or it has no content, nothing is shown. Message calls then return quietly and confirmations
 * return false. A confirmation reports true only when its primary button is chosen.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Controls;
using Valdafen.I18n.Words;
using Valdafen.Notifications.WinUI.Dialog.Abstractions.Contracts;

namespace Valdafen.Notifications.WinUI.Dialog.Services;

public class DialogService : IDialogService
{
    private readonly ICurrentWindowProvider _windowProvider;

    public DialogService(ICurrentWindowProvider windowProvider)
    {
        _windowProvider = windowProvider;
    }

    /// <summary>
    /// Looks exactly like ShowInfoAsync: a single OK close button.
    /// </summary>
    public async Task ShowErrorAsync(string title, string message)
    {
        await ShowDialogAsync(title, message, Words.OK);
    }

    public async Task ShowInfoAsync(string title, string message)
    {
        await ShowDialogAsync(title, message, Words.OK);
    }

    public async Task<bool> ShowConfirmationAsync(string title, string message)
    {
        var xamlRoot = GetXamlRoot();
        if (xamlRoot == null)
            return false;

        // Primary is the default button, so Enter picks Yes. No, or dismissing with Escape, gives
        // a non-Primary result and so false.
        var dialog = new ContentDialog
        {
            Title = title,
            Content = message,
            PrimaryButtonText = Words.Yes,
            CloseButtonText = Words.No,
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = xamlRoot
        };

        var result = await dialog.ShowAsync();
        return result == ContentDialogResult.Primary;
    }

    /// <summary>
    /// Without <paramref name="confirmText"/> the confirming button says <see cref="Words.Yes"/>; like
    /// <see cref="ShowConfirmationAsync"/> it returns false when nothing can be shown.
    /// </summary>
    public async Task<bool> ShowWarningConfirmationAsync(string title, string message, string cancelText, string confirmText = null)
    {
        var xamlRoot = GetXamlRoot();
        if (xamlRoot == null)
            return false;

        // Unlike ShowConfirmationAsync, the cancel button is the default here, so pressing Enter
        // cancels.
        var dialog = new ContentDialog
        {
            Title = title,
            Content = message,
            PrimaryButtonText = confirmText ?? Words.Yes,
            CloseButtonText = cancelText,
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = xamlRoot
        };

        var result = await dialog.ShowAsync();
        return result == ContentDialogResult.Primary;
    }

    private async Task ShowDialogAsync(string title, string message, string closeButtonText)
    {
        var xamlRoot = GetXamlRoot();
        if (xamlRoot == null)
            return;

        var dialog = new ContentDialog
        {
            Title = title,
            Content = message,
            CloseButtonText = closeButtonText,
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = xamlRoot
        };

        // The result is ignored; the task completes once the dialog is dismissed.
        await dialog.ShowAsync();
    }

    private Microsoft.UI.Xaml.XamlRoot GetXamlRoot()
    {
        // A missing current window or a window without content yields null, which every caller
        // treats as "cannot show".
        return _windowProvider.CurrentWindow?.Content?.XamlRoot;
    }
}
