namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Simple file request with file documents info and file request info.
    /// </summary>
    public class RequestSimpleFileInfo
    {
        /// <summary>
        /// Document block which is base64 encoded within the document - main.
        /// </summary>
        public FileRequestInfo Document { get; set; }
    }
}
