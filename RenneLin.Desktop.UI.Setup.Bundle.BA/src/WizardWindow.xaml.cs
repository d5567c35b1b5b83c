using System.ComponentModel;
using System.Windows;
using RenneLin.Desktop.UI.Setup.Bundle.BA.ViewModels;

namespace RenneLin.Desktop.UI.Setup.Bundle.BA;

/// <summary>
/// Fenster des Setup-Wizards; zeigt je <see cref="WizardPage"/> eine Ansicht des <see cref="WizardViewModel"/>.
/// </summary>
public partial class WizardWindow : Window
{
    public WizardWindow()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Das Schliessen-Kreuz geht denselben Weg wie die Schaltflaechen: der Bootstrapper beendet die
    /// UI selbst, sonst liefe der Dispatcher ohne Fenster weiter.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
        e.Cancel = true;
        if (DataContext is WizardViewModel viewModel)
        {
            (viewModel.Page == WizardPage.Finish ? viewModel.FinishCommand : viewModel.CancelCommand).Execute(null);
        }
        base.OnClosing(e);
    }
}
