/*
 * Settings page that gets its view model from the app's service lookup, loads stored settings on
 * construction and saves them again whenever an input raises a change event. After each save it
 * briefly fades in a check icon next to the affected section (user, print or refresh). The
 * _isInitialized flag is set only once the page has loaded, so change events fired earlier save
 * but show no icon. A button resets the onboarding tour and starts it again on the shipment
 * window, and leaving the page stops compiled-binding tracking.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using RenneLin.Desktop.UI.Views.Shipment.Tour;
using RenneLin.Desktop.UI.Windows.Shipment;
using RenneLin.Desktop.PrintSupport;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.ViewModels;
using RenneLin.Desktop.I18n.Labels;
using RenneLin.Desktop.I18n.Tour;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

namespace RenneLin.Desktop.UI.Views.Shipment.Pages;

public sealed partial class SettingsPage : Page
{
    /// <summary>
    /// Set only by the Loaded handler and read only by ShowSavedIndicator, which returns without
    /// animating while it is false.
    /// </summary>
    private bool _isInitialized;

    /// <summary>
    ///     Liefert die ViewModel-Instanz für die XAML-Bindings.
    /// </summary>
    public SettingsViewModel ViewModel { get; }

    /// <summary>
    ///     Farbmodus-Optionen für die ComboBox.
    /// </summary>
    public List<ColorMode> ColorModeItems { get; } = Enum.GetValues<ColorMode>().ToList();

    /// <summary>
    ///     Druckmodus-Optionen für die ComboBox.
    /// </summary>
    public List<PrintMode> PrintModeItems { get; } = Enum.GetValues<PrintMode>().ToList();

    /// <summary>
    ///     Version der Anwendung für die Anzeige.
    /// </summary>
    public string AppVersion { get; } = $"v{Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version ?? "–"}";

    /// <summary>
    ///     Button-Inhalt zum Neustart der App-Einführung.
    /// </summary>
    public string TourRestartLabel { get; } = TourTexts.RestartTour;

    /// <summary>
    ///     Erklärungstext zur App-Einführung.
    /// </summary>
    public string TourRestartDescription { get; } = TourTexts.RestartTourDescription;

    /// <summary>
    ///     Name des Druckertreibers für die Anzeige.
    /// </summary>
    public string PrinterDriverName { get; } = PrinterPaths.IsPsaDriver
        ? Labels.PrinterDriverPsa
        : Labels.PrinterDriverV4;

    public SettingsPage()
    {
        InitializeComponent();

        ViewModel = App.GetService<SettingsViewModel>();

        // If loading raises change events, their handlers still run the save commands, but the
        // check icons stay hidden because _isInitialized is not yet true.
        ViewModel.LoadSettingsCommand?.Execute(null);

        Loaded += (_, _) => _isInitialized = true;
    }

    protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Stops the compiled bindings from reacting to view-model updates once the page is no
        // longer shown.
        Bindings.StopTracking();
    }

    /// <summary>
    ///     Speichert die Kundennummer nach einer Änderung und zeigt kurz die Bestätigung an.
    /// </summary>
    private void OnCustomerNumberChanged(object sender, object e)
    {
        ViewModel.SaveCustomerNumberCommand?.Execute(null);
        // Customer number, password and general user settings all use UserSavedIcon, so the user
        // section shows a single check icon.
        ShowSavedIndicator(UserSavedIcon);
    }

    /// <summary>
    ///     Speichert das Passwort nach einer Änderung und zeigt kurz die Bestätigung an.
    /// </summary>
    private void OnUserPasswordChanged(object sender, RoutedEventArgs e)
    {
        ViewModel.SavePasswordCommand?.Execute(null);
        ShowSavedIndicator(UserSavedIcon);
    }

    private void OnUserSettingsChanged(object sender, object e)
    {
        ViewModel.SaveSettingsCommand?.Execute(null);
        ShowSavedIndicator(UserSavedIcon);
    }

    private void OnPrintSettingsChanged(object sender, object e)
    {
        ViewModel.SaveSettingsCommand?.Execute(null);
        // Same command as the other settings handlers; only the icon differs, so the check appears
        // next to the print section.
        ShowSavedIndicator(PrintSavedIcon);
    }

    private void OnRefreshSettingsChanged(object sender, object e)
    {
        ViewModel.SaveSettingsCommand?.Execute(null);
        ShowSavedIndicator(RefreshSavedIcon);
    }

    private void OnRestartTour_Click(object sender, RoutedEventArgs e)
    {
        var guide = App.GetService<OnboardingTourGuide>();
        // Resets the tour state before starting it, so the tour can run again after it was
        // finished.
        guide.ResetTour();

        var mainWindow = App.GetService<ShipmentWindow>();
        // If the service returns no window, the tour is reset but not started.
        mainWindow?.StartOnboardingTour(true);
    }

    /// <summary>
    ///     Zeigt kurz einen Haken nach erfolgreicher Speicherung.
    /// </summary>
    private void ShowSavedIndicator(FontIcon icon)
    {
        if (!_isInitialized)
            return;

        var storyboard = new Storyboard();
        var animation = new DoubleAnimationUsingKeyFrames();
        // Opacity keyframes: 0 at 0 s, 1 at 0.15 s, held at 1 until 1.0 s, then back to 0 at 1.5
        // s, so each save flashes the icon for 1.5 s.
        animation.KeyFrames.Add(new LinearDoubleKeyFrame { KeyTime = TimeSpan.Zero, Value = 0 });
        animation.KeyFrames.Add(new LinearDoubleKeyFrame { KeyTime = TimeSpan.FromSeconds(0.15), Value = 1 });
        animation.KeyFrames.Add(new LinearDoubleKeyFrame { KeyTime = TimeSpan.FromSeconds(1.0), Value = 1 });
        animation.KeyFrames.Add(new LinearDoubleKeyFrame { KeyTime = TimeSpan.FromSeconds(1.5), Value = 0 });

        Storyboard.SetTarget(animation, icon);
        Storyboard.SetTargetProperty(animation, "Opacity");
        storyboard.Children.Add(animation);
        // A new storyboard is built on every call, so a save during a running animation starts the
        // fade again from 0.
        storyboard.Begin();
    }
}
