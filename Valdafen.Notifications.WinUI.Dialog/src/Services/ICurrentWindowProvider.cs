/*
 * Contract the dialog service uses to find the current window and follow its changes.
 */
using System;
using Microsoft.UI.Xaml;

namespace Valdafen.Notifications.WinUI.Dialog.Services;

public interface ICurrentWindowProvider
{
    Window CurrentWindow { get; }
    event EventHandler<Window> CurrentWindowChanged;

    void RegisterWindow(Window window);
    void SetCurrentWindow(Window window);
}
