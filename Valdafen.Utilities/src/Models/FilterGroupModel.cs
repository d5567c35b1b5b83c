using Valdafen.Utilities.Enums;

namespace Valdafen.Utilities.Models;

/// <summary>
///     Represents the filter group model.
/// </summary>
public class FilterGroupModel {
    /// <summary>
    ///     Gets or sets the filters.
    /// </summary>
    public required FilterModel[] Filters { get; set; }

    /// <summary>
    ///     Gets or sets the group.
    /// </summary>
    public FilterGroupModel Group { get; set; }

    /// <summary>
    ///     Gets or sets the logic operator.
    /// </summary>
    public LogicOperator LogicOperator { get; set; }
}
