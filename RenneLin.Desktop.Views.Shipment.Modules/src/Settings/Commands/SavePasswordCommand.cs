/*
 * MediatR request carrying a password, answered with a boolean result.
 */
namespace RenneLin.Desktop.Views.Shipment.Modules.Settings.Commands;

using MediatR;

public record SavePasswordCommand(string Password) : IRequest<bool>;
