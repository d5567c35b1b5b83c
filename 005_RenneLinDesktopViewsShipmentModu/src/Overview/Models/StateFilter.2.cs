namespace RenneLin.Desktop.Views.Shipment.Modules.Overview.Models
{
    /// <summary>
    /// A status filter option.
    /// </summary>
    public enum StateFilter
    {
        /// <summary>
        /// All shipments.
        /// </summary>
        All,

        /// <summary>
        /// Shipments with status "completed".
        /// </summary>
        Completed,

        /// <summary>
        /// Shipments with status "waiting for release".
        /// </summary>
        WaitingForRelease,

        /// <summary>
        /// Shipments with status "error".
        /// </summary>
        Error
    }
}
