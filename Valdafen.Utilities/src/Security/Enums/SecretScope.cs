namespace Valdafen.Utilities.Security.Enums
{
    /// <summary>
    /// Specifies the scope in which a secret should be protected.
    /// </summary>
    public enum SecretScope
    {
        /// <summary>
        /// The secret is protected for the current Windows user only.
        /// </summary>
        CurrentUser,

        /// <summary>
        /// The secret is protected for the local machine (system-wide).
        /// </summary>
        LocalMachine
    }
}
