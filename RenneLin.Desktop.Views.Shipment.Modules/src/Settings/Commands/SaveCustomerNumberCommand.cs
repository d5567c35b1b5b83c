/*
 * MediatR request carrying a customer number; its handler answers whether saving it succeeded.
 */
namespace RenneLin.Desktop.Views.Shipment.Modules.Settings.Commands;

using MediatR;

public record SaveCustomerNumberCommand(string CustomerNumber) : IRequest<bool>;
