using System.Threading;
using System.Threading.Tasks;


namespace cyvoLor.External.Rest.Client
{
    /// <summary>
    /// Functions which are related to authentification - token generation and validation
    /// </summary>
    public interface IAuthentication
    {
        /// <summary>
        /// Generate token given username and password - includes user rights on all endpoints in api for frontend
        /// </summary>
        /// <param name="userName">username</param>
        /// <param name="password">password</param>
        /// <returns>string - token - null if unauthorized</returns>
        string GenerateBearerToken(string userName, char[] password);

        /// <summary>
        /// Generate token given debitor number and admin token - valid for a customer - sub rights
        /// </summary>
        /// <param name="debitorNumber">customer number</param>
        /// <param name="adminToken">admin token</param>
        /// <returns>string - token</returns>
        string GenerateExternalBearerToken(string debitorNumber, string adminToken);
        /// <summary>
        /// Validate token - if not expired
        /// </summary>
        /// <param name="Token"></param>
        /// <returns>true - valid, false - invalid</returns>
        bool ValidateToken(string Token);
        /// <summary>
        /// Generate token given username and password - includes user rights on all endpoints in api for frontend - async
        /// </summary>
        /// <param name="userName">username</param>
        /// <param name="password">password</param>
        /// <returns>string - token - null if unauthorized</returns>
        Task<string> GenerateBearerTokenAsync(string userName, char[] password, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Generate token given debitor number and admin token - valid for a customer - sub rights - async
        /// </summary>
        /// <param name="debitorNumber">customer number</param>
        /// <param name="adminToken">admin token</param>
        /// <returns>string - token</returns>
        Task<string> GenerateExternalBearerTokenAsync(string debitorNumber, string adminToken, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Validate token - if not expired async
        /// </summary>
        /// <param name="Token"></param>
        /// <returns>true - valid, false - invalid</returns>
        Task<bool> ValidateTokenAsync(string token, CancellationToken cancellationToken = default(CancellationToken));

    }
}
