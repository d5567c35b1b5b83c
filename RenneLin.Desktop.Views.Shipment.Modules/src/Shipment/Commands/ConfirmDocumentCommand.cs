using cyvoLor.External.Rest.Client.Models;
using MediatR;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

/// <summary>
/// Confirms one document that waits for the user.
/// </summary>
public record ConfirmDocumentCommand(long DocumentId) : IRequest<ResponseDocumentInfo>;
