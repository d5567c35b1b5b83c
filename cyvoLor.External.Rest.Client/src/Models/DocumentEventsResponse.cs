using System.Collections.Generic;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// All events which took place 
    /// </summary>
    public class DocumentEventsResponse
    {
        /// <summary>
        /// Starts with an empty list so callers can enumerate Events without a null check, unless
        /// the deserializer sets it to null.
        /// </summary>
        public DocumentEventsResponse()
        {
            Events = new List<DocEvent>();
        }

        /// <summary>
        /// List of event information.
        /// </summary>
        public ICollection<DocEvent> Events { get; set; }
    }
}
