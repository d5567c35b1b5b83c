using cyvoLor.External.Rest.Client.Models;
using MediatR;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands;

/// <summary>
/// Confirms several documents in one request.
/// </summary>
public record ConfirmDocumentsCommand(IEnumerable<long> DocumentIds) : IRequest<ResponseDocumentInfo>;
