using cyvoLor.External.Rest.Client.Models;
using MediatR;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

/// <summary>
/// Marks a processed document as deleted by the user.
/// </summary>
public record DeleteDocumentFromJobCommand(long DocumentId) : IRequest<ResponseDocumentInfo>;
