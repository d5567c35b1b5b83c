using System.ComponentModel;

namespace RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums
{
    /// <summary>
    /// Defines the print mode.
    /// </summary>
    public enum PrintMode
    {
        /// <summary>
        /// Print on one side only.
        /// </summary>
        [Description("Simplex")]
        Simplex,

        /// <summary>
        /// Print on both sides.
        /// </summary>
        [Description("Duplex")]
        Duplex
    }
}
