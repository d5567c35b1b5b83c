using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;

namespace RenneLin.Desktop.UI.Utilities;

/// <summary>
/// The app's window as the independent confirmation brings it back: shown when hidden, restored
/// when minimized, and activated.
/// </summary>
public sealed class DialogWindow(Window window)
{
    public bool IsVisible => window.AppWindow.IsVisible;

    public bool IsMinimized => window.AppWindow.Presenter is OverlappedPresenter { State: OverlappedPresenterState.Minimized };

    public void Show() => window.AppWindow.Show();

    public void Restore() => (window.AppWindow.Presenter as OverlappedPresenter)?.Restore();

    public void Activate() => window.Activate();
}
