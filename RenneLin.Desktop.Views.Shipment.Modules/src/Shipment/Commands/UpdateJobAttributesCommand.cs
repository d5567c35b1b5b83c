using cyvoLor.External.Rest.Client.Models;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;
using MediatR;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

/// <summary>
/// Replaces the job's print, colour, tracking and envelope attributes with those of the view state.
/// </summary>
public record UpdateJobAttributesCommand(long JobId, ViewStateModel ViewState) : IRequest<JobAttributesResponse>;
