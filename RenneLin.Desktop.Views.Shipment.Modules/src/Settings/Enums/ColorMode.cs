using System.ComponentModel;

namespace RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums
{
    /// <summary>
    /// Defines the color mode for printing.
    /// </summary>
    public enum ColorMode
    {
        /// <summary>
        /// Print in black and white.
        /// </summary>
        [Description("Schwarz/Weiß")]
        BlackAndWhite,

        /// <summary>
        /// Print in color.
        /// </summary>
        [Description("Farbig")]
        Colored
    }
}
