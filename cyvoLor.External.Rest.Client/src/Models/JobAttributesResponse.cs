using System.Collections.Generic;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Attributes response object - key, value pairs
    /// </summary>
    public class JobAttributesResponse
    {
        /// <summary>
        /// K and V pairs
        /// </summary>
        public IDictionary<string, string> Attributes { get; set; }
    }
}
