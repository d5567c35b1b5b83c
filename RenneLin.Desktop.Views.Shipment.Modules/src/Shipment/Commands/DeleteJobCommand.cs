using cyvoLor.External.Rest.Client.Models;
using MediatR;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

/// <summary>
/// Deletes the job.
/// </summary>
public record DeleteJobCommand(long JobId) : IRequest<SimpleResponseJobInfo>;
