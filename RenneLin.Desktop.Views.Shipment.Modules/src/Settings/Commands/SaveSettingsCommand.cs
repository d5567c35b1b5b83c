using MediatR;

using RenneLin.Desktop.Views.Shipment.Modules.Settings.Models;

namespace RenneLin.Desktop.Views.Shipment.Modules.Settings.Commands;

/// <summary>
/// Command responsible for saving the settings stored in a ViewStateModel instance.
/// </summary>
/// <param name="ViewState">The view state model containing the settings data to be saved.</param>
public record SaveSettingsCommand(ViewStateModel ViewState) : IRequest<bool>;
