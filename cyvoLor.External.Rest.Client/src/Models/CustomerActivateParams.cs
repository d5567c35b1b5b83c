namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Parameters when activating resetting an account
    /// </summary>
    public class CustomerActivateParams
    {
        /// <summary>
        /// Resets the password - if value is set as true then new password is sent via on the email defined
        /// </summary>
        public bool ResetPassword { get; set; } = true;
        /// <summary>
        /// Account is an admin - is locked - when created - it indicates if the login is a parent or a sub
        /// </summary>
        public bool IsLocked { get; set; }
    }
}
