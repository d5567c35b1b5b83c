namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Parameters for starting a job - no parameters are mandatory => if there are no parameters, a job is put into the queue and is considered to be finalized
    /// </summary>
    public class StartProcessInfo
    {
        /// <summary>
        /// Job will be not considered as finalized if it is set to true - note, document must be modified to be rolled back
        /// </summary>
        public bool IsRollback { get; set; }
    }
}
