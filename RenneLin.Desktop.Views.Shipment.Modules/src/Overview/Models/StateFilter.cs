using RenneLin.Desktop.I18n.Labels;
using RenneLin.Desktop.I18n.States;

namespace RenneLin.Desktop.Views.Shipment.Modules.Overview.Models;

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

public static class StateFilterExtensions
{
    /// <summary>
    /// Named filters reuse the job-state text of the status they map to in ToApiStatus.
    /// </summary>
    public static string ToDisplayString(this StateFilter filter) => filter switch
    {
        StateFilter.All => Labels.StateFilterAll,
        StateFilter.Completed => JobStates.BillingCompleted,
        StateFilter.WaitingForRelease => JobStates.UserWaitForShopping,
        StateFilter.Error => JobStates.ErrorDocument,
        _ => string.Empty
    };

    /// <summary>
    /// All and any undefined value have no status code and yield null.
    /// </summary>
    public static string? ToApiStatus(this StateFilter filter) => filter switch
    {
        StateFilter.Completed => "BILLING_COMPLETED",
        StateFilter.WaitingForRelease => "USER_WAIT_FOR_SHOPPING",
        StateFilter.Error => "ERROR_DOCUMENT",
        _ => null
    };
}
