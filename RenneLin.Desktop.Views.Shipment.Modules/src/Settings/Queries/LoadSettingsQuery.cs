/*
 * MediatR request with no parameters whose response is a ViewStateModel.
 */
namespace RenneLin.Desktop.Views.Shipment.Modules.Settings.Queries;

using MediatR;
using Models;

public record LoadSettingsQuery : IRequest<ViewStateModel>
{
}
