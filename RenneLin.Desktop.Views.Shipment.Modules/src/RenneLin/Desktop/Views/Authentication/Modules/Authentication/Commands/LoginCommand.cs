using System.Threading;
using System.Threading.Tasks;

using MediatR;

using RenneLin.Desktop.Views.Shipment.Modules.Settings.Provider;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;

namespace RenneLin.Desktop.Views.Authentication.Modules.Authentication.Commands
{
    /// <summary>
    /// Command to log a user in with username and password.
    /// </summary>
    public record LoginCommand(string Kundennummer, char[] Password, string Email = "") : IRequest<bool>;

    /// <summary>
    /// Handles <see cref="LoginCommand"/> to log a user in.
    /// </summary>
    public class LoginCommandHandler(SettingsProvider settingsProvider, BearerTokenProvider bearerTokenProvider) : IRequestHandler<LoginCommand, bool>
    {
        /// <summary>
        /// The settings provider that stores and retrieves application or system-wide settings.
        /// </summary>
        private readonly SettingsProvider _settingsProvider = settingsProvider;

        /// <summary>
        /// The bearer token provider that retrieves bearer tokens for authenticated requests.
        /// </summary>
        private readonly BearerTokenProvider _bearerTokenProvider = bearerTokenProvider;

        /// <summary>
        /// Handles the login command to authenticate a user with the provided credentials.
        /// </summary>
        /// <param name="request">The login command containing the username or customer number, password, and email address.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the login operation.</param>
        /// <returns>A task that represents the asynchronous login operation. The task result contains true if the login succeeds; otherwise, false.</returns>
        public async Task<bool> Handle(LoginCommand request, CancellationToken cancellationToken)
        {
            if (!await _bearerTokenProvider.CanConnect(request.Kundennummer, request.Password))
            {
                // A failed check returns false without storing anything.
                return false;
            }

            // Credentials are stored only after the check above succeeds. Both this call and the
            // next pass default rather than the handler's cancellation token, so cancelling the
            // request does not stop them.
            await _settingsProvider.RegisterUserCredentialsAsync(request.Kundennummer, request.Password, request.Email, default);
            // The token result is discarded. This call receives no credentials, so it comes after
            // they are registered above.
            _ = await _bearerTokenProvider.GetBearerTokenAsync(default);
            return true;
        }
    }
}
