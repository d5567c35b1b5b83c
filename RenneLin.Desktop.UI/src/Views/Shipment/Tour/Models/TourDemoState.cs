namespace RenneLin.Desktop.UI.Views.Shipment.Tour.Models;

/// <summary>
/// Which canned document scenario the demo-mode Tour scripts.
/// </summary>
public enum TourDemoState
{
    /// <summary>Initial state.</summary>
    None,

    /// <summary>Files have been selected.</summary>
    SelectedFiles,

    /// <summary>Jobs with documents.</summary>
    JobWithDocuments,
}
