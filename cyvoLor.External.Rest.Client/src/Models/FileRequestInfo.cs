namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// File request with file name and file content.
    /// </summary>
    public class FileRequestInfo
    {
        /// <summary>
        /// Name of the file
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// File itself - base64 encoded as a string
        /// </summary>
        public string FileContent { get; set; }
    }
}
