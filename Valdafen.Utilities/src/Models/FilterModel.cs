using Valdafen.Utilities.Enums;

namespace Valdafen.Utilities.Models;

/// <summary>
///     Represents the filter model
/// </summary>
public class FilterModel {
    /// <summary>
    ///     Gets or sets the field.
    /// </summary>
    public required string Field { get; set; }

    /// <summary>
    ///     Gets or sets the value.
    /// </summary>
    public required string Value { get; set; }

    /// <summary>
    ///     Gets or sets the operator.
    /// </summary>
    public required FilterOperator Operator { get; set; }
}
