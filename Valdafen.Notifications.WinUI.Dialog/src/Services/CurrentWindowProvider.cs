/*
 * Tracks which registered window is current, so other code knows where to attach UI. Registering a
 * window hooks its activation and close events. Activation makes that window current. Closing it
 * falls back to another still-alive tracked window, or to null. Each change raises
 * CurrentWindowChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace Valdafen.Notifications.WinUI.Dialog.Services;

public class CurrentWindowProvider : ICurrentWindowProvider
{
    private Window _currentWindow;
    /// <summary>
    /// Weak references mean this list alone keeps no window alive. Dead entries are pruned whenever
    /// a window closes.
    /// </summary>
    private readonly List<WeakReference<Window>> _trackedWindows = new();

    public Window CurrentWindow => _currentWindow;

    public event EventHandler<Window> CurrentWindowChanged;

    public void RegisterWindow(Window window)
    {
        if (!_trackedWindows.Any(wr => wr.TryGetTarget(out var w) && w == window))
        {
            _trackedWindows.Add(new WeakReference<Window>(window));
        }

        window.Activated += OnWindowActivated;
        window.Closed += OnWindowClosed;

        // Only the first registered window becomes current at once. Later ones wait until they are
        // activated.
        if (_currentWindow == null) SetCurrentWindow(window);
    }

    public void SetCurrentWindow(Window window)
    {
        if (_currentWindow != window)
        {
            _currentWindow = window;
            CurrentWindowChanged?.Invoke(this, window);
        }
    }

    private void OnWindowActivated(object sender, WindowActivatedEventArgs args)
    {
        // Any state other than Deactivated makes the sender current.
        if (args.WindowActivationState == WindowActivationState.Deactivated) return;

        if (sender is Window window)
        {
            SetCurrentWindow(window);
        }
    }

    private void OnWindowClosed(object sender, WindowEventArgs args)
    {
        if (sender is Window closedWindow)
        {
            closedWindow.Activated -= OnWindowActivated;
            closedWindow.Closed -= OnWindowClosed;

            // Also drops entries whose window was collected, so the fallback below finds a live
            // window or none.
            _trackedWindows.RemoveAll(wr => !wr.TryGetTarget(out var w) || w == closedWindow);

            if (_currentWindow == closedWindow)
            {
                // The fallback is the earliest-registered live window, not the most recently
                // active one.
                var fallbackReference = _trackedWindows.FirstOrDefault(wr => wr.TryGetTarget(out var _));
                if (fallbackReference != null && fallbackReference.TryGetTarget(out var w))
                {
                    SetCurrentWindow(w);
                }
                else
                {
                    _currentWindow = null;
                    CurrentWindowChanged?.Invoke(this, null);
                }
            }
        }
    }
}
