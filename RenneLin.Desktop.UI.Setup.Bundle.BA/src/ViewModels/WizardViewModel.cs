using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace RenneLin.Desktop.UI.Setup.Bundle.BA.ViewModels;

/// <summary>
/// Zustand und Seitenfolge des Setup-Wizards. Die Engine-Schritte loest der Bootstrapper ueber die
/// Ereignisse aus; der Wizard selbst kennt die Engine nicht.
/// </summary>
public partial class WizardViewModel : ObservableObject
{
    /// <summary>Seitenfolge der Installation; die Nutzungsbedingungen werden nacheinander angenommen.</summary>
    private static readonly WizardPage[] InstallOrder =
        [WizardPage.Welcome, WizardPage.Eula, WizardPage.CyvolorAgb, WizardPage.ElremexAgb, WizardPage.Progress, WizardPage.Finish];

    /// <summary>Seitenfolge der Deinstallation.</summary>
    private static readonly WizardPage[] UninstallOrder =
        [WizardPage.ConfirmRemove, WizardPage.Progress, WizardPage.Finish];

    [ObservableProperty]
    private WizardPage _page = WizardPage.Welcome;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowLaunchOption))]
    private bool _isUninstall;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowLaunchOption))]
    private bool _installSucceeded;

    [ObservableProperty]
    private bool _launchWhenFinished = true;

    [ObservableProperty]
    private string _finishMessage = string.Empty;

    /// <summary>Wird ausgeloest, sobald die letzte Bedingungsseite angenommen bzw. das Entfernen bestaetigt ist.</summary>
    public event Action? InstallRequested;

    public event Action? CancelRequested;

    public event Action? FinishRequested;

    public string VersionText { get; init; } = string.Empty;

    public string EulaText { get; init; } = string.Empty;

    /// <summary>„Jetzt starten“ gibt es nur nach einer erfolgreichen Installation.</summary>
    public bool ShowLaunchOption => InstallSucceeded && !IsUninstall;

    private WizardPage[] Order => IsUninstall ? UninstallOrder : InstallOrder;

    /// <summary>Schaltet auf die Deinstallation um; der Wizard beginnt dann mit der Rueckfrage.</summary>
    public void BeginUninstall()
    {
        IsUninstall = true;
        Page = WizardPage.ConfirmRemove;
    }

    public void ShowFinish(bool succeeded, string message)
    {
        InstallSucceeded = succeeded;
        FinishMessage = message;
        Page = WizardPage.Finish;
    }

    /// <summary>
    /// Naechste Seite; der Schritt auf die Fortschrittsseite fordert die Installation an. Von der
    /// Fortschritts- und der Abschlussseite geht es nur ueber die Engine bzw. „Fertig stellen“ weiter.
    /// </summary>
    [RelayCommand]
    private void Next()
    {
        var index = Array.IndexOf(Order, Page);
        if (index < 0 || index >= Array.IndexOf(Order, WizardPage.Progress))
        {
            return;
        }
        Page = Order[index + 1];
        if (Page == WizardPage.Progress)
        {
            InstallRequested?.Invoke();
        }
    }

    /// <summary>Vorige Seite, nur vor der Fortschrittsseite.</summary>
    [RelayCommand]
    private void Back()
    {
        var index = Array.IndexOf(Order, Page);
        if (index > 0 && index < Array.IndexOf(Order, WizardPage.Progress))
        {
            Page = Order[index - 1];
        }
    }

    [RelayCommand]
    private void Cancel() => CancelRequested?.Invoke();

    [RelayCommand]
    private void Finish() => FinishRequested?.Invoke();
}
