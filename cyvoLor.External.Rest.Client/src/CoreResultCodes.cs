namespace cyvoLor.External.Rest.Client
{
    /// <summary>
    /// Codes produced as part of a response class
    /// </summary>
    public enum CoreResultCodes
    {
        /// <summary>
        /// None is the default(CoreResultCodes) value, so a field that was never assigned reads as
        /// None and not as Ok.
        /// </summary>
        None = 0,
        Ok = 1,        
        NotFound = 2,
        Conflict = 3,
        Unauthorized = 4,
        UnknownError = 5,
        BadRequest = 6,
        Forbidden = 7
    }
}
