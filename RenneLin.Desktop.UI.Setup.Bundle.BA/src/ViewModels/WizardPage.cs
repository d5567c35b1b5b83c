namespace RenneLin.Desktop.UI.Setup.Bundle.BA.ViewModels;

/// <summary>
/// Aktuell sichtbare Wizard-Seite der eigenen Bootstrapper-UI.
/// </summary>
public enum WizardPage
{
    Welcome,
    Eula,
    CyvolorAgb,
    ElremexAgb,
    Progress,
    Finish,
    /// <summary>
    /// ConfirmRemove comes after Finish, so code that compares pages by their numbers must not
    /// assume wizard order.
    /// </summary>
    ConfirmRemove,
}
