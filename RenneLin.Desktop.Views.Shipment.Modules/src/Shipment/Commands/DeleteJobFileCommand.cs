using cyvoLor.External.Rest.Client.Models;
using MediatR;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

/// <summary>
/// Removes an uploaded file from a job that is not processed yet; the answer is the job afterwards.
/// </summary>
public record DeleteJobFileCommand(long JobId, long JobFileId) : IRequest<ResponseJobInfo>;
