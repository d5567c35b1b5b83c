using cyvoLor.External.Rest.Client.Models;
using MediatR;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

/// <summary>
/// Releases the job for delivery.
/// </summary>
public record DistributeJobCommand(long JobId) : IRequest<SimpleResponseJobInfo>;
