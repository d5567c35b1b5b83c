using cyvoLor.External.Rest.Client.Models;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;
using MediatR;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

/// <summary>
/// Creates a job with the print options of the view state; the answer is the new job.
/// </summary>
public record CreateJobCommand(ViewStateModel ViewState) : IRequest<ResponseJobInfo>;
