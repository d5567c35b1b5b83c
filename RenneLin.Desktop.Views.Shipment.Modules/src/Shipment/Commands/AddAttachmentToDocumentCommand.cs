using cyvoLor.External.Rest.Client.Models;
using MediatR;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

/// <summary>
/// Uploads a file as an attachment to one file of the job.
/// </summary>
public record AddAttachmentToDocumentCommand(long JobId, long FileId, string AttachmentPath) : IRequest<ResponseJobInfo>;
