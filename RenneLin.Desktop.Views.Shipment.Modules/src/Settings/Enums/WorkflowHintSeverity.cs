namespace RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums
{
    /// <summary>
    /// Represents the severity of a workflow hint.
    /// </summary>
    public enum WorkflowHintSeverity
    {
        /// <summary>
        /// Indicates an informational hint that does not require any action.
        /// </summary>
        Informational,

        /// <summary>
        /// Indicates a successful operation.
        /// </summary>
        Success,

        /// <summary>
        /// Indicates a warning that may require attention.
        /// </summary>
        Warning,

        /// <summary>
        /// Indicates an error that requires immediate attention.
        /// </summary>
        Error
    }
}
