using System.Collections.Generic;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Information about request with attributes
    /// </summary>
    public class RequestProcessInfo
    {
        /// <summary>
        /// Attributes starts empty so Serialize2StringPairs can enumerate it; if it is set to null
        /// the foreach throws.
        /// </summary>
        public RequestProcessInfo()
        {
            Attributes = new Dictionary<string, string>();
        }
        /// <summary>
        /// Attributes - customer attributes
        /// </summary>
        public Dictionary<string, string> Attributes { get; set; }
        /// <summary>
        /// Attributes serialized into a list of name = value pairs
        /// </summary>
        /// <returns>String</returns>
        public string[] Serialize2StringPairs()
        {
            // Produces one "key=value" entry per attribute, e.g. {"a":"1","b":"2"} gives
            // ["a=1","b=2"]. Keys and values are not escaped, so an '=' inside a key or value
            // makes the pair ambiguous, and a null value gives "key=".
            List<string> retVal = new List<string>();
            foreach (KeyValuePair<string, string> keyValuePair in Attributes)
            {
                retVal.Add(keyValuePair.Key + @"=" + keyValuePair.Value);
            }
            return retVal.ToArray();
        }
    }
}
