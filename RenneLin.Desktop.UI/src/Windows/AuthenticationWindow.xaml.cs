using Microsoft.UI.Xaml;
using RenneLin.Desktop.Views.Authentication.Modules.Authentication.ViewModels;
using Windows.Graphics;

namespace RenneLin.Desktop.UI.Windows;

/// <summary>
/// The login form, shown when no credentials are stored; a good login opens the shipment window
/// and closes this one.
/// </summary>
public sealed partial class AuthenticationWindow : Window
{
    public AuthenticationViewModel ViewModel { get; }

    public AuthenticationWindow()
    {
        ViewModel = App.GetService<AuthenticationViewModel>();
        InitializeComponent();
        AppWindow.Resize(new SizeInt32(520, 640));
        ViewModel.LoginSucceeded += OnLoginSucceeded;
    }

    private void OnLoginSucceeded(object sender, EventArgs e)
    {
        ViewModel.LoginSucceeded -= OnLoginSucceeded;
        App.OpenShipmentWindow();
        Close();
    }
}
