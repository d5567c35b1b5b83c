namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// File response with additional filed file size
    /// </summary>
    public class FileResponseInfo
    {
        /// <summary>
        /// Name of the file
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// File itself - base64 encoded as a string
        /// </summary>
        public string FileContent { get; set; }
        /// <summary>
        /// File size in bytes - after the file content is base64 decoded
        /// </summary>
        public long FileSize { get; set; }
    }
}
