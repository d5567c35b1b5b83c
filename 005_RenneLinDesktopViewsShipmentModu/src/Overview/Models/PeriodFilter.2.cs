namespace RenneLin.Desktop.Views.Shipment.Modules.Overview.Models
{
    /// <summary>
    /// A period filter option.
    /// </summary>
    public enum PeriodFilter
    {
        /// <summary>
        /// Shipments from the last seven days.
        /// </summary>
        Last7Days,

        /// <summary>
        /// Shipments from the last fourteen days.
        /// </summary>
        Last14Days,

        /// <summary>
        /// Shipments from the last twenty-eight days.
        /// </summary>
        Last28Days,

        /// <summary>
        /// Shipments from the last ninety days.
        /// </summary>
        Last90Days,

        /// <summary>
        /// A custom range of shipment dates.
        /// </summary>
        Custom
    }
}
