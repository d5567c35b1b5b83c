using Newtonsoft.Json;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Response with generated token
    /// </summary>
    public class TokenGenerationResult
    {
        /// <summary>
        /// JWT token
        /// </summary>
        public string GenerateBearerTokenResult { get; set; }
    }
    /// <summary>
    /// Request to validate token - if alive or dead
    /// </summary>
    [JsonObject]
    public class TokenValidationParameter
    {
        /// <summary>
        /// The class is marked with JsonObject, and this attribute names Token explicitly for
        /// Newtonsoft.Json.
        /// </summary>
        [JsonProperty]
        public string Token { get; set; }
    }
}
