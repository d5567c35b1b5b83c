using System;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using MediatR;

using RenneLin.Desktop.I18n.Messages.Notifications;
using RenneLin.Desktop.Views.Authentication.Modules.Authentication.Commands;
using Valdafen.Utilities.Extensions;

namespace RenneLin.Desktop.Views.Authentication.Modules.Authentication.ViewModels
{
    /// <summary>
    /// Backs the login window: sends <see cref="LoginCommand"/> with the entered credentials, shows
    /// why a login failed and raises <see cref="LoginSucceeded"/> after a good one.
    /// </summary>
    public partial class AuthenticationViewModel(IMediator mediator) : ObservableObject
    {
        [ObservableProperty]
        private string _customerNumber = string.Empty;

        [ObservableProperty]
        private string _password = string.Empty;

        [ObservableProperty]
        private string _email = string.Empty;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(HasError))]
        private string _errorMessage = string.Empty;

        [ObservableProperty]
        private bool _isBusy;

        public bool HasError => !string.IsNullOrEmpty(ErrorMessage);

        /// <summary>
        /// Raised after a good login on the thread that ran the login command, the UI thread in the
        /// app; the credentials are stored by then.
        /// </summary>
        public event EventHandler? LoginSucceeded;

        [RelayCommand]
        private async Task Login()
        {
            ErrorMessage = string.Empty;
            IsBusy = true;
            var password = (Password ?? string.Empty).ToCharArray();

            try
            {
                if (!await mediator.Send(new LoginCommand(CustomerNumber, password, Email)))
                {
                    ErrorMessage = Notifications.LoginFailed;
                    return;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format(Notifications.UnexpectedError, ex.GetFullExceptionDetails());
                return;
            }
            finally
            {
                Array.Clear(password);
                IsBusy = false;
            }

            Password = string.Empty;
            LoginSucceeded?.Invoke(this, EventArgs.Empty);
        }
    }
}
