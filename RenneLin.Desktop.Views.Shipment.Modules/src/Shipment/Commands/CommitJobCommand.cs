using cyvoLor.External.Rest.Client.Models;
using MediatR;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

/// <summary>
/// Hands the job over for processing. JobStatus is the status the caller read before; the handler
/// does not use it.
/// </summary>
public record CommitJobCommand(long JobId, string JobStatus) : IRequest<ResponseJobInfo>;
