using RenneLin.Desktop.I18n.Labels;

namespace RenneLin.Desktop.Views.Shipment.Modules.Overview.Models;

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

public static class PeriodFilterExtensions
{
    public static string ToDisplayString(this PeriodFilter filter) => filter switch
    {
        PeriodFilter.Last7Days => Labels.PeriodLast7Days,
        PeriodFilter.Last14Days => Labels.PeriodLast14Days,
        PeriodFilter.Last28Days => Labels.PeriodLast28Days,
        PeriodFilter.Last90Days => Labels.PeriodLast90Days,
        PeriodFilter.Custom => Labels.PeriodCustom,
        _ => string.Empty
    };

    /// <summary>
    /// Offsets are negative, counting backwards. Last28Days, Custom and any undefined value all
    /// fall back to -28, so Custom has no range of its own.
    /// </summary>
    public static int ToDays(this PeriodFilter filter) => filter switch
    {
        PeriodFilter.Last7Days => -7,
        PeriodFilter.Last14Days => -14,
        PeriodFilter.Last90Days => -90,
        _ => -28
    };
}
