using System;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Event which happend to a document
    /// </summary>
    public class DocEvent
    {
        /// <summary>
        /// Event code which can be found within masterdata
        /// </summary>
        public string EventCode { get; set; }
        /// <summary>
        /// Time when event took place
        /// </summary>
        public DateTime EventTime { get; set; }
    }
}
